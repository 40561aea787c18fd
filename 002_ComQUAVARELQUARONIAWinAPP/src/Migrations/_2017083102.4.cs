using System;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Com.QUAVAREL.QUARONIA.WinAPP.Models;

namespace Com.QUAVAREL.QUARONIA.WinAPP.Migrations
{
    [DbContext(typeof(LocalContext))]
    [Migration("20170831095532_2017083102")]
    public partial class _2017083102 : Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Creates the Unit table; the foreign keys need the Levels and NoteExams tables to
            // exist already, so earlier migrations must have created them.
            migrationBuilder.CreateTable(
                name: "Unit",
                columns: table => new
                {
                    Id = table.Column<Guid>(nullable: false),
                    CreateDate = table.Column<DateTimeOffset>(nullable: false),
                    CreateId = table.Column<Guid>(nullable: false),
                    CreateName = table.Column<string>(nullable: true),
                    DeleteDate = table.Column<DateTimeOffset>(nullable: true),
                    DeleteId = table.Column<Guid>(nullable: true),
                    DeleteName = table.Column<string>(nullable: true),
                    LevelId = table.Column<Guid>(nullable: true),
                    ModifyDate = table.Column<DateTimeOffset>(nullable: true),
                    ModifyId = table.Column<Guid>(nullable: true),
                    ModifyName = table.Column<string>(nullable: true),
                    Name = table.Column<string>(nullable: true),
                    NoteType = table.Column<int>(nullable: false),
                    PageNum = table.Column<int>(nullable: false),
                    PageNumLast = table.Column<int>(nullable: false),
                    PageNumThis = table.Column<int>(nullable: false),
                    PageSize = table.Column<int>(nullable: false),
                    RecordState = table.Column<int>(nullable: false),
                    UnitTestId = table.Column<Guid>(nullable: true)
                },
                constraints: table =>
                {
                    // Id is a Guid that the database does not generate, so the application must
                    // supply a unique value on insert.
                    table.PrimaryKey("PK_Unit", x => x.Id);
                    // LevelId is nullable, so a unit can exist without a level, but deleting a
                    // Levels row also deletes every Unit row pointing to it.
                    table.ForeignKey(
                        name: "FK_Unit_Levels_LevelId",
                        column: x => x.LevelId,
                        principalTable: "Levels",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                    // UnitTestId is nullable, so a unit may have no test; Restrict makes deleting
                    // a NoteExams row fail while any Unit row still references it, so clear or
                    // repoint the link first.
                    table.ForeignKey(
                        name: "FK_Unit_NoteExams_UnitTestId",
                        column: x => x.UnitTestId,
                        principalTable: "NoteExams",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Restrict);
                });
        }
    }
}
