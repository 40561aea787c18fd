using Com.QUAVAREL.QUARONIA.WinAPP.Models;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

namespace Com.QUAVAREL.QUARONIA.WinAPP.Migrations
{
    [DbContext(typeof(LocalContext))]
    [Migration("20170831095532_2017083102")]
    public partial class _2017083102 : Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The column is non-nullable, so existing login records need a value when it is added.
            // Every row already stored gets Sts = 0, and code reading older records will see 0.
            migrationBuilder.AddColumn<int>(
                name: "Sts",
                schema: "PosSchema",
                table: "VipLoginrecord",
                nullable: false,
                defaultValue: 0);

            // IntrID is the only key. The rule, parent, source and field IDs are plain columns
            // with no constraints, so nothing here stops tree entries from pointing at rows that
            // don't exist.
            migrationBuilder.CreateTable(
                name: "VipDiscountRuleMenuTree",
                columns: table => new
                {
                    IntrID = table.Column<string>(nullable: false),
                    C_CatelogyID = table.Column<string>(nullable: true),
                    C_Code = table.Column<string>(nullable: true),
                    C_Name = table.Column<string>(nullable: true),
                    ChildCount = table.Column<int>(nullable: false),
                    Data = table.Column<string>(nullable: true),
                    DisplayOrder = table.Column<int>(nullable: false),
                    ExpandState = table.Column<int>(nullable: false),
                    FieldIntrID = table.Column<string>(nullable: true),
                    GroupCode = table.Column<string>(nullable: false),
                    IsChecked = table.Column<bool>(nullable: false),
                    Langid = table.Column<string>(nullable: false),
                    Memo = table.Column<string>(nullable: true),
                    ParentIntrID = table.Column<string>(nullable: true),
                    PrintNumPerVip = table.Column<int>(nullable: false),
                    PrintNumeTimes = table.Column<int>(nullable: false),
                    RuleIntrID = table.Column<string>(nullable: false),
                    SortIndex = table.Column<string>(nullable: true),
                    SrcIntrID = table.Column<string>(nullable: false),
                    SrcType = table.Column<int>(nullable: false),
                    Synversion = table.Column<int>(nullable: false)
                },
                constraints: table =>
                {
                    // IntrID is a string key that can't be null. Each tree entry needs a distinct
                    // value, or the insert fails on this primary key.
                    table.PrimaryKey("PK_VipDiscountRuleMenuTree", x => x.IntrID);
                });

            migrationBuilder.CreateTable(
                name: "VipDiscountRuleNumber",
                columns: table => new
                {
                    IntrID = table.Column<string>(nullable: false),
                    Period = table.Column<int>(nullable: false),
                    PrintNum = table.Column<int>(nullable: false),
                    VipLvl = table.Column<int>(nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_VipDiscountRuleNumber", x => x.IntrID);
                });

            // BirthdayPrintNum is a nullable string here, while the print counts in the other
            // tables are non-nullable ints.
            migrationBuilder.CreateTable(
                name: "VipRuleBirthday",
                columns: table => new
                {
                    Intrid = table.Column<string>(nullable: false),
                    BirthdayPrintNum = table.Column<string>(nullable: true),
                    BrithdayDays = table.Column<int>(nullable: false),
                    PrintMsg = table.Column<string>(nullable: true),
                    VipLvl = table.Column<int>(nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_VipRuleBirthday", x => x.Intrid);
                });

            migrationBuilder.CreateTable(
                name: "VipRuleDiscount",
                columns: table => new
                {
                    Intrid = table.Column<string>(nullable: false),
                    DisCount = table.Column<decimal>(type: "decimal(18, 2)", nullable: false),
                    DiscountPeriod = table.Column<int>(nullable: false),
                    VipLvl = table.Column<int>(nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_VipRuleDiscount", x => x.Intrid);
                });

            // This table's foreign key needs VipDiscountRuleMenuTree to exist, so it has to be
            // created after that table.
            migrationBuilder.CreateTable(
                name: "VipRuleReturnP",
                columns: table => new
                {
                    Intrid = table.Column<string>(nullable: false),
                    FixedReturnAmount = table.Column<decimal>(type: "decimal(18, 2)", nullable: false),
                    ReturnPeriod = table.Column<int>(nullable: false),
                    ReturnPercent = table.Column<decimal>(type: "decimal(18, 2)", nullable: false),
                    T_Bill_ReturnIntrid = table.Column<string>(nullable: false),
                    VipLvl = table.Column<int>(nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_VipRuleReturnP", x => x.Intrid);
                    // T_Bill_ReturnIntrid must match an IntrID in VipDiscountRuleMenuTree. With
                    // Restrict, a menu tree row can't be deleted while any rebate rule still
                    // refers to it, so the rebate rows have to be removed or repointed first.
                    table.ForeignKey(
                        name: "FK_VipRuleReturnP_VipDiscountRuleMenuTree_T_Bill_ReturnIntrid",
                        column: x => x.T_Bill_ReturnIntrid,
                        principalSchema: "BasicSchema",
                        principalTable: "VipDiscountRuleMenuTree",
                        principalColumn: "IntrID",
                        onDelete: ReferentialAction.Restrict);
                });

            // This indexes the foreign key column, so looking up rebate rules by menu tree row,
            // and the Restrict check run when a menu tree row is deleted, don't have to scan the
            // whole table.
            migrationBuilder.CreateIndex(
                name: "IX_VipRuleReturnP_T_Bill_ReturnIntrid",
                schema: "PosSchema",
                table: "VipRuleReturnP",
                column: "T_Bill_ReturnIntrid");
        }
    }
}
