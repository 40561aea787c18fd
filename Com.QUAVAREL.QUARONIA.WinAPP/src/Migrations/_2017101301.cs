/*
 * Changes the local database schema by one step. Up deletes the Captions table and gives three
 * tables singular names. Down undoes the renames, rebuilds Captions with no rows and rebuilds the
 * keys around the old table names. EF Core finds the class through its attributes, runs Up or Down
 * against LocalContext's database, and builds this migration's TargetModel from BuildTargetModel,
 * which describes the model as it stands once Up has run. The class keeps no state between calls,
 * but Down expects the schema that Up leaves, with foreign keys still under their pre-rename
 * names. BuildTargetModel first declares each entity's columns, keys and indexes, then makes a
 * second pass for relationships and delete rules, so every relationship names entities already
 * declared.
 */
using Com.QUAVAREL.QUARONIA.WinAPP.Models;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Migrations;
using System;

namespace Com.QUAVAREL.QUARONIA.WinAPP.Migrations
{
    /// <summary>
    /// The DbContext attribute ties this migration to LocalContext. The Migration id is the string
    /// EF sorts migrations by and writes to its history table once the migration is applied, so
    /// renaming the class leaves the recorded history unchanged.
    /// </summary>
    [DbContext(typeof(LocalContext))]
    [Migration("20171013074037_2017101301")]
    public class _2017101301 : Migration
    {
        /// <summary>
        /// Up drops Captions outright, so any rows in it are lost and Down cannot bring them back.
        /// Only the three table names change here. Their keys, indexes and foreign keys keep the
        /// plural names they were created with, though the model snapshot names them after the
        /// singular tables.
        /// </summary>
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Captions is dropped first with nothing removed beforehand. None of the renamed
            // tables refers to it, and the target model below has no entity for it.
            migrationBuilder.DropTable(
                name: "Captions");

            // RenameTable moves the table with its rows, keys, indexes and foreign keys attached.
            // None of the links that Down drops is rebuilt here, and MeetingStudents still points
            // at this table after the rename.
            migrationBuilder.RenameTable(
                name: "Meetings",
                newName: "Meeting");

            // Unit refers to Levels through LevelId, and Levels itself refers to CurriculumClass
            // and to the exam table. All three links follow the rename without being rebuilt.
            migrationBuilder.RenameTable(
                name: "Levels",
                newName: "Level");

            // NoteExams becomes Exam, the table the target model maps the Exam entity to.
            // Question, Unit, Level and NoteVideos keep their foreign keys into it.
            migrationBuilder.RenameTable(
                name: "NoteExams",
                newName: "Exam");
        }
        /// <summary>
        /// Down reverses Up in a fixed order. Foreign keys are dropped first, then primary keys.
        /// The tables are renamed back; their indexes kept the plural names. Primary keys are added
        /// back before any foreign key that points at them. Changing this order leaves a constraint
        /// pointing at a key or table that no longer exists under that name.
        /// </summary>
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // A foreign key is found by its name on the table that holds it now. Each drop
            // therefore names the singular table Up produced, while the constraint name stays
            // plural.
            migrationBuilder.DropForeignKey(
                name: "FK_Levels_CurriculumClass_CurriculumClassId",
                table: "Level");

            migrationBuilder.DropForeignKey(
                name: "FK_Levels_NoteExams_MasteryExamId",
                table: "Level");

            // Meeting's own two links come next. The drop after them removes the link from
            // MeetingStudents into Meeting.
            migrationBuilder.DropForeignKey(
                name: "FK_Meetings_Office_HostedOfficeId",
                table: "Meeting");

            migrationBuilder.DropForeignKey(
                name: "FK_Meetings_MeetingType_TypeId",
                table: "Meeting");

            // This is the link from MeetingStudents into Meeting. It has to be gone before
            // PK_Meetings can be dropped further down.
            migrationBuilder.DropForeignKey(
                name: "FK_MeetingStudents_Meetings_MeetingId",
                table: "MeetingStudents");

            // This drop and the next three remove the links into the exam table from Question,
            // Unit and NoteVideos, plus Unit's link into Level. With the Level drops above,
            // nothing still refers to PK_NoteExams or PK_Levels.
            migrationBuilder.DropForeignKey(
                name: "FK_Question_NoteExams_ExamId",
                table: "Question");

            migrationBuilder.DropForeignKey(
                name: "FK_Unit_Levels_LevelId",
                table: "Unit");

            migrationBuilder.DropForeignKey(
                name: "FK_Unit_NoteExams_UnitTestId",
                table: "Unit");

            migrationBuilder.DropForeignKey(
                name: "FK_NoteVideos_NoteExams_QuizId",
                table: "NoteVideos");

            // The primary keys are dropped only after all nine foreign keys above are gone. Up left
            // their plural names, which they get back below on the renamed tables.
            migrationBuilder.DropPrimaryKey(
                name: "PK_Meetings",
                table: "Meeting");

            migrationBuilder.DropPrimaryKey(
                name: "PK_Levels",
                table: "Level");

            // The key is matched by the name given, PK_NoteExams, on the table's current name,
            // Exam.
            migrationBuilder.DropPrimaryKey(
                name: "PK_NoteExams",
                table: "Exam");

            // The tables are renamed only once their keys are dropped. Up left the index names
            // plural, so the indexes need no rename.
            migrationBuilder.RenameTable(
                name: "Meeting",
                newName: "Meetings");

            // Each rename exactly reverses one in Up. The three are independent of each other, so
            // only their place after the key drops and before the key adds matters.
            migrationBuilder.RenameTable(
                name: "Level",
                newName: "Levels");

            migrationBuilder.RenameTable(
                name: "Exam",
                newName: "NoteExams");

            // Each primary key goes back on Id under its old name on the plural table. The foreign
            // keys re-added below point at these tables by their plural names.
            migrationBuilder.AddPrimaryKey(
                name: "PK_Meetings",
                table: "Meetings",
                column: "Id");

            migrationBuilder.AddPrimaryKey(
                name: "PK_Levels",
                table: "Levels",
                column: "Id");

            migrationBuilder.AddPrimaryKey(
                name: "PK_NoteExams",
                table: "NoteExams",
                column: "Id");

            // The table is rebuilt from these column definitions alone, with ID as its key and no
            // foreign key to or from any other table. Nothing else in Down depends on when it is
            // created.
            migrationBuilder.CreateTable(
           name: "Captions",
           columns: table => new
           {
               ID = table.Column<Guid>(nullable: false),
               CaptionData = table.Column<string>(nullable: true),
               End = table.Column<TimeSpan>(nullable: false),
               Remark = table.Column<string>(nullable: true),
               ReplyText = table.Column<int>(nullable: false),
               Start = table.Column<TimeSpan>(nullable: false)
           },
           constraints: table =>
           {
               table.PrimaryKey("PK_Captions", x => x.ID);
           });

            // Each foreign key is re-added under the name it was dropped with. The delete rules
            // follow one pattern: links on non-nullable Guid columns in the target model cascade,
            // and links on nullable ones restrict.
            migrationBuilder.AddForeignKey(
                name: "FK_Levels_CurriculumClass_CurriculumClassId",
                table: "Levels",
                column: "CurriculumClassId",
                principalTable: "CurriculumClass",
                principalColumn: "Id",
                onDelete: ReferentialAction.Cascade);

            // With Restrict, the database refuses to delete an exam row while a level names it as
            // MasteryExamId. The level must be pointed elsewhere or cleared first, which the
            // nullable column allows.
            migrationBuilder.AddForeignKey(
                name: "FK_Levels_NoteExams_MasteryExamId",
                table: "Levels",
                column: "MasteryExamId",
                principalTable: "NoteExams",
                principalColumn: "Id",
                onDelete: ReferentialAction.Restrict);

            migrationBuilder.AddForeignKey(
                name: "FK_Meetings_Office_HostedOfficeId",
                table: "Meetings",
                column: "HostedOfficeId",
                principalTable: "Office",
                principalColumn: "Id",
                onDelete: ReferentialAction.Restrict);

            // HostedOfficeId and TypeId are nullable, so a meeting may exist with no office or
            // type. Restrict only blocks deleting an Office or MeetingType row that a meeting
            // still uses.
            migrationBuilder.AddForeignKey(
                name: "FK_Meetings_MeetingType_TypeId",
                table: "Meetings",
                column: "TypeId",
                principalTable: "MeetingType",
                principalColumn: "Id",
                onDelete: ReferentialAction.Restrict);

            // Deleting a meeting removes its MeetingStudents rows. Student rows are untouched,
            // since this link runs only from MeetingStudents to Meetings.
            migrationBuilder.AddForeignKey(
                name: "FK_MeetingStudents_Meetings_MeetingId",
                table: "MeetingStudents",
                column: "MeetingId",
                principalTable: "Meetings",
                principalColumn: "Id",
                onDelete: ReferentialAction.Cascade);

            // Question rows are deleted along with their exam, while the Unit and NoteVideos links
            // below restrict. For example, deleting an exam that has five questions and no unit or
            // video naming it removes six rows. If one unit names it as UnitTestId, the whole
            // delete fails and the five questions stay.
            migrationBuilder.AddForeignKey(
                name: "FK_Question_NoteExams_ExamId",
                table: "Question",
                column: "ExamId",
                principalTable: "NoteExams",
                principalColumn: "Id",
                onDelete: ReferentialAction.Cascade);

            // Deleting a level deletes its units. Together with the Levels rule above, deleting a class
            // cascades to its levels and then to their units.
            migrationBuilder.AddForeignKey(
                name: "FK_Unit_Levels_LevelId",
                table: "Unit",
                column: "LevelId",
                principalTable: "Levels",
                principalColumn: "Id",
                onDelete: ReferentialAction.Cascade);

            migrationBuilder.AddForeignKey(
                name: "FK_Unit_NoteExams_UnitTestId",
                table: "Unit",
                column: "UnitTestId",
                principalTable: "NoteExams",
                principalColumn: "Id",
                onDelete: ReferentialAction.Restrict);

            // A video that names an exam as QuizId blocks that exam's deletion until the video's
            // QuizId is cleared.
            migrationBuilder.AddForeignKey(
                name: "FK_NoteVideos_NoteExams_QuizId",
                table: "NoteVideos",
                column: "QuizId",
                principalTable: "NoteExams",
                principalColumn: "Id",
                onDelete: ReferentialAction.Restrict);
        }

        /// <summary>
        /// EF Core reads this description of the whole model after Up as the migration's
        /// TargetModel. The first run of Entity calls sets columns, keys, indexes and table names.
        /// The second run returns to the same entity names to add relationships, and EF merges both
        /// into one configuration per entity.
        /// </summary>
        protected override void BuildTargetModel(ModelBuilder modelBuilder)
        {
            // This annotation records the tooling version that produced the model. Nothing else in
            // this method reads it.
            modelBuilder
                .HasAnnotation("ProductVersion", "1.1.2");

            // Entities are named by strings rather than CLR types, so this model stays as written
            // even if the classes it names later change.
            modelBuilder.Entity("Com.QUAVAREL.YSE.Modal.Answer", b =>
                {
                    // ValueGeneratedOnAdd lets EF Core generate this Guid key when an entity is
                    // added without one.
                    b.Property<Guid>("Id")
                        .ValueGeneratedOnAdd();

                    b.Property<string>("AnswerAudio");

                    b.Property<string>("AnswerImage");

                    b.Property<int?>("AnswerOrder");

                    // IsRequired makes AnswerText non-nullable, and HasMaxLength caps it at 100
                    // characters. The audio, image and order fields may be left null.
                    b.Property<string>("AnswerText")
                        .IsRequired()
                        .HasMaxLength(100);

                    b.Property<bool>("IsAnswer");

                    // QuestionId is a non-nullable Guid, so every answer belongs to a question.
                    // The relationship in the second pass makes that link cascade.
                    b.Property<Guid>("QuestionId");

                    b.HasKey("Id");

                    b.HasIndex("QuestionId");

                    b.ToTable("Answer");
                });

            modelBuilder.Entity("Com.QUAVAREL.YSE.Modal.CurriculumClass", b =>
                {
                    b.Property<Guid>("Id")
                        .ValueGeneratedOnAdd();

                    b.Property<string>("CoverImageURL")
                        .HasMaxLength(2000);

                    b.Property<string>("Description")
                        .HasMaxLength(4000);

                    b.Property<DateTime>("LastModifiedDate");

                    b.Property<string>("Name")
                        .IsRequired()
                        .HasMaxLength(100);

                    // Name and No are both required and capped at 100 characters. The same pair
                    // appears on Exam, Level, Unit and Video.
                    b.Property<string>("No")
                        .IsRequired()
                        .HasMaxLength(100);

                    b.Property<int>("Stat");

                    // StudentId is nullable, so a class may exist without a student. The
                    // relationship set later on it has no OnDelete and does not cascade.
                    b.Property<Guid?>("StudentId");

                    b.Property<int>("Type");

                    b.HasKey("Id");

                    b.HasIndex("StudentId");

                    b.ToTable("CurriculumClass");
                });

            // Exam maps to the table that Up renamed from NoteExams. It has no foreign key of its
            // own, only links into it from Question, Level, Unit and Video.
            modelBuilder.Entity("Com.QUAVAREL.YSE.Modal.Exam", b =>
                {
                    b.Property<Guid>("Id")
                        .ValueGeneratedOnAdd();

                    b.Property<string>("CoverImageURL")
                        .HasMaxLength(2000);

                    b.Property<string>("Description")
                        .HasMaxLength(4000);

                    b.Property<DateTime>("LastModifiedDate");

                    b.Property<string>("Name")
                        .IsRequired()
                        .HasMaxLength(100);

                    b.Property<string>("No")
                        .IsRequired()
                        .HasMaxLength(100);

                    b.Property<int>("Stat");

                    b.Property<int>("Type");

                    b.HasKey("Id");

                    b.ToTable("Exam");
                });

            // LevelID, UnitID, UserID and VideoID are plain Guid columns with no relationship
            // configured, so no foreign key constrains them. Only MemberId is a foreign key here,
            // and it is optional.
            modelBuilder.Entity("Com.QUAVAREL.YSE.Modal.LearningRecord", b =>
                {
                    b.Property<Guid>("ID")
                        .ValueGeneratedOnAdd();

                    b.Property<DateTime>("FinishPracticeDateTime");

                    b.Property<Guid>("LevelID");

                    b.Property<Guid?>("MemberId");

                    b.Property<int>("Type");

                    b.Property<Guid>("UnitID");

                    b.Property<Guid>("UserID");

                    b.Property<Guid>("VideoID");

                    b.Property<int>("VideoLength");

                    b.HasKey("ID");

                    b.HasIndex("MemberId");

                    b.ToTable("LearningRecords");
                });

            // Level maps to the table that Up renamed from Levels. CurriculumClassId is
            // non-nullable and MasteryExamId nullable, which is why the first link cascades and
            // the second does not. Each of the two has its own index.
            modelBuilder.Entity("Com.QUAVAREL.YSE.Modal.Level", b =>
                {
                    b.Property<Guid>("Id")
                        .ValueGeneratedOnAdd();

                    b.Property<string>("CoverImageURL")
                        .HasMaxLength(2000);

                    b.Property<Guid>("CurriculumClassId");

                    b.Property<string>("Description")
                        .HasMaxLength(4000);

                    b.Property<DateTime>("LastModifiedDate");

                    b.Property<Guid?>("MasteryExamId");

                    b.Property<string>("Name")
                        .IsRequired()
                        .HasMaxLength(100);

                    b.Property<string>("No")
                        .IsRequired()
                        .HasMaxLength(100);

                    // Sort is a plain int with no unique index, so nothing in the model keeps sort
                    // values distinct within a class.
                    b.Property<int>("Sort");

                    b.Property<int>("Stat");

                    b.HasKey("Id");

                    b.HasIndex("CurriculumClassId");

                    b.HasIndex("MasteryExamId");

                    b.ToTable("Level");
                });

            // Meeting maps to the table that Up renamed from Meetings. HostedOfficeId and TypeId
            // are both nullable and indexed, and the schedule, seat and duration columns have no
            // constraint beyond their types.
            modelBuilder.Entity("Com.QUAVAREL.YSE.Modal.Meeting", b =>
                {
                    b.Property<Guid>("Id")
                        .ValueGeneratedOnAdd();

                    b.Property<bool>("CanBeCancel");

                    b.Property<string>("Color");

                    b.Property<int>("Duration");

                    b.Property<DateTime>("EndSchedule");

                    b.Property<Guid?>("HostedOfficeId");

                    b.Property<DateTime>("LastModifiedDate");

                    b.Property<int>("Seat");

                    b.Property<DateTime>("StartSchedule");

                    b.Property<DateTime>("StartTime");

                    b.Property<string>("TeacherName")
                        .HasMaxLength(100);

                    b.Property<string>("Title");

                    b.Property<Guid?>("TypeId");

                    b.HasKey("Id");

                    b.HasIndex("HostedOfficeId");

                    b.HasIndex("TypeId");

                    b.ToTable("Meeting");
                });

            // MeetingStudent has no Id of its own. Each row pairs one student with one meeting,
            // and the composite key allows each pair only once.
            modelBuilder.Entity("Com.QUAVAREL.YSE.Modal.MeetingStudent", b =>
                {
                    // The property name StundentId is used as spelled, both in the composite key
                    // and in the Student relation below.
                    b.Property<Guid>("StundentId");

                    b.Property<Guid>("MeetingId");

                    b.HasKey("StundentId", "MeetingId");

                    // The key leads with StundentId, so lookups by MeetingId alone need this
                    // separate index. StundentId needs no index of its own because the key already
                    // covers it.
                    b.HasIndex("MeetingId");

                    b.ToTable("MeetingStudents");
                });

            modelBuilder.Entity("Com.QUAVAREL.YSE.Modal.MeetingType", b =>
                {
                    b.Property<Guid>("Id")
                        .ValueGeneratedOnAdd();

                    b.Property<string>("Color");

                    b.Property<string>("TypeName");

                    b.HasKey("Id");

                    b.ToTable("MeetingType");
                });

            // Email, FirstName, LastName and Password are required, and Password is capped at 10
            // characters. StudentId is optional and indexed, and its link below adds no collection
            // on Student.
            modelBuilder.Entity("Com.QUAVAREL.YSE.Modal.Member", b =>
                {
                    b.Property<Guid>("Id")
                        .ValueGeneratedOnAdd();

                    b.Property<DateTime>("CreateTime");

                    b.Property<string>("Email")
                        .IsRequired()
                        .HasMaxLength(100);

                    b.Property<string>("FirstName")
                        .IsRequired()
                        .HasMaxLength(100);

                    b.Property<bool>("IsMessageOpen");

                    b.Property<string>("LastName")
                        .IsRequired()
                        .HasMaxLength(100);

                    b.Property<int>("MemberType");

                    b.Property<string>("Password")
                        .IsRequired()
                        .HasMaxLength(10);

                    b.Property<Guid?>("StudentId");

                    b.Property<string>("TEL");

                    b.Property<string>("Token");

                    b.HasKey("Id");

                    b.HasIndex("StudentId");

                    b.ToTable("Members");
                });

            modelBuilder.Entity("Com.QUAVAREL.YSE.Modal.Office", b =>
                {
                    b.Property<Guid>("Id")
                        .ValueGeneratedOnAdd();

                    b.Property<string>("LocationName")
                        .IsRequired()
                        .HasMaxLength(100);

                    b.Property<int>("Stats");

                    b.HasKey("Id");

                    b.ToTable("Office");
                });

            // QuestionNo is required but has no length limit, unlike the 100-character fields on
            // other entities. The three SR_IA time columns are nullable TimeSpans, so a question
            // may leave any of them unset.
            modelBuilder.Entity("Com.QUAVAREL.YSE.Modal.Question", b =>
                {
                    b.Property<Guid>("Id")
                        .ValueGeneratedOnAdd();

                    b.Property<Guid>("ExamId");

                    b.Property<int>("QLevel");

                    b.Property<string>("QuestionImage");

                    b.Property<string>("QuestionNo")
                        .IsRequired();

                    b.Property<string>("QuestionSupportFile");

                    b.Property<string>("QuestionText");

                    b.Property<TimeSpan?>("SR_IA_EndTime");

                    b.Property<TimeSpan?>("SR_IA_PauseTime");

                    b.Property<TimeSpan?>("SR_IA_StartTime");

                    b.Property<int>("Sort");

                    b.Property<int>("Type");

                    b.HasKey("Id");

                    b.HasIndex("ExamId");

                    b.ToTable("Question");
                });

            // Name is required with a 50-character cap, the only limit of 50 in this model.
            modelBuilder.Entity("Com.QUAVAREL.YSE.Modal.Student", b =>
                {
                    b.Property<Guid>("Id")
                        .ValueGeneratedOnAdd();

                    b.Property<string>("Email");

                    b.Property<DateTime>("LastModifiedDate");

                    b.Property<string>("MobileNo");

                    b.Property<string>("Name")
                        .IsRequired()
                        .HasMaxLength(50);

                    b.Property<string>("No");

                    b.Property<Guid?>("OfficeId");

                    b.Property<string>("PID");

                    b.HasKey("Id");

                    b.HasIndex("OfficeId");

                    b.ToTable("Student");
                });

            // MemberId is required and VideoId optional, and both are indexed for the two links
            // declared in the second pass.
            modelBuilder.Entity("Com.QUAVAREL.YSE.Modal.Thread", b =>
                {
                    b.Property<Guid>("Id")
                        .ValueGeneratedOnAdd();

                    b.Property<Guid>("MemberId");

                    b.Property<string>("Message")
                        .IsRequired()
                        .HasMaxLength(100);

                    b.Property<DateTime>("SendTime");

                    b.Property<Guid?>("VideoId");

                    b.HasKey("Id");

                    b.HasIndex("MemberId");

                    b.HasIndex("VideoId");

                    b.ToTable("Thread");
                });

            // A unit belongs to exactly one level through the non-nullable LevelId and may name an
            // exam as UnitTestId.
            modelBuilder.Entity("Com.QUAVAREL.YSE.Modal.Unit", b =>
                {
                    b.Property<Guid>("Id")
                        .ValueGeneratedOnAdd();

                    b.Property<string>("CoverImageURL")
                        .HasMaxLength(2000);

                    b.Property<string>("Description")
                        .HasMaxLength(4000);

                    b.Property<DateTime>("LastModifiedDate");

                    b.Property<Guid>("LevelId");

                    b.Property<string>("Name")
                        .IsRequired()
                        .HasMaxLength(100);

                    b.Property<string>("No")
                        .IsRequired()
                        .HasMaxLength(100);

                    b.Property<int>("Sort");

                    b.Property<int>("Stat");

                    b.Property<Guid?>("UnitTestId");

                    b.HasKey("Id");

                    b.HasIndex("LevelId");

                    b.HasIndex("UnitTestId");

                    b.ToTable("Unit");
                });

            modelBuilder.Entity("Com.QUAVAREL.YSE.Modal.User", b =>
                {
                    b.Property<Guid>("Id")
                        .ValueGeneratedOnAdd();

                    b.Property<string>("Password");

                    b.Property<Guid?>("StudentId");

                    b.Property<string>("UserName");

                    b.HasKey("Id");

                    b.HasIndex("StudentId");

                    b.ToTable("User");
                });

            // Grade and Level are plain ints here, not a link to the Level entity. UserID is the
            // only foreign key on this entity.
            modelBuilder.Entity("Com.QUAVAREL.YSE.Modal.UserGrade", b =>
                {
                    b.Property<Guid>("ID")
                        .ValueGeneratedOnAdd();

                    b.Property<int>("Grade");

                    b.Property<int>("Level");

                    b.Property<Guid>("UserID");

                    b.HasKey("ID");

                    b.HasIndex("UserID");

                    b.ToTable("UserGrades");
                });

            // Video maps to the NoteVideos table. Since both columns are nullable, a video may
            // hang from a CurriculumClass, a Unit, both or neither, and QuizId may name an exam.
            modelBuilder.Entity("Com.QUAVAREL.YSE.Modal.Video", b =>
                {
                    b.Property<Guid>("Id")
                        .ValueGeneratedOnAdd();

                    b.Property<string>("ClassName");

                    b.Property<string>("CoverImageURL")
                        .HasMaxLength(2000);

                    b.Property<Guid?>("CurriculumClassId");

                    b.Property<string>("Description")
                        .HasMaxLength(4000);

                    b.Property<double>("Duration");

                    b.Property<DateTime>("LastModifiedDate");

                    b.Property<string>("Name")
                        .IsRequired()
                        .HasMaxLength(100);

                    b.Property<string>("No")
                        .IsRequired()
                        .HasMaxLength(100);

                    b.Property<Guid?>("QuizId");

                    b.Property<string>("ScriptFileName");

                    b.Property<int>("Sort");

                    b.Property<int>("Stat");

                    b.Property<string>("SupportFileName");

                    b.Property<Guid?>("UnitId");

                    b.HasKey("Id");

                    b.HasIndex("CurriculumClassId");

                    b.HasIndex("QuizId");

                    b.HasIndex("UnitId");

                    b.ToTable("NoteVideos");
                });

            // Vocabulary has no foreign keys. Its only link to videos runs through
            // VocabularyVideo.
            modelBuilder.Entity("Com.QUAVAREL.YSE.Modal.Vocabulary", b =>
                {
                    b.Property<Guid>("Id")
                        .ValueGeneratedOnAdd();

                    b.Property<string>("ChineseDescription")
                        .HasMaxLength(4000);

                    b.Property<string>("Description")
                        .HasMaxLength(4000);

                    b.Property<DateTime>("LastModifiedDate");

                    b.Property<string>("No")
                        .IsRequired()
                        .HasMaxLength(100);

                    b.Property<string>("SampleSentence")
                        .HasMaxLength(4000);

                    b.Property<string>("SnetenceFileName")
                        .HasMaxLength(255);

                    b.Property<string>("SupportFileName")
                        .HasMaxLength(255);

                    b.Property<int>("Type");

                    b.Property<string>("Value")
                        .IsRequired()
                        .HasMaxLength(100);

                    b.HasKey("Id");

                    b.ToTable("Vocabularys");
                });

            // The composite key allows each video and vocabulary pair once. It leads with VideoId,
            // so VocabularyId gets its own index.
            modelBuilder.Entity("Com.QUAVAREL.YSE.Modal.VocabularyVideo", b =>
                {
                    b.Property<Guid>("VideoId");

                    b.Property<Guid>("VocabularyId");

                    b.HasKey("VideoId", "VocabularyId");

                    b.HasIndex("VocabularyId");

                    b.ToTable("VocabularyVideos");
                });

            // ExamID, MemberID, QuestionID and SelectAnswerID have no relationship in the second
            // pass, so none of them is a foreign key in this model. A record can therefore outlive
            // the rows it names.
            modelBuilder.Entity("Com.QUAVAREL.YSE.Model.Portable.TestRecord", b =>
                {
                    b.Property<Guid>("ID")
                        .ValueGeneratedOnAdd();

                    b.Property<DateTime>("AnswerDateTime");

                    b.Property<Guid>("ExamID");

                    b.Property<bool>("HasAnswerCorrect");

                    b.Property<Guid>("MemberID");

                    b.Property<Guid>("QuestionID");

                    b.Property<Guid>("SelectAnswerID");

                    b.Property<int>("Type");

                    b.HasKey("ID");

                    b.ToTable("TestRecords");
                });

            // From here each Entity call revisits an entity declared above and adds only
            // relationships. A HasOne without a navigation name means the dependent has no
            // reference property, and WithMany names the collection on the principal, if any.
            modelBuilder.Entity("Com.QUAVAREL.YSE.Modal.Answer", b =>
                {
                    // This rule chains with the Exam to Question cascade. Deleting an exam with
                    // two questions of four answers each removes the two questions and all eight
                    // answers.
                    b.HasOne("Com.QUAVAREL.YSE.Modal.Question")
                        .WithMany("Options")
                        .HasForeignKey("QuestionId")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("Com.QUAVAREL.YSE.Modal.CurriculumClass", b =>
                {
                    b.HasOne("Com.QUAVAREL.YSE.Modal.Student")
                        .WithMany("CurriculumClasses")
                        .HasForeignKey("StudentId");
                });

            modelBuilder.Entity("Com.QUAVAREL.YSE.Modal.LearningRecord", b =>
                {
                    // MemberId is nullable and no OnDelete is set, so deleting a member does not
                    // delete its learning records.
                    b.HasOne("Com.QUAVAREL.YSE.Modal.Member")
                        .WithMany("LearningRecords")
                        .HasForeignKey("MemberId");
                });

            modelBuilder.Entity("Com.QUAVAREL.YSE.Modal.Level", b =>
                {
                    b.HasOne("Com.QUAVAREL.YSE.Modal.CurriculumClass", "CurriculumClass")
                        .WithMany("Levels")
                        .HasForeignKey("CurriculumClassId")
                        .OnDelete(DeleteBehavior.Cascade);

                    // MasteryExam is optional and has no inverse collection on Exam. The delete
                    // rule is the default for an optional link, which the database sets as
                    // Restrict in Up above.
                    b.HasOne("Com.QUAVAREL.YSE.Modal.Exam", "MasteryExam")
                        .WithMany()
                        .HasForeignKey("MasteryExamId");
                });

            modelBuilder.Entity("Com.QUAVAREL.YSE.Modal.Meeting", b =>
                {
                    b.HasOne("Com.QUAVAREL.YSE.Modal.Office", "HostedOffice")
                        .WithMany("Meetings")
                        .HasForeignKey("HostedOfficeId");

                    // WithMany with no name gives MeetingType no collection of meetings, so this
                    // link can be followed only from Meeting.
                    b.HasOne("Com.QUAVAREL.YSE.Modal.MeetingType", "Type")
                        .WithMany()
                        .HasForeignKey("TypeId");
                });

            modelBuilder.Entity("Com.QUAVAREL.YSE.Modal.MeetingStudent", b =>
                {
                    // Both sides of the join cascade. Deleting a meeting or a student removes the
                    // pairs that mention it and leaves the other side's rows alone.
                    b.HasOne("Com.QUAVAREL.YSE.Modal.Meeting", "Meeting")
                        .WithMany("MeetingStudents")
                        .HasForeignKey("MeetingId")
                        .OnDelete(DeleteBehavior.Cascade);

                    b.HasOne("Com.QUAVAREL.YSE.Modal.Student", "Student")
                        .WithMany("MeetingStudents")
                        .HasForeignKey("StundentId")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("Com.QUAVAREL.YSE.Modal.Member", b =>
                {
                    // Member and User each point at Student through an optional StudentId with no
                    // collection on Student, so a student does not list the members or users that
                    // name it.
                    b.HasOne("Com.QUAVAREL.YSE.Modal.Student", "Student")
                        .WithMany()
                        .HasForeignKey("StudentId");
                });

            modelBuilder.Entity("Com.QUAVAREL.YSE.Modal.Question", b =>
                {
                    b.HasOne("Com.QUAVAREL.YSE.Modal.Exam")
                        .WithMany("Questions")
                        .HasForeignKey("ExamId")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            // An office holds both Students and Meetings through optional links, and neither link
            // is set to cascade when an office is deleted.
            modelBuilder.Entity("Com.QUAVAREL.YSE.Modal.Student", b =>
                {
                    b.HasOne("Com.QUAVAREL.YSE.Modal.Office")
                        .WithMany("Students")
                        .HasForeignKey("OfficeId");
                });

            modelBuilder.Entity("Com.QUAVAREL.YSE.Modal.Thread", b =>
                {
                    // Deleting a member removes that member's threads. The optional video link
                    // below has no delete rule set.
                    b.HasOne("Com.QUAVAREL.YSE.Modal.Member", "Member")
                        .WithMany("Threads")
                        .HasForeignKey("MemberId")
                        .OnDelete(DeleteBehavior.Cascade);

                    b.HasOne("Com.QUAVAREL.YSE.Modal.Video", "Video")
                        .WithMany("Threads")
                        .HasForeignKey("VideoId");
                });

            modelBuilder.Entity("Com.QUAVAREL.YSE.Modal.Unit", b =>
                {
                    // This Level to Unit cascade matches FK_Unit_Levels_LevelId, which Down
                    // re-creates with the same rule.
                    b.HasOne("Com.QUAVAREL.YSE.Modal.Level")
                        .WithMany("Units")
                        .HasForeignKey("LevelId")
                        .OnDelete(DeleteBehavior.Cascade);

                    // UnitTest, like MasteryExam and Quiz, links to Exam with no inverse
                    // collection, so Questions is the only collection Exam has.
                    b.HasOne("Com.QUAVAREL.YSE.Modal.Exam", "UnitTest")
                        .WithMany()
                        .HasForeignKey("UnitTestId");
                });

            modelBuilder.Entity("Com.QUAVAREL.YSE.Modal.User", b =>
                {
                    b.HasOne("Com.QUAVAREL.YSE.Modal.Student", "Student")
                        .WithMany()
                        .HasForeignKey("StudentId");
                });

            modelBuilder.Entity("Com.QUAVAREL.YSE.Modal.UserGrade", b =>
                {
                    // Grades is the collection on User, and deleting a user removes every grade
                    // row for that user.
                    b.HasOne("Com.QUAVAREL.YSE.Modal.User")
                        .WithMany("Grades")
                        .HasForeignKey("UserID")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("Com.QUAVAREL.YSE.Modal.Video", b =>
                {
                    // Both of a video's parents, CurriculumClass and Unit, are optional and each
                    // has a Videos collection. Neither link cascades, so deleting a class or a
                    // unit is not set to remove its videos.
                    b.HasOne("Com.QUAVAREL.YSE.Modal.CurriculumClass")
                        .WithMany("Videos")
                        .HasForeignKey("CurriculumClassId");

                    b.HasOne("Com.QUAVAREL.YSE.Modal.Exam", "Quiz")
                        .WithMany()
                        .HasForeignKey("QuizId");

                    b.HasOne("Com.QUAVAREL.YSE.Modal.Unit")
                        .WithMany("Videos")
                        .HasForeignKey("UnitId");
                });

            modelBuilder.Entity("Com.QUAVAREL.YSE.Modal.VocabularyVideo", b =>
                {
                    // A VocabularyVideo row goes when either its video or its vocabulary entry is
                    // deleted, the same two-sided cascade as MeetingStudent.
                    b.HasOne("Com.QUAVAREL.YSE.Modal.Video", "Video")
                        .WithMany("VocabularyVideos")
                        .HasForeignKey("VideoId")
                        .OnDelete(DeleteBehavior.Cascade);

                    b.HasOne("Com.QUAVAREL.YSE.Modal.Vocabulary", "Vocabulary")
                        .WithMany("VocabularyVideos")
                        .HasForeignKey("VocabularyId")
                        .OnDelete(DeleteBehavior.Cascade);
                });
        }
    }
}
