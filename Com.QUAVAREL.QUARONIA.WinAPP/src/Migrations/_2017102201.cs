/*
 * Moves the local database between two schemas. Up renames the NoteVideos table to Video and adds
 * a discriminator and two nullable text columns, so that a derived view-model type can share one
 * table with the base video type. Down undoes each of those steps. BuildTargetModel describes the
 * whole entity model as it stands once Up has run, covering every table, key, index and
 * relationship. Up and Down have to stay mirror images, because rolling back runs Down to return
 * the schema to its state before Up.
 */
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata;
using Com.QUAVAREL.QUARONIA.WinAPP.Models;

namespace Com.QUAVAREL.QUARONIA.WinAPP.Migrations
{
    /// <summary>
    /// The attributes bind this migration to LocalContext and give it its id. EF Core applies a
    /// context's migrations in the sort order of these id strings, so this id must sort after every
    /// earlier migration of LocalContext.
    /// </summary>
    [DbContext(typeof(LocalContext))]
    [Migration("20171022015308_2017102201")]
    public class _2017102201 : Migration
    {
        /// <summary>
        /// The rename comes first because each AddColumn call below names the table as Video; if
        /// they ran first they would target a table that does not exist yet.
        /// </summary>
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Existing rows keep their ids and data. The foreign keys in Thread and
            // VocabularyVideos move with the table, so they keep pointing at the same rows under
            // the new name.
            migrationBuilder.RenameTable(
                name: "NoteVideos",
                newName: "Video");

            // The column is non-null, so rows already in the table need a value when it is added.
            // They get "Video", the base type's value in the target model, since they carry no
            // level or unit name.
            migrationBuilder.AddColumn<string>(
                name: "Discriminator",
                table: "Video",
                nullable: false,
                defaultValue: "Video");

            // LevelName and UnitName belong to the derived VideoViewModel type. Rows of the base
            // Video type leave them null, which is why both columns are nullable and need no
            // default.
            migrationBuilder.AddColumn<string>(
                name: "LevelName",
                table: "Video",
                nullable: true);

            // Same as LevelName: nullable, and left null on every row that existed before the
            // migration.
            migrationBuilder.AddColumn<string>(
                name: "UnitName",
                table: "Video",
                nullable: true);
        }

        /// <summary>
        /// Reverses Up. Up renamed only the table, so its key, foreign keys and indexes still carry
        /// the NoteVideos names. The constraints are dropped first, the table is renamed back, and
        /// then they are recreated under the same names; the indexes need no rename.
        /// </summary>
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // The foreign key from Thread references this table's primary key, so it has to be
            // dropped before PK_NoteVideos can be dropped further down.
            migrationBuilder.DropForeignKey(
                name: "FK_Thread_NoteVideos_VideoId",
                table: "Thread");

            // The three foreign keys owned by the table are dropped as well, and are recreated
            // once the table carries its old name again.
            migrationBuilder.DropForeignKey(
                name: "FK_NoteVideos_CurriculumClass_CurriculumClassId",
                table: "Video");

            migrationBuilder.DropForeignKey(
                name: "FK_NoteVideos_NoteExams_QuizId",
                table: "Video");

            migrationBuilder.DropForeignKey(
                name: "FK_NoteVideos_Unit_UnitId",
                table: "Video");

            // Like the Thread key, this one references the primary key from another table and must
            // go before the primary key is dropped.
            migrationBuilder.DropForeignKey(
                name: "FK_VocabularyVideos_NoteVideos_VideoId",
                table: "VocabularyVideos");

            // The drop only succeeds here because all five foreign keys touching the table were
            // removed above.
            migrationBuilder.DropPrimaryKey(
                name: "PK_NoteVideos",
                table: "Video");

            // Once the discriminator is gone, nothing tells VideoViewModel rows apart from plain
            // Video rows any more. Together with the two drops below, this discards any level and
            // unit names stored since Up ran.
            migrationBuilder.DropColumn(
                name: "Discriminator",
                table: "Video");

            migrationBuilder.DropColumn(
                name: "LevelName",
                table: "Video");

            migrationBuilder.DropColumn(
                name: "UnitName",
                table: "Video");

            // The rename runs after the columns are gone, so the NoteVideos table comes back with
            // only the columns it had before Up.
            migrationBuilder.RenameTable(
                name: "Video",
                newName: "NoteVideos");

            // The key goes back on Id under its old name before any foreign key is recreated,
            // because each foreign key below needs it to reference.
            migrationBuilder.AddPrimaryKey(
                name: "PK_NoteVideos",
                table: "NoteVideos",
                column: "Id");

            // Restrict matches the model, where Thread's VideoId is nullable and declares no
            // delete behaviour. Deleting a video that threads still point at is refused rather
            // than cascaded.
            migrationBuilder.AddForeignKey(
                name: "FK_Thread_NoteVideos_VideoId",
                table: "Thread",
                column: "VideoId",
                principalTable: "NoteVideos",
                principalColumn: "Id",
                onDelete: ReferentialAction.Restrict);

            // This key and the two that follow belong to NoteVideos itself and use Restrict,
            // matching the optional relationships the model declares for Video without a delete
            // behaviour.
            migrationBuilder.AddForeignKey(
                name: "FK_NoteVideos_CurriculumClass_CurriculumClassId",
                table: "NoteVideos",
                column: "CurriculumClassId",
                principalTable: "CurriculumClass",
                principalColumn: "Id",
                onDelete: ReferentialAction.Restrict);

            // The constraint name mentions NoteExams, but the principal table passed is Exam. The
            // name is only an identifier and is recreated exactly as it was dropped.
            migrationBuilder.AddForeignKey(
                name: "FK_NoteVideos_NoteExams_QuizId",
                table: "NoteVideos",
                column: "QuizId",
                principalTable: "Exam",
                principalColumn: "Id",
                onDelete: ReferentialAction.Restrict);

            migrationBuilder.AddForeignKey(
                name: "FK_NoteVideos_Unit_UnitId",
                table: "NoteVideos",
                column: "UnitId",
                principalTable: "Unit",
                principalColumn: "Id",
                onDelete: ReferentialAction.Restrict);

            // This is the only key recreated with Cascade. Deleting a NoteVideos row also deletes
            // its VocabularyVideos link rows, as the Cascade on the Video side of VocabularyVideo
            // declares.
            migrationBuilder.AddForeignKey(
                name: "FK_VocabularyVideos_NoteVideos_VideoId",
                table: "VocabularyVideos",
                column: "VideoId",
                principalTable: "NoteVideos",
                principalColumn: "Id",
                onDelete: ReferentialAction.Cascade);
        }

        /// <summary>
        /// Entities are named by string, not by CLR type, so this description does not follow later
        /// edits to the entity classes. Each entity's columns, keys and indexes are declared first,
        /// and all relationships come in a second pass from the Answer block onward, so every
        /// entity a HasOne names has already been declared.
        /// </summary>
        protected override void BuildTargetModel(ModelBuilder modelBuilder)
        {
            // Records which EF Core release this model description was produced against.
            modelBuilder
                .HasAnnotation("ProductVersion", "1.1.2");

            // AnswerText is required and limited to 100 characters. QuestionId is a non-nullable
            // Guid, so every answer must belong to a question, and the index on it backs the
            // cascade declared in the relationship pass.
            modelBuilder.Entity("Com.QUAVAREL.QUARONIA.Modal.Answer", b =>
                {
                    b.Property<System.Guid>("Id")
                        .ValueGeneratedOnAdd();

                    b.Property<string>("AnswerAudio");

                    b.Property<string>("AnswerImage");

                    b.Property<int?>("AnswerOrder");

                    b.Property<string>("AnswerText")
                        .IsRequired()
                        .HasMaxLength(100);

                    b.Property<bool>("IsAnswer");

                    b.Property<System.Guid>("QuestionId");

                    b.HasKey("Id");

                    b.HasIndex("QuestionId");

                    b.ToTable("Answer");
                });

            // StudentId is nullable, so a class can exist without a student. Levels hang off a
            // class with a cascading delete, declared in the Level relationship block.
            modelBuilder.Entity("Com.QUAVAREL.QUARONIA.Modal.CurriculumClass", b =>
                {
                    b.Property<System.Guid>("Id")
                        .ValueGeneratedOnAdd();

                    b.Property<string>("CoverImageURL")
                        .HasMaxLength(2000);

                    b.Property<string>("Description")
                        .HasMaxLength(4000);

                    b.Property<System.DateTime>("LastModifiedDate");

                    b.Property<string>("Name")
                        .IsRequired()
                        .HasMaxLength(100);

                    b.Property<string>("No")
                        .IsRequired()
                        .HasMaxLength(100);

                    b.Property<int>("Stat");

                    b.Property<System.Guid?>("StudentId");

                    b.Property<int>("Type");

                    b.HasKey("Id");

                    b.HasIndex("StudentId");

                    b.ToTable("CurriculumClass");
                });

            // Exam has no foreign key of its own. Question references it with a cascade, while
            // Level, Unit and Video reference it through nullable keys that do not cascade.
            modelBuilder.Entity("Com.QUAVAREL.QUARONIA.Modal.Exam", b =>
                {
                    b.Property<System.Guid>("Id")
                        .ValueGeneratedOnAdd();

                    b.Property<string>("CoverImageURL")
                        .HasMaxLength(2000);

                    b.Property<string>("Description")
                        .HasMaxLength(4000);

                    b.Property<System.DateTime>("LastModifiedDate");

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

            // Only MemberId is tied to another table. LevelID, UnitID, UserID and VideoID are
            // plain Guid columns with no constraint, so the database accepts values that match no
            // row. The key column is spelled ID, not Id.
            modelBuilder.Entity("Com.QUAVAREL.QUARONIA.Modal.LearningRecord", b =>
                {
                    b.Property<System.Guid>("ID")
                        .ValueGeneratedOnAdd();

                    b.Property<System.DateTime>("FinishPracticeDateTime");

                    b.Property<System.Guid>("LevelID");

                    b.Property<System.Guid?>("MemberId");

                    b.Property<int>("Type");

                    b.Property<System.Guid>("UnitID");

                    b.Property<System.Guid>("UserID");

                    b.Property<System.Guid>("VideoID");

                    b.Property<int>("VideoLength");

                    b.HasKey("ID");

                    b.HasIndex("MemberId");

                    b.ToTable("LearningRecords");
                });

            // CurriculumClassId is a non-nullable Guid, which makes the class relationship
            // required. MasteryExamId is nullable, so a level need not have an exam.
            modelBuilder.Entity("Com.QUAVAREL.QUARONIA.Modal.Level", b =>
                {
                    b.Property<System.Guid>("Id")
                        .ValueGeneratedOnAdd();

                    b.Property<string>("CoverImageURL")
                        .HasMaxLength(2000);

                    b.Property<System.Guid>("CurriculumClassId");

                    b.Property<string>("Description")
                        .HasMaxLength(4000);

                    b.Property<System.DateTime>("LastModifiedDate");

                    b.Property<System.Guid?>("MasteryExamId");

                    b.Property<string>("Name")
                        .IsRequired()
                        .HasMaxLength(100);

                    b.Property<string>("No")
                        .IsRequired()
                        .HasMaxLength(100);

                    b.Property<int>("Sort");

                    b.Property<int>("Stat");

                    b.HasKey("Id");

                    b.HasIndex("CurriculumClassId");

                    b.HasIndex("MasteryExamId");

                    b.ToTable("Level");
                });

            // HostedOfficeId and TypeId are both nullable, so a meeting can exist with neither an
            // office nor a meeting type.
            modelBuilder.Entity("Com.QUAVAREL.QUARONIA.Modal.Meeting", b =>
                {
                    b.Property<System.Guid>("Id")
                        .ValueGeneratedOnAdd();

                    b.Property<bool>("CanBeCancel");

                    b.Property<string>("Color");

                    b.Property<int>("Duration");

                    b.Property<System.DateTime>("EndSchedule");

                    b.Property<System.Guid?>("HostedOfficeId");

                    b.Property<System.DateTime>("LastModifiedDate");

                    b.Property<int>("Seat");

                    b.Property<System.DateTime>("StartSchedule");

                    b.Property<System.DateTime>("StartTime");

                    b.Property<string>("TeacherName")
                        .HasMaxLength(100);

                    b.Property<string>("Title");

                    b.Property<System.Guid?>("TypeId");

                    b.HasKey("Id");

                    b.HasIndex("HostedOfficeId");

                    b.HasIndex("TypeId");

                    b.ToTable("Meeting");
                });

            // The composite key lets each pair of student and meeting appear only once. Only
            // MeetingId gets its own index, because StundentId is the key's leading column and
            // lookups by it already use the key's index.
            modelBuilder.Entity("Com.QUAVAREL.QUARONIA.Modal.MeetingStudent", b =>
                {
                    b.Property<System.Guid>("StundentId");

                    b.Property<System.Guid>("MeetingId");

                    b.HasKey("StundentId", "MeetingId");

                    b.HasIndex("MeetingId");

                    b.ToTable("MeetingStudents");
                });

            // Neither text column has a length limit or is required, so both may be null or of any
            // length.
            modelBuilder.Entity("Com.QUAVAREL.QUARONIA.Modal.MeetingType", b =>
                {
                    b.Property<System.Guid>("Id")
                        .ValueGeneratedOnAdd();

                    b.Property<string>("Color");

                    b.Property<string>("TypeName");

                    b.HasKey("Id");

                    b.ToTable("MeetingType");
                });

            // Email, FirstName and LastName are required with a 100-character limit, while
            // Password is required with a 10-character limit. StudentId is nullable, and the
            // Student relationship has no collection on the Student side.
            modelBuilder.Entity("Com.QUAVAREL.QUARONIA.Modal.Member", b =>
                {
                    b.Property<System.Guid>("Id")
                        .ValueGeneratedOnAdd();

                    b.Property<System.DateTime>("CreateTime");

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

                    b.Property<System.Guid?>("StudentId");

                    b.Property<string>("TEL");

                    b.Property<string>("Token");

                    b.HasKey("Id");

                    b.HasIndex("StudentId");

                    b.ToTable("Members");
                });

            // LocationName is the only required column. Meetings and students refer to an office
            // through nullable keys, so an office may have none of either.
            modelBuilder.Entity("Com.QUAVAREL.QUARONIA.Modal.Office", b =>
                {
                    b.Property<System.Guid>("Id")
                        .ValueGeneratedOnAdd();

                    b.Property<string>("LocationName")
                        .IsRequired()
                        .HasMaxLength(100);

                    b.Property<int>("Stats");

                    b.HasKey("Id");

                    b.ToTable("Office");
                });

            // QuestionNo is required but has no length limit. The three SR_IA_ times are nullable
            // TimeSpans. ExamId is a non-nullable Guid, and deleting the exam deletes its
            // questions.
            modelBuilder.Entity("Com.QUAVAREL.QUARONIA.Modal.Question", b =>
                {
                    b.Property<System.Guid>("Id")
                        .ValueGeneratedOnAdd();

                    b.Property<System.Guid>("ExamId");

                    b.Property<int>("QLevel");

                    b.Property<string>("QuestionImage");

                    b.Property<string>("QuestionNo")
                        .IsRequired();

                    b.Property<string>("QuestionSupportFile");

                    b.Property<string>("QuestionText");

                    b.Property<System.TimeSpan?>("SR_IA_EndTime");

                    b.Property<System.TimeSpan?>("SR_IA_PauseTime");

                    b.Property<System.TimeSpan?>("SR_IA_StartTime");

                    b.Property<int>("Sort");

                    b.Property<int>("Type");

                    b.HasKey("Id");

                    b.HasIndex("ExamId");

                    b.ToTable("Question");
                });

            // Name is limited to 50 characters, unlike the 100-character names on most other
            // entities. OfficeId is nullable, so a student need not belong to an office.
            modelBuilder.Entity("Com.QUAVAREL.QUARONIA.Modal.Student", b =>
                {
                    b.Property<System.Guid>("Id")
                        .ValueGeneratedOnAdd();

                    b.Property<string>("Email");

                    b.Property<System.DateTime>("LastModifiedDate");

                    b.Property<string>("MobileNo");

                    b.Property<string>("Name")
                        .IsRequired()
                        .HasMaxLength(50);

                    b.Property<string>("No");

                    b.Property<System.Guid?>("OfficeId");

                    b.Property<string>("PID");

                    b.HasKey("Id");

                    b.HasIndex("OfficeId");

                    b.ToTable("Student");
                });

            // MemberId is required and VideoId is nullable, so every thread has a member but need
            // not be attached to a video.
            modelBuilder.Entity("Com.QUAVAREL.QUARONIA.Modal.Thread", b =>
                {
                    b.Property<System.Guid>("Id")
                        .ValueGeneratedOnAdd();

                    b.Property<System.Guid>("MemberId");

                    b.Property<string>("Message")
                        .IsRequired()
                        .HasMaxLength(100);

                    b.Property<System.DateTime>("SendTime");

                    b.Property<System.Guid?>("VideoId");

                    b.HasKey("Id");

                    b.HasIndex("MemberId");

                    b.HasIndex("VideoId");

                    b.ToTable("Thread");
                });

            // LevelId is a non-nullable Guid with a cascading delete from Level. UnitTestId is a
            // nullable reference to Exam.
            modelBuilder.Entity("Com.QUAVAREL.QUARONIA.Modal.Unit", b =>
                {
                    b.Property<System.Guid>("Id")
                        .ValueGeneratedOnAdd();

                    b.Property<string>("CoverImageURL")
                        .HasMaxLength(2000);

                    b.Property<string>("Description")
                        .HasMaxLength(4000);

                    b.Property<System.DateTime>("LastModifiedDate");

                    b.Property<System.Guid>("LevelId");

                    b.Property<string>("Name")
                        .IsRequired()
                        .HasMaxLength(100);

                    b.Property<string>("No")
                        .IsRequired()
                        .HasMaxLength(100);

                    b.Property<int>("Sort");

                    b.Property<int>("Stat");

                    b.Property<System.Guid?>("UnitTestId");

                    b.HasKey("Id");

                    b.HasIndex("LevelId");

                    b.HasIndex("UnitTestId");

                    b.ToTable("Unit");
                });

            // Every column here is optional, including UserName and Password, and StudentId may be
            // null.
            modelBuilder.Entity("Com.QUAVAREL.QUARONIA.Modal.User", b =>
                {
                    b.Property<System.Guid>("Id")
                        .ValueGeneratedOnAdd();

                    b.Property<string>("Password");

                    b.Property<System.Guid?>("StudentId");

                    b.Property<string>("UserName");

                    b.HasKey("Id");

                    b.HasIndex("StudentId");

                    b.ToTable("User");
                });

            // The key column is spelled ID. UserID is required and cascades, so deleting a user
            // deletes that user's grades.
            modelBuilder.Entity("Com.QUAVAREL.QUARONIA.Modal.UserGrade", b =>
                {
                    b.Property<System.Guid>("ID")
                        .ValueGeneratedOnAdd();

                    b.Property<int>("Grade");

                    b.Property<int>("Level");

                    b.Property<System.Guid>("UserID");

                    b.HasKey("ID");

                    b.HasIndex("UserID");

                    b.ToTable("UserGrades");
                });

            // Video is the root of a hierarchy stored in one table. CurriculumClassId, UnitId and
            // QuizId are all nullable, so a video can sit under a class, a unit, both, or neither.
            modelBuilder.Entity("Com.QUAVAREL.QUARONIA.Modal.Video", b =>
                {
                    b.Property<System.Guid>("Id")
                        .ValueGeneratedOnAdd();

                    b.Property<string>("ClassName");

                    b.Property<string>("CoverImageURL")
                        .HasMaxLength(2000);

                    b.Property<System.Guid?>("CurriculumClassId");

                    b.Property<string>("Description")
                        .HasMaxLength(4000);

                    // The discriminator column is required; EF Core writes into it the type value
                    // of the entity being saved.
                    b.Property<string>("Discriminator")
                        .IsRequired();

                    b.Property<double>("Duration");

                    b.Property<System.DateTime>("LastModifiedDate");

                    b.Property<string>("Name")
                        .IsRequired()
                        .HasMaxLength(100);

                    b.Property<string>("No")
                        .IsRequired()
                        .HasMaxLength(100);

                    b.Property<System.Guid?>("QuizId");

                    b.Property<string>("ScriptFileName");

                    b.Property<int>("Sort");

                    b.Property<int>("Stat");

                    b.Property<string>("SupportFileName");

                    b.Property<System.Guid?>("UnitId");

                    b.HasKey("Id");

                    b.HasIndex("CurriculumClassId");

                    b.HasIndex("QuizId");

                    b.HasIndex("UnitId");

                    b.ToTable("Video");

                    // Base Video rows are stored with the value Video. This is the same value Up
                    // gives every existing row as the column default, so old rows load as plain
                    // Video entities.
                    b.HasDiscriminator<string>("Discriminator").HasValue("Video");
                });

            // The table is named Vocabularys. Value and No are required and limited to 100
            // characters; the free-text columns allow 4000.
            modelBuilder.Entity("Com.QUAVAREL.QUARONIA.Modal.Vocabulary", b =>
                {
                    b.Property<System.Guid>("Id")
                        .ValueGeneratedOnAdd();

                    b.Property<string>("ChineseDescription")
                        .HasMaxLength(4000);

                    b.Property<string>("Description")
                        .HasMaxLength(4000);

                    b.Property<System.DateTime>("LastModifiedDate");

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

            // The composite key lets a vocabulary entry link to a video only once. VocabularyId
            // gets its own index because it is not the key's leading column.
            modelBuilder.Entity("Com.QUAVAREL.QUARONIA.Modal.VocabularyVideo", b =>
                {
                    b.Property<System.Guid>("VideoId");

                    b.Property<System.Guid>("VocabularyId");

                    b.HasKey("VideoId", "VocabularyId");

                    b.HasIndex("VocabularyId");

                    b.ToTable("VocabularyVideos");
                });

            // No relationships are declared for TestRecord, so ExamID, MemberID, QuestionID and
            // SelectAnswerID are unchecked Guid columns.
            modelBuilder.Entity("Com.QUAVAREL.QUARONIA.Model.Portable.TestRecord", b =>
                {
                    b.Property<System.Guid>("ID")
                        .ValueGeneratedOnAdd();

                    b.Property<System.DateTime>("AnswerDateTime");

                    b.Property<System.Guid>("ExamID");

                    b.Property<bool>("HasAnswerCorrect");

                    b.Property<System.Guid>("MemberID");

                    b.Property<System.Guid>("QuestionID");

                    b.Property<System.Guid>("SelectAnswerID");

                    b.Property<int>("Type");

                    b.HasKey("ID");

                    b.ToTable("TestRecords");
                });

            // VideoViewModel derives from Video. Its two extra properties are the LevelName and
            // UnitName columns that Up adds to the Video table.
            modelBuilder.Entity("Com.QUAVAREL.QUARONIA.WinAPP.Models.ViewModels.VideoViewModel", b =>
                {
                    b.HasBaseType("Com.QUAVAREL.QUARONIA.Modal.Video");

                    b.Property<string>("LevelName");

                    b.Property<string>("UnitName");

                    b.ToTable("VideoViewModel");

                    // Rows of this type carry the value VideoViewModel in the Discriminator
                    // column, which is how a query tells them apart from base Video rows.
                    b.HasDiscriminator().HasValue("VideoViewModel");
                });

            // Relationship pass. Each HasOne names the principal entity and the collection on it,
            // and OnDelete appears only where deleting the principal should delete the dependents.
            modelBuilder.Entity("Com.QUAVAREL.QUARONIA.Modal.Answer", b =>
                {
                    // Deleting a question deletes all its answers, reached from the question
                    // through its Options collection.
                    b.HasOne("Com.QUAVAREL.QUARONIA.Modal.Question")
                        .WithMany("Options")
                        .HasForeignKey("QuestionId")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("Com.QUAVAREL.QUARONIA.Modal.CurriculumClass", b =>
                {
                    b.HasOne("Com.QUAVAREL.QUARONIA.Modal.Student")
                        .WithMany("CurriculumClasses")
                        .HasForeignKey("StudentId");
                });

            modelBuilder.Entity("Com.QUAVAREL.QUARONIA.Modal.LearningRecord", b =>
                {
                    b.HasOne("Com.QUAVAREL.QUARONIA.Modal.Member")
                        .WithMany("LearningRecords")
                        .HasForeignKey("MemberId");
                });

            // Cascades chain through the curriculum tree. Deleting a class deletes its levels, and
            // deleting a level deletes its units through the Unit block further down. The chain
            // stops at videos, whose UnitId relationship does not cascade.
            modelBuilder.Entity("Com.QUAVAREL.QUARONIA.Modal.Level", b =>
                {
                    b.HasOne("Com.QUAVAREL.QUARONIA.Modal.CurriculumClass", "CurriculumClass")
                        .WithMany("Levels")
                        .HasForeignKey("CurriculumClassId")
                        .OnDelete(DeleteBehavior.Cascade);

                    b.HasOne("Com.QUAVAREL.QUARONIA.Modal.Exam", "MasteryExam")
                        .WithMany()
                        .HasForeignKey("MasteryExamId");
                });

            // Neither relationship declares a delete behaviour, and both foreign keys are
            // nullable.
            modelBuilder.Entity("Com.QUAVAREL.QUARONIA.Modal.Meeting", b =>
                {
                    b.HasOne("Com.QUAVAREL.QUARONIA.Modal.Office", "HostedOffice")
                        .WithMany("Meetings")
                        .HasForeignKey("HostedOfficeId");

                    b.HasOne("Com.QUAVAREL.QUARONIA.Modal.MeetingType", "Type")
                        .WithMany()
                        .HasForeignKey("TypeId");
                });

            // Deleting either the meeting or the student removes the link row, so no orphaned pair
            // can remain.
            modelBuilder.Entity("Com.QUAVAREL.QUARONIA.Modal.MeetingStudent", b =>
                {
                    b.HasOne("Com.QUAVAREL.QUARONIA.Modal.Meeting", "Meeting")
                        .WithMany("MeetingStudents")
                        .HasForeignKey("MeetingId")
                        .OnDelete(DeleteBehavior.Cascade);

                    b.HasOne("Com.QUAVAREL.QUARONIA.Modal.Student", "Student")
                        .WithMany("MeetingStudents")
                        .HasForeignKey("StundentId")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            // WithMany is called with no collection name, so Student has no navigation back to its
            // members.
            modelBuilder.Entity("Com.QUAVAREL.QUARONIA.Modal.Member", b =>
                {
                    b.HasOne("Com.QUAVAREL.QUARONIA.Modal.Student", "Student")
                        .WithMany()
                        .HasForeignKey("StudentId");
                });

            modelBuilder.Entity("Com.QUAVAREL.QUARONIA.Modal.Question", b =>
                {
                    b.HasOne("Com.QUAVAREL.QUARONIA.Modal.Exam")
                        .WithMany("Questions")
                        .HasForeignKey("ExamId")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("Com.QUAVAREL.QUARONIA.Modal.Student", b =>
                {
                    b.HasOne("Com.QUAVAREL.QUARONIA.Modal.Office")
                        .WithMany("Students")
                        .HasForeignKey("OfficeId");
                });

            // Deleting a member deletes that member's threads. Deleting a video does not cascade
            // here, which matches the Restrict that Down uses when it recreates
            // FK_Thread_NoteVideos_VideoId.
            modelBuilder.Entity("Com.QUAVAREL.QUARONIA.Modal.Thread", b =>
                {
                    b.HasOne("Com.QUAVAREL.QUARONIA.Modal.Member", "Member")
                        .WithMany("Threads")
                        .HasForeignKey("MemberId")
                        .OnDelete(DeleteBehavior.Cascade);

                    b.HasOne("Com.QUAVAREL.QUARONIA.Modal.Video", "Video")
                        .WithMany("Threads")
                        .HasForeignKey("VideoId");
                });

            // UnitTest, like MasteryExam on Level and Quiz on Video, uses WithMany with no
            // collection, so Exam has no navigation back to these owners.
            modelBuilder.Entity("Com.QUAVAREL.QUARONIA.Modal.Unit", b =>
                {
                    b.HasOne("Com.QUAVAREL.QUARONIA.Modal.Level")
                        .WithMany("Units")
                        .HasForeignKey("LevelId")
                        .OnDelete(DeleteBehavior.Cascade);

                    b.HasOne("Com.QUAVAREL.QUARONIA.Modal.Exam", "UnitTest")
                        .WithMany()
                        .HasForeignKey("UnitTestId");
                });

            // This is the same one-directional, optional link to Student that Member uses.
            modelBuilder.Entity("Com.QUAVAREL.QUARONIA.Modal.User", b =>
                {
                    b.HasOne("Com.QUAVAREL.QUARONIA.Modal.Student", "Student")
                        .WithMany()
                        .HasForeignKey("StudentId");
                });

            modelBuilder.Entity("Com.QUAVAREL.QUARONIA.Modal.UserGrade", b =>
                {
                    b.HasOne("Com.QUAVAREL.QUARONIA.Modal.User")
                        .WithMany("Grades")
                        .HasForeignKey("UserID")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            // None of Video's three relationships declares a delete behaviour. Deleting the class,
            // exam or unit a video points at is not cascaded to the video.
            modelBuilder.Entity("Com.QUAVAREL.QUARONIA.Modal.Video", b =>
                {
                    b.HasOne("Com.QUAVAREL.QUARONIA.Modal.CurriculumClass")
                        .WithMany("Videos")
                        .HasForeignKey("CurriculumClassId");

                    b.HasOne("Com.QUAVAREL.QUARONIA.Modal.Exam", "Quiz")
                        .WithMany()
                        .HasForeignKey("QuizId");

                    b.HasOne("Com.QUAVAREL.QUARONIA.Modal.Unit")
                        .WithMany("Videos")
                        .HasForeignKey("UnitId");
                });

            // Both sides cascade. Deleting either the video or the vocabulary entry deletes the
            // link rows that name it.
            modelBuilder.Entity("Com.QUAVAREL.QUARONIA.Modal.VocabularyVideo", b =>
                {
                    b.HasOne("Com.QUAVAREL.QUARONIA.Modal.Video", "Video")
                        .WithMany("VocabularyVideos")
                        .HasForeignKey("VideoId")
                        .OnDelete(DeleteBehavior.Cascade);

                    b.HasOne("Com.QUAVAREL.QUARONIA.Modal.Vocabulary", "Vocabulary")
                        .WithMany("VocabularyVideos")
                        .HasForeignKey("VocabularyId")
                        .OnDelete(DeleteBehavior.Cascade);
                });
        }
    }
}
