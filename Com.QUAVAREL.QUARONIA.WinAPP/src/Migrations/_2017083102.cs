/*
 * Builds the app's database schema as a single Entity Framework Core migration. Up creates every
 * table with its keys, foreign keys and foreign-key indexes. Down removes the same tables again.
 * BuildTargetModel describes, in model-builder form, the entities, properties and relationships
 * this schema corresponds to. Up creates each referenced table before any table that points at it,
 * and Down drops them in the reverse direction. The table names, key columns and delete rules in
 * Up are meant to line up with the ToTable, HasKey and OnDelete settings in BuildTargetModel, so a
 * change on one side needs the matching change on the other.
 */
using System;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Migrations;
using Com.QUAVAREL.QUARONIA.WinAPP.Models;

namespace Com.QUAVAREL.QUARONIA.WinAPP.Migrations
{
    public partial class _2017083102 : Migration
    {
        /// <summary>
        /// Creates the twenty tables that Down drops, as the target model below describes them.
        /// Parents are created before the tables that hold a foreign key to them, and the indexes on
        /// the foreign key columns come last. Members and User take their key and student link from
        /// the helpers beside this class.
        /// </summary>
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Captions, MeetingType, NoteExams, Office and Vocabularys reference no other table,
            // so they can be created first, in any order among themselves. Every later table
            // depends on at least one of these or on a table created after them. Captions stores
            // the Script entity, and its key column is spelled ID in capitals, matching the
            // model's property name. Its two text columns are nullable because the model does not
            // mark them required.
            migrationBuilder.CreateTable(
                name: "Captions",
                columns: table => new
                {
                    ID = table.Column<Guid>(nullable: false),
                    CaptionText = table.Column<string>(nullable: true),
                    EndTime = table.Column<TimeSpan>(nullable: false),
                    LocalFileName = table.Column<string>(nullable: true),
                    Order = table.Column<int>(nullable: false),
                    StartTime = table.Column<TimeSpan>(nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_Captions", x => x.ID);
                });

            // MeetingType holds only a key and two optional text columns. Meetings refers to it
            // through a nullable TypeId, so a meeting may exist without any type at all.
            migrationBuilder.CreateTable(
                name: "MeetingType",
                columns: table => new
                {
                    Id = table.Column<Guid>(nullable: false),
                    Color = table.Column<string>(nullable: true),
                    TypeName = table.Column<string>(nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_MeetingType", x => x.Id);
                });

            // NoteExams holds the Exam entity and is the principal for four relationships.
            // Question.ExamId cascades, while Levels.MasteryExamId, Unit.UnitTestId and
            // NoteVideos.QuizId restrict. As a result, an exam that is still used as a mastery
            // exam, unit test or quiz cannot be deleted at the database level until those
            // references are cleared or their rows removed.
            migrationBuilder.CreateTable(
                name: "NoteExams",
                columns: table => new
                {
                    Id = table.Column<Guid>(nullable: false),
                    CoverImageURL = table.Column<string>(nullable: true),
                    Description = table.Column<string>(nullable: true),
                    LastModifiedDate = table.Column<DateTime>(nullable: false),
                    Name = table.Column<string>(nullable: false),
                    No = table.Column<string>(nullable: false),
                    Stat = table.Column<int>(nullable: false),
                    Type = table.Column<int>(nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_NoteExams", x => x.Id);
                });

            // Office is referenced by Students.OfficeId and Meetings.HostedOfficeId, both with
            // Restrict. An office row therefore can only be deleted once no student and no meeting
            // still holds its id.
            migrationBuilder.CreateTable(
                name: "Office",
                columns: table => new
                {
                    Id = table.Column<Guid>(nullable: false),
                    LocationName = table.Column<string>(nullable: false),
                    Stats = table.Column<int>(nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_Office", x => x.Id);
                });

            // Vocabularys is linked to videos only through the VocabularyVideos join table, which
            // is created last. No and Value are its only required text columns, and every other
            // text column accepts null.
            migrationBuilder.CreateTable(
                name: "Vocabularys",
                columns: table => new
                {
                    Id = table.Column<Guid>(nullable: false),
                    ChineseDescription = table.Column<string>(nullable: true),
                    Description = table.Column<string>(nullable: true),
                    LastModifiedDate = table.Column<DateTime>(nullable: false),
                    No = table.Column<string>(nullable: false),
                    SampleSentence = table.Column<string>(nullable: true),
                    SnetenceFileName = table.Column<string>(nullable: true),
                    SupportFileName = table.Column<string>(nullable: true),
                    Type = table.Column<int>(nullable: false),
                    Value = table.Column<string>(nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_Vocabularys", x => x.Id);
                });

            // Question is created after NoteExams because ExamId is a required foreign key into
            // it. Its SR_IA time columns are the only nullable TimeSpan columns among the tables
            // created here.
            migrationBuilder.CreateTable(
                name: "Question",
                columns: table => new
                {
                    Id = table.Column<Guid>(nullable: false),
                    ExamId = table.Column<Guid>(nullable: false),
                    QLevel = table.Column<int>(nullable: false),
                    QuestionImage = table.Column<string>(nullable: true),
                    QuestionNo = table.Column<string>(nullable: false),
                    QuestionSupportFile = table.Column<string>(nullable: true),
                    QuestionText = table.Column<string>(nullable: true),
                    SR_IA_EndTime = table.Column<TimeSpan>(nullable: true),
                    SR_IA_PauseTime = table.Column<TimeSpan>(nullable: true),
                    SR_IA_StartTime = table.Column<TimeSpan>(nullable: true),
                    Sort = table.Column<int>(nullable: false),
                    Type = table.Column<int>(nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_Question", x => x.Id);
                    // Cascade here, combined with FK_Answer_Question_QuestionId, makes a single
                    // exam delete remove a whole subtree. For example, an exam with 10 questions
                    // of 4 answers each removes 1 + 10 + 40 = 51 rows. The Restrict links from
                    // Levels, Unit and NoteVideos can still stop that delete.
                    table.ForeignKey(
                        name: "FK_Question_NoteExams_ExamId",
                        column: x => x.ExamId,
                        principalTable: "NoteExams",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // Meetings must follow MeetingType and Office, since its two optional foreign keys
            // point at them. Duration is an int column, while NoteVideos.Duration is a double.
            migrationBuilder.CreateTable(
                name: "Meetings",
                columns: table => new
                {
                    Id = table.Column<Guid>(nullable: false),
                    CanBeCancel = table.Column<bool>(nullable: false),
                    Color = table.Column<string>(nullable: true),
                    Duration = table.Column<int>(nullable: false),
                    EndSchedule = table.Column<DateTime>(nullable: false),
                    HostedOfficeId = table.Column<Guid>(nullable: true),
                    LastModifiedDate = table.Column<DateTime>(nullable: false),
                    Seat = table.Column<int>(nullable: false),
                    StartSchedule = table.Column<DateTime>(nullable: false),
                    StartTime = table.Column<DateTime>(nullable: false),
                    TeacherName = table.Column<string>(nullable: true),
                    Title = table.Column<string>(nullable: true),
                    TypeId = table.Column<Guid>(nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_Meetings", x => x.Id);
                    // Restrict means the database rejects deleting a MeetingType row while any
                    // meeting still uses it. A null TypeId is allowed and is not checked against
                    // anything.
                    table.ForeignKey(
                        name: "FK_Meetings_MeetingType_TypeId",
                        column: x => x.TypeId,
                        principalTable: "MeetingType",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Restrict);
                    // HostedOfficeId follows the same rule against Office. Together with
                    // FK_Students_Office_OfficeId, this means an office can be deleted only after
                    // every meeting and every student pointing at it has been removed or given
                    // another office or a null id.
                    table.ForeignKey(
                        name: "FK_Meetings_Office_HostedOfficeId",
                        column: x => x.HostedOfficeId,
                        principalTable: "Office",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Restrict);
                });

            // Students must exist before CurriculumClass, MeetingStudents, Members and User are
            // created. Among its text columns only Name is required. No, Email, MobileNo and PID
            // accept null and carry no unique index, so duplicates among them are not rejected by
            // the schema.
            migrationBuilder.CreateTable(
                name: "Students",
                columns: table => new
                {
                    Id = table.Column<Guid>(nullable: false),
                    Email = table.Column<string>(nullable: true),
                    LastModifiedDate = table.Column<DateTime>(nullable: false),
                    MobileNo = table.Column<string>(nullable: true),
                    Name = table.Column<string>(nullable: false),
                    No = table.Column<string>(nullable: true),
                    OfficeId = table.Column<Guid>(nullable: true),
                    PID = table.Column<string>(nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_Students", x => x.Id);
                    // Restrict means an office that still has students cannot be deleted by the
                    // database. A student whose OfficeId is null belongs to no office and is not
                    // checked.
                    table.ForeignKey(
                        name: "FK_Students_Office_OfficeId",
                        column: x => x.OfficeId,
                        principalTable: "Office",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Restrict);
                });

            // Answer is created after Question because QuestionId is required and points at it.
            // AnswerText is the only required text column, and the audio and image columns are
            // optional.
            migrationBuilder.CreateTable(
                name: "Answer",
                columns: table => new
                {
                    Id = table.Column<Guid>(nullable: false),
                    AnswerAudio = table.Column<string>(nullable: true),
                    AnswerImage = table.Column<string>(nullable: true),
                    AnswerOrder = table.Column<int>(nullable: true),
                    AnswerText = table.Column<string>(nullable: false),
                    IsAnswer = table.Column<bool>(nullable: false),
                    QuestionId = table.Column<Guid>(nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_Answer", x => x.Id);
                    table.ForeignKey(
                        name: "FK_Answer_Question_QuestionId",
                        column: x => x.QuestionId,
                        principalTable: "Question",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // CurriculumClass has the same descriptive columns as NoteExams, plus an optional
            // StudentId. It has to follow Students because of that foreign key.
            migrationBuilder.CreateTable(
                name: "CurriculumClass",
                columns: table => new
                {
                    Id = table.Column<Guid>(nullable: false),
                    CoverImageURL = table.Column<string>(nullable: true),
                    Description = table.Column<string>(nullable: true),
                    LastModifiedDate = table.Column<DateTime>(nullable: false),
                    Name = table.Column<string>(nullable: false),
                    No = table.Column<string>(nullable: false),
                    Stat = table.Column<int>(nullable: false),
                    StudentId = table.Column<Guid>(nullable: true),
                    Type = table.Column<int>(nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_CurriculumClass", x => x.Id);
                    // Restrict means that a student who is still linked from any class cannot be
                    // deleted at the database level. A class with a null StudentId is not
                    // affected.
                    table.ForeignKey(
                        name: "FK_CurriculumClass_Students_StudentId",
                        column: x => x.StudentId,
                        principalTable: "Students",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Restrict);
                });

            // MeetingStudents comes after both Meetings and Students. Its only columns are the two
            // ids that form the key, so a booking row carries no further data.
            migrationBuilder.CreateTable(
                name: "MeetingStudents",
                columns: table => new
                {
                    StundentId = table.Column<Guid>(nullable: false),
                    MeetingId = table.Column<Guid>(nullable: false)
                },
                constraints: table =>
                {
                    // The key lists StundentId first, so the key's own index can serve lookups by
                    // student. That is why Up later adds a separate index only for MeetingId.
                    table.PrimaryKey("PK_MeetingStudents", x => new { x.StundentId, x.MeetingId });
                    table.ForeignKey(
                        name: "FK_MeetingStudents_Meetings_MeetingId",
                        column: x => x.MeetingId,
                        principalTable: "Meetings",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                    table.ForeignKey(
                        name: "FK_MeetingStudents_Students_StundentId",
                        column: x => x.StundentId,
                        principalTable: "Students",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // Members is created after Students because its StudentId is related to Student in the
            // model. Any key and student constraint the table gets come from
            // ConfigureMembersTable, which receives the table builder together with selectors for
            // Id and StudentId. LearningRecords and Thread, which point at Members, are created
            // afterwards.
            migrationBuilder.CreateTable(
                name: "Members",
                columns: table => new
                {
                    Id = table.Column<Guid>(nullable: false),
                    CreateTime = table.Column<DateTime>(nullable: false),
                    Email = table.Column<string>(nullable: false),
                    FirstName = table.Column<string>(nullable: false),
                    IsMessageOpen = table.Column<bool>(nullable: false),
                    LastName = table.Column<string>(nullable: false),
                    MemberType = table.Column<int>(nullable: false),
                    Password = table.Column<string>(nullable: false),
                    StudentId = table.Column<Guid>(nullable: true),
                    TEL = table.Column<string>(nullable: true),
                    Token = table.Column<string>(nullable: true)
                },
                constraints: table => ConfigureMembersTable(table, x => x.Id, x => x.StudentId));

            // User is set up the same way through ConfigureUserTable. Unlike Members, all of its
            // text columns are nullable, so a row may exist with no user name or password.
            migrationBuilder.CreateTable(
                name: "User",
                columns: table => new
                {
                    Id = table.Column<Guid>(nullable: false),
                    Password = table.Column<string>(nullable: true),
                    StudentId = table.Column<Guid>(nullable: true),
                    UserName = table.Column<string>(nullable: true)
                },
                constraints: table => ConfigureUserTable(table, x => x.Id, x => x.StudentId));

            // Levels must follow both CurriculumClass and NoteExams. CurriculumClassId is
            // required, so every level belongs to exactly one class, while its mastery exam is
            // optional.
            migrationBuilder.CreateTable(
                name: "Levels",
                columns: table => new
                {
                    Id = table.Column<Guid>(nullable: false),
                    CoverImageURL = table.Column<string>(nullable: true),
                    CurriculumClassId = table.Column<Guid>(nullable: false),
                    Description = table.Column<string>(nullable: true),
                    LastModifiedDate = table.Column<DateTime>(nullable: false),
                    MasteryExamId = table.Column<Guid>(nullable: true),
                    Name = table.Column<string>(nullable: false),
                    No = table.Column<string>(nullable: false),
                    Sort = table.Column<int>(nullable: false),
                    Stat = table.Column<int>(nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_Levels", x => x.Id);
                    // This link cascades, but a class delete can still fail. NoteVideos restricts
                    // on both CurriculumClassId and UnitId, so any video that points at the class,
                    // or at a unit the cascade would remove, makes the database reject the whole
                    // delete.
                    table.ForeignKey(
                        name: "FK_Levels_CurriculumClass_CurriculumClassId",
                        column: x => x.CurriculumClassId,
                        principalTable: "CurriculumClass",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                    // Restrict keeps an exam from being deleted while a level still uses it as its
                    // mastery exam. A level with a null MasteryExamId is not affected.
                    table.ForeignKey(
                        name: "FK_Levels_NoteExams_MasteryExamId",
                        column: x => x.MasteryExamId,
                        principalTable: "NoteExams",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Restrict);
                });

            // LearningRecords can be created once Members exists, since MemberId is its only
            // constrained column. MemberId is nullable while UserID is required, so every record
            // carries a user id but may have no member.
            migrationBuilder.CreateTable(
                name: "LearningRecords",
                columns: table => new
                {
                    ID = table.Column<Guid>(nullable: false),
                    FinishPracticeDateTime = table.Column<DateTime>(nullable: false),
                    LevelID = table.Column<Guid>(nullable: false),
                    MemberId = table.Column<Guid>(nullable: true),
                    Type = table.Column<int>(nullable: false),
                    UnitID = table.Column<Guid>(nullable: false),
                    UserID = table.Column<Guid>(nullable: false),
                    VideoID = table.Column<Guid>(nullable: false),
                    VideoLength = table.Column<int>(nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_LearningRecords", x => x.ID);
                    // Restrict means a member with learning records cannot be deleted by the
                    // database, while that member's threads would cascade. Both kinds of child
                    // have to be dealt with before a member delete can succeed.
                    table.ForeignKey(
                        name: "FK_LearningRecords_Members_MemberId",
                        column: x => x.MemberId,
                        principalTable: "Members",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Restrict);
                });

            // UserGrades needs User first. Grade and Level are plain ints with no check
            // constraint, so any integer value, including a negative one, is accepted.
            migrationBuilder.CreateTable(
                name: "UserGrades",
                columns: table => new
                {
                    ID = table.Column<Guid>(nullable: false),
                    Grade = table.Column<int>(nullable: false),
                    Level = table.Column<int>(nullable: false),
                    UserID = table.Column<Guid>(nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_UserGrades", x => x.ID);
                    table.ForeignKey(
                        name: "FK_UserGrades_User_UserID",
                        column: x => x.UserID,
                        principalTable: "User",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // Unit follows Levels and NoteExams. LevelId is required, so a unit cannot exist
            // without its level. UnitTestId is optional, and a null value means the unit has no
            // test.
            migrationBuilder.CreateTable(
                name: "Unit",
                columns: table => new
                {
                    Id = table.Column<Guid>(nullable: false),
                    CoverImageURL = table.Column<string>(nullable: true),
                    Description = table.Column<string>(nullable: true),
                    LastModifiedDate = table.Column<DateTime>(nullable: false),
                    LevelId = table.Column<Guid>(nullable: false),
                    Name = table.Column<string>(nullable: false),
                    No = table.Column<string>(nullable: false),
                    Sort = table.Column<int>(nullable: false),
                    Stat = table.Column<int>(nullable: false),
                    UnitTestId = table.Column<Guid>(nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_Unit", x => x.Id);
                    table.ForeignKey(
                        name: "FK_Unit_Levels_LevelId",
                        column: x => x.LevelId,
                        principalTable: "Levels",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                    table.ForeignKey(
                        name: "FK_Unit_NoteExams_UnitTestId",
                        column: x => x.UnitTestId,
                        principalTable: "NoteExams",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Restrict);
                });

            // NoteVideos holds the Video entity and is created after CurriculumClass, NoteExams
            // and Unit, all of which it references. All three foreign-key columns are nullable, so
            // a video row can be inserted with none of them set.
            migrationBuilder.CreateTable(
                name: "NoteVideos",
                columns: table => new
                {
                    Id = table.Column<Guid>(nullable: false),
                    ClassName = table.Column<string>(nullable: true),
                    CoverImageURL = table.Column<string>(nullable: true),
                    CurriculumClassId = table.Column<Guid>(nullable: true),
                    Description = table.Column<string>(nullable: true),
                    Duration = table.Column<double>(nullable: false),
                    LastModifiedDate = table.Column<DateTime>(nullable: false),
                    Name = table.Column<string>(nullable: false),
                    No = table.Column<string>(nullable: false),
                    QuizId = table.Column<Guid>(nullable: true),
                    ScriptFileName = table.Column<string>(nullable: true),
                    Sort = table.Column<int>(nullable: false),
                    Stat = table.Column<int>(nullable: false),
                    SupportFileName = table.Column<string>(nullable: true),
                    UnitId = table.Column<Guid>(nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_NoteVideos", x => x.Id);
                    table.ForeignKey(
                        name: "FK_NoteVideos_CurriculumClass_CurriculumClassId",
                        column: x => x.CurriculumClassId,
                        principalTable: "CurriculumClass",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Restrict);
                    table.ForeignKey(
                        name: "FK_NoteVideos_NoteExams_QuizId",
                        column: x => x.QuizId,
                        principalTable: "NoteExams",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Restrict);
                    // Restrict on UnitId means a unit that still has videos cannot be deleted.
                    // That holds for a direct delete and for one that arrives by cascade from its
                    // level or class.
                    table.ForeignKey(
                        name: "FK_NoteVideos_Unit_UnitId",
                        column: x => x.UnitId,
                        principalTable: "Unit",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Restrict);
                });

            // Thread is created after Members and NoteVideos. MemberId and Message are required,
            // while VideoId may be null for a thread that is not tied to a video.
            migrationBuilder.CreateTable(
                name: "Thread",
                columns: table => new
                {
                    Id = table.Column<Guid>(nullable: false),
                    MemberId = table.Column<Guid>(nullable: false),
                    Message = table.Column<string>(nullable: false),
                    SendTime = table.Column<DateTime>(nullable: false),
                    VideoId = table.Column<Guid>(nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_Thread", x => x.Id);
                    table.ForeignKey(
                        name: "FK_Thread_Members_MemberId",
                        column: x => x.MemberId,
                        principalTable: "Members",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                    // Restrict means a video that still has threads cannot be deleted by the
                    // database, even though deleting the thread's member would remove those
                    // threads by cascade.
                    table.ForeignKey(
                        name: "FK_Thread_NoteVideos_VideoId",
                        column: x => x.VideoId,
                        principalTable: "NoteVideos",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Restrict);
                });

            // VocabularyVideos is created last because it joins NoteVideos and Vocabularys, and
            // both of them must already exist.
            migrationBuilder.CreateTable(
                name: "VocabularyVideos",
                columns: table => new
                {
                    VideoId = table.Column<Guid>(nullable: false),
                    VocabularyId = table.Column<Guid>(nullable: false)
                },
                constraints: table =>
                {
                    // With VideoId as the leading key column, lookups by video use the key itself.
                    // For that reason only VocabularyId gets a separate index below.
                    table.PrimaryKey("PK_VocabularyVideos", x => new { x.VideoId, x.VocabularyId });
                    table.ForeignKey(
                        name: "FK_VocabularyVideos_NoteVideos_VideoId",
                        column: x => x.VideoId,
                        principalTable: "NoteVideos",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                    table.ForeignKey(
                        name: "FK_VocabularyVideos_Vocabularys_VocabularyId",
                        column: x => x.VocabularyId,
                        principalTable: "Vocabularys",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // Each index below covers one foreign-key column. Rows that refer to a given parent
            // can then be found without a full scan, both for joins and when a parent delete is
            // checked or cascaded. They come after all tables, so every indexed table already
            // exists.
            migrationBuilder.CreateIndex(
                name: "IX_Answer_QuestionId",
                table: "Answer",
                column: "QuestionId");

            migrationBuilder.CreateIndex(
                name: "IX_CurriculumClass_StudentId",
                table: "CurriculumClass",
                column: "StudentId");

            migrationBuilder.CreateIndex(
                name: "IX_LearningRecords_MemberId",
                table: "LearningRecords",
                column: "MemberId");

            migrationBuilder.CreateIndex(
                name: "IX_Levels_CurriculumClassId",
                table: "Levels",
                column: "CurriculumClassId");

            migrationBuilder.CreateIndex(
                name: "IX_Levels_MasteryExamId",
                table: "Levels",
                column: "MasteryExamId");

            migrationBuilder.CreateIndex(
                name: "IX_Meetings_HostedOfficeId",
                table: "Meetings",
                column: "HostedOfficeId");

            migrationBuilder.CreateIndex(
                name: "IX_Meetings_TypeId",
                table: "Meetings",
                column: "TypeId");

            // MeetingStudents gets an index only on MeetingId. StundentId is the leading column of
            // the composite key and is already served by it.
            migrationBuilder.CreateIndex(
                name: "IX_MeetingStudents_MeetingId",
                table: "MeetingStudents",
                column: "MeetingId");

            // IX_Members_StudentId and IX_User_StudentId are created here in Up itself, not inside
            // ConfigureMembersTable or ConfigureUserTable.
            migrationBuilder.CreateIndex(
                name: "IX_Members_StudentId",
                table: "Members",
                column: "StudentId");

            migrationBuilder.CreateIndex(
                name: "IX_NoteVideos_CurriculumClassId",
                table: "NoteVideos",
                column: "CurriculumClassId");

            migrationBuilder.CreateIndex(
                name: "IX_NoteVideos_QuizId",
                table: "NoteVideos",
                column: "QuizId");

            migrationBuilder.CreateIndex(
                name: "IX_NoteVideos_UnitId",
                table: "NoteVideos",
                column: "UnitId");

            migrationBuilder.CreateIndex(
                name: "IX_Question_ExamId",
                table: "Question",
                column: "ExamId");

            migrationBuilder.CreateIndex(
                name: "IX_Students_OfficeId",
                table: "Students",
                column: "OfficeId");

            migrationBuilder.CreateIndex(
                name: "IX_Thread_MemberId",
                table: "Thread",
                column: "MemberId");

            migrationBuilder.CreateIndex(
                name: "IX_Thread_VideoId",
                table: "Thread",
                column: "VideoId");

            migrationBuilder.CreateIndex(
                name: "IX_Unit_LevelId",
                table: "Unit",
                column: "LevelId");

            migrationBuilder.CreateIndex(
                name: "IX_Unit_UnitTestId",
                table: "Unit",
                column: "UnitTestId");

            migrationBuilder.CreateIndex(
                name: "IX_User_StudentId",
                table: "User",
                column: "StudentId");

            migrationBuilder.CreateIndex(
                name: "IX_UserGrades_UserID",
                table: "UserGrades",
                column: "UserID");

            // VocabularyId needs its own index because it is the second key column. VideoId, the
            // first key column, is already covered by the key.
            migrationBuilder.CreateIndex(
                name: "IX_VocabularyVideos_VocabularyId",
                table: "VocabularyVideos",
                column: "VocabularyId");
        }

        /// <summary>
        /// Tables are dropped children first, so that no table is removed while another table still
        /// holds a foreign key to it. For example, Answer goes before Question, MeetingStudents
        /// before Meetings and Students, and VocabularyVideos before NoteVideos and Vocabularys.
        /// Moving a drop earlier than the tables that reference it can make the rollback fail on a
        /// foreign key.
        /// </summary>
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Answer, LearningRecords, MeetingStudents, Thread, UserGrades and VocabularyVideos
            // are not referenced by any table, so they can be dropped first. Captions has no
            // foreign keys in either direction, so its position does not matter.
            migrationBuilder.DropTable(
                name: "Answer");

            migrationBuilder.DropTable(
                name: "LearningRecords");

            migrationBuilder.DropTable(
                name: "MeetingStudents");

            migrationBuilder.DropTable(
                name: "Thread");

            migrationBuilder.DropTable(
                name: "UserGrades");

            migrationBuilder.DropTable(
                name: "VocabularyVideos");

            migrationBuilder.DropTable(
                name: "Captions");

            // Question can only go after Answer, whose QuestionId references it. NoteExams, the
            // Exam table, stays until Levels, Unit and NoteVideos are gone, because each of them
            // holds an exam reference.
            migrationBuilder.DropTable(
                name: "Question");

            // Meetings waits for MeetingStudents, which references it. MeetingType and Office must
            // outlive Meetings because Meetings references both of them.
            migrationBuilder.DropTable(
                name: "Meetings");

            // Members can only go after LearningRecords and Thread, which both reference it.
            migrationBuilder.DropTable(
                name: "Members");

            // User follows UserGrades, the only table that references it.
            migrationBuilder.DropTable(
                name: "User");

            // NoteVideos is the Video table. Thread and VocabularyVideos both reference it, so
            // both are dropped above.
            migrationBuilder.DropTable(
                name: "NoteVideos");

            // Vocabularys is free to drop once VocabularyVideos is gone.
            migrationBuilder.DropTable(
                name: "Vocabularys");

            // MeetingType only has to wait for Meetings.
            migrationBuilder.DropTable(
                name: "MeetingType");

            // Unit is dropped after NoteVideos, which references it through UnitId, and before
            // Levels, which it references.
            migrationBuilder.DropTable(
                name: "Unit");

            // Levels goes after Unit, which points at it, and before CurriculumClass and
            // NoteExams, which it points at.
            migrationBuilder.DropTable(
                name: "Levels");

            // CurriculumClass must outlive Levels and NoteVideos, which both reference it. It
            // references Students, so it is dropped before Students.
            migrationBuilder.DropTable(
                name: "CurriculumClass");

            migrationBuilder.DropTable(
                name: "NoteExams");

            // Students is referenced by CurriculumClass, MeetingStudents, Members and User, so all
            // of those are dropped first.
            migrationBuilder.DropTable(
                name: "Students");

            // Office comes last because both Students and Meetings reference it.
            migrationBuilder.DropTable(
                name: "Office");
        }
        /// <summary>
        /// This is the model snapshot as it stands after this migration. EF Core compares the next
        /// model against it to work out the next migration, so editing it here changes what later
        /// migrations generate, not the database. Entity names are full CLR type names and must
        /// match the model classes exactly.
        /// </summary>
        protected override void BuildTargetModel(ModelBuilder modelBuilder)
        {
            // The annotation records which EF Core product version built this model. It does not
            // change any table or column.
            modelBuilder
                .HasAnnotation("ProductVersion", "1.1.2");

            // Answer belongs to one Question through a required QuestionId; see the relationship
            // below.
            modelBuilder.Entity("Com.QUAVAREL.YSE.Modal.Answer", b =>
                {
                    // Every key marked ValueGeneratedOnAdd is a Guid. EF Core fills it in on
                    // insert when the property still holds the default empty value.
                    b.Property<Guid>("Id")
                        .ValueGeneratedOnAdd();

                    b.Property<string>("AnswerAudio");

                    b.Property<string>("AnswerImage");

                    b.Property<int?>("AnswerOrder");

                    // SQLite does not enforce declared text lengths. These limits hold only where
                    // the model is applied, so an over-long value can still be stored if nothing
                    // in the model checks it.
                    b.Property<string>("AnswerText")
                        .IsRequired()
                        .HasMaxLength(100);

                    b.Property<bool>("IsAnswer");

                    b.Property<Guid>("QuestionId");

                    b.HasKey("Id");

                    b.HasIndex("QuestionId");

                    b.ToTable("Answer");
                });

            // The limits declared here are 2000 for the cover URL, 4000 for the description and
            // 100 for the name and number. Exam, Level, Unit and Video declare the same limits on
            // the same properties.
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

                    b.Property<string>("No")
                        .IsRequired()
                        .HasMaxLength(100);

                    b.Property<int>("Stat");

                    // The student link is optional. A class with no student is allowed.
                    b.Property<Guid?>("StudentId");

                    b.Property<int>("Type");

                    b.HasKey("Id");

                    b.HasIndex("StudentId");

                    b.ToTable("CurriculumClass");
                });

            // Exam is stored in the table NoteExams, not in a table named after the entity.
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

                    b.ToTable("NoteExams");
                });

            // Of LevelID, UnitID, UserID and VideoID, none has a relationship declared, so the
            // database does not check that any of them points at an existing row. Only MemberId is
            // a foreign key.
            modelBuilder.Entity("Com.QUAVAREL.YSE.Modal.LearningRecord", b =>
                {
                    // The key property is ID in capitals, matching the ID column of
                    // LearningRecords. UserGrade and Script use the same spelling for their keys.
                    b.Property<Guid>("ID")
                        .ValueGeneratedOnAdd();

                    b.Property<DateTime>("FinishPracticeDateTime");

                    b.Property<Guid>("LevelID");

                    b.Property<Guid?>("MemberId");

                    b.Property<int>("Type");

                    b.Property<Guid>("UnitID");

                    b.Property<Guid>("UserID");

                    b.Property<Guid>("VideoID");

                    // VideoLength is an int here, while Video.Duration is a double. Values moved
                    // between the two lose their fraction.
                    b.Property<int>("VideoLength");

                    b.HasKey("ID");

                    b.HasIndex("MemberId");

                    b.ToTable("LearningRecords");
                });

            modelBuilder.Entity("Com.QUAVAREL.YSE.Modal.Level", b =>
                {
                    b.Property<Guid>("Id")
                        .ValueGeneratedOnAdd();

                    b.Property<string>("CoverImageURL")
                        .HasMaxLength(2000);

                    // CurriculumClassId is a non-nullable Guid, which makes the relationship to
                    // CurriculumClass required. A level cannot be saved without a class id.
                    b.Property<Guid>("CurriculumClassId");

                    b.Property<string>("Description")
                        .HasMaxLength(4000);

                    b.Property<DateTime>("LastModifiedDate");

                    // MasteryExamId points into NoteExams and is optional. Exam has no collection
                    // back to Level.
                    b.Property<Guid?>("MasteryExamId");

                    b.Property<string>("Name")
                        .IsRequired()
                        .HasMaxLength(100);

                    b.Property<string>("No")
                        .IsRequired()
                        .HasMaxLength(100);

                    // Sort is a plain int with no unique index. Two levels in the same class can
                    // share a position, and the same holds for Sort on Unit, Video and Question.
                    b.Property<int>("Sort");

                    b.Property<int>("Stat");

                    b.HasKey("Id");

                    b.HasIndex("CurriculumClassId");

                    b.HasIndex("MasteryExamId");

                    b.ToTable("Levels");
                });

            // Meeting keeps StartSchedule, EndSchedule and StartTime as separate DateTimes beside
            // an int Duration. Nothing in the model checks that these values agree with one
            // another.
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

                    // TeacherName is optional but capped at 100 characters. Title and Color have
                    // no declared limit.
                    b.Property<string>("TeacherName")
                        .HasMaxLength(100);

                    b.Property<string>("Title");

                    b.Property<Guid?>("TypeId");

                    b.HasKey("Id");

                    b.HasIndex("HostedOfficeId");

                    b.HasIndex("TypeId");

                    b.ToTable("Meetings");
                });

            // This is the booking join between students and meetings, and it has no key of its
            // own.
            modelBuilder.Entity("Com.QUAVAREL.YSE.Modal.MeetingStudent", b =>
                {
                    // The column is named StundentId. The Student relationship below uses this
                    // exact name, so the two must change together.
                    b.Property<Guid>("StundentId");

                    b.Property<Guid>("MeetingId");

                    // Because of the composite key, a student can hold at most one booking per
                    // meeting, and a duplicate pair is rejected. Neither part is generated, so
                    // both must be set before insert.
                    b.HasKey("StundentId", "MeetingId");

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

            // Member requires Email, FirstName, LastName and Password, which matches the four
            // non-nullable text columns created for Members in Up.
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

                    // MemberType and IsMessageOpen are non-nullable. A member saved without
                    // setting them stores 0 and false, the CLR defaults.
                    b.Property<int>("MemberType");

                    // Password is limited to 10 characters in this model.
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

            // Office has two inverse collections, Students and Meetings. The relationships
            // declared further down bind them to Student.OfficeId and Meeting.HostedOfficeId.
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

            // ExamId is a non-nullable Guid, so every question belongs to exactly one exam.
            // Exam.Questions is the inverse collection declared in the relationship section.
            modelBuilder.Entity("Com.QUAVAREL.YSE.Modal.Question", b =>
                {
                    b.Property<Guid>("Id")
                        .ValueGeneratedOnAdd();

                    b.Property<Guid>("ExamId");

                    b.Property<int>("QLevel");

                    b.Property<string>("QuestionImage");

                    // QuestionNo is required, but unlike most No columns it has no length limit.
                    b.Property<string>("QuestionNo")
                        .IsRequired();

                    b.Property<string>("QuestionSupportFile");

                    b.Property<string>("QuestionText");

                    // The three SR_IA times are nullable TimeSpans, so a question may leave any of
                    // them unset.
                    b.Property<TimeSpan?>("SR_IA_EndTime");

                    b.Property<TimeSpan?>("SR_IA_PauseTime");

                    b.Property<TimeSpan?>("SR_IA_StartTime");

                    b.Property<int>("Sort");

                    b.Property<int>("Type");

                    b.HasKey("Id");

                    b.HasIndex("ExamId");

                    b.ToTable("Question");
                });

            // Student's Name is limited to 50 characters, which is half the 100 used for Member's
            // first and last names.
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

                    // Student.No is neither required nor length-limited, unlike the No property on
                    // Exam, Level, Unit, Video, CurriculumClass and Vocabulary.
                    b.Property<string>("No");

                    b.Property<Guid?>("OfficeId");

                    b.Property<string>("PID");

                    b.HasKey("Id");

                    b.HasIndex("OfficeId");

                    b.ToTable("Students");
                });

            modelBuilder.Entity("Com.QUAVAREL.YSE.Modal.Thread", b =>
                {
                    b.Property<Guid>("Id")
                        .ValueGeneratedOnAdd();

                    b.Property<Guid>("MemberId");

                    // A thread message must be present and is limited to 100 characters in the
                    // model.
                    b.Property<string>("Message")
                        .IsRequired()
                        .HasMaxLength(100);

                    b.Property<DateTime>("SendTime");

                    // A thread must belong to a member, but its video is optional.
                    b.Property<Guid?>("VideoId");

                    b.HasKey("Id");

                    b.HasIndex("MemberId");

                    b.HasIndex("VideoId");

                    b.ToTable("Thread");
                });

            // Unit sits between Level and Video. Its own LevelId is required, while a video's
            // UnitId is optional.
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

                    // UnitTestId points into NoteExams, the same table used for mastery exams and
                    // quizzes.
                    b.Property<Guid?>("UnitTestId");

                    b.HasKey("Id");

                    b.HasIndex("LevelId");

                    b.HasIndex("UnitTestId");

                    b.ToTable("Unit");
                });

            // User declares no required property and no length limit, in contrast to Member.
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

            // UserID is a non-nullable Guid, so every grade must belong to a user. User.Grades is
            // the inverse collection.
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

            // Video is stored in NoteVideos. It may hang off a CurriculumClass, a Unit, both or
            // neither, since both links are nullable.
            modelBuilder.Entity("Com.QUAVAREL.YSE.Modal.Video", b =>
                {
                    b.Property<Guid>("Id")
                        .ValueGeneratedOnAdd();

                    // ClassName is free text stored beside the optional CurriculumClassId link.
                    // Nothing in the model keeps the two in agreement.
                    b.Property<string>("ClassName");

                    b.Property<string>("CoverImageURL")
                        .HasMaxLength(2000);

                    b.Property<Guid?>("CurriculumClassId");

                    b.Property<string>("Description")
                        .HasMaxLength(4000);

                    // Duration is a double, so fractional values are kept here. Meeting.Duration
                    // and LearningRecord.VideoLength are ints.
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

            // Vocabulary requires No and Value. The two file name properties are capped at 255
            // characters, and the three free-text properties at 4000.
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

                    // The stored column name is SnetenceFileName, and the entity property must use
                    // the same spelling.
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

            // This joins videos and vocabulary. The composite key allows each word at most once
            // per video, and both ids must be supplied.
            modelBuilder.Entity("Com.QUAVAREL.YSE.Modal.VocabularyVideo", b =>
                {
                    b.Property<Guid>("VideoId");

                    b.Property<Guid>("VocabularyId");

                    b.HasKey("VideoId", "VocabularyId");

                    b.HasIndex("VocabularyId");

                    b.ToTable("VocabularyVideos");
                });

            // Script comes from the app's own Models namespace rather than Modal, and it is stored
            // as Captions. It has no relationship to Video in this model, so nothing in the
            // database links captions to a video.
            modelBuilder.Entity("Com.QUAVAREL.YSE.WinAPP.Models.Script", b =>
                {
                    b.Property<Guid>("ID")
                        .ValueGeneratedOnAdd();

                    b.Property<string>("CaptionText");

                    b.Property<TimeSpan>("EndTime");

                    b.Property<string>("LocalFileName");

                    // Order is a plain int, and StartTime and EndTime are non-nullable TimeSpans.
                    // The model does not check that EndTime comes after StartTime, nor that Order
                    // is unique.
                    b.Property<int>("Order");

                    b.Property<TimeSpan>("StartTime");

                    b.HasKey("ID");

                    b.ToTable("Captions");
                });

            // From here on the snapshot declares relationships, after every entity has been
            // defined above.
            modelBuilder.Entity("Com.QUAVAREL.YSE.Modal.Answer", b =>
                {
                    // Deleting a question deletes its answers.
                    b.HasOne("Com.QUAVAREL.YSE.Modal.Question")
                        .WithMany("Options")
                        .HasForeignKey("QuestionId")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("Com.QUAVAREL.YSE.Modal.CurriculumClass", b =>
                {
                    // No delete behavior is declared for the optional links here and below, so
                    // deleting the parent does not remove these rows through a declared cascade.
                    b.HasOne("Com.QUAVAREL.YSE.Modal.Student")
                        .WithMany("CurriculumClasses")
                        .HasForeignKey("StudentId");
                });

            // This is the only relationship LearningRecord declares, and Member.LearningRecords is
            // its inverse. In Up it became a Restrict constraint on MemberId.
            modelBuilder.Entity("Com.QUAVAREL.YSE.Modal.LearningRecord", b =>
                {
                    b.HasOne("Com.QUAVAREL.YSE.Modal.Member")
                        .WithMany("LearningRecords")
                        .HasForeignKey("MemberId");
                });

            modelBuilder.Entity("Com.QUAVAREL.YSE.Modal.Level", b =>
                {
                    // The chain is cascading: deleting a class removes its levels, each level
                    // removes its units, and each exam removes its questions and therefore their
                    // answers.
                    b.HasOne("Com.QUAVAREL.YSE.Modal.CurriculumClass", "CurriculumClass")
                        .WithMany("Levels")
                        .HasForeignKey("CurriculumClassId")
                        .OnDelete(DeleteBehavior.Cascade);

                    // WithMany() with no collection name means Exam has no navigation listing the
                    // levels that use it.
                    b.HasOne("Com.QUAVAREL.YSE.Modal.Exam", "MasteryExam")
                        .WithMany()
                        .HasForeignKey("MasteryExamId");
                });

            // Both meeting links are optional. Office lists its meetings through the Meetings
            // collection, while MeetingType has no collection back to them.
            modelBuilder.Entity("Com.QUAVAREL.YSE.Modal.Meeting", b =>
                {
                    b.HasOne("Com.QUAVAREL.YSE.Modal.Office", "HostedOffice")
                        .WithMany("Meetings")
                        .HasForeignKey("HostedOfficeId");

                    b.HasOne("Com.QUAVAREL.YSE.Modal.MeetingType", "Type")
                        .WithMany()
                        .HasForeignKey("TypeId");
                });

            modelBuilder.Entity("Com.QUAVAREL.YSE.Modal.MeetingStudent", b =>
                {
                    // Deleting either a meeting or a student removes the matching bookings.
                    // Meeting.Seat is not tied to the number of these rows by anything in this
                    // model.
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
                    // Member and User each point at a Student without an inverse collection, so a
                    // student can be linked from several members or users.
                    b.HasOne("Com.QUAVAREL.YSE.Modal.Student", "Student")
                        .WithMany()
                        .HasForeignKey("StudentId");
                });

            // Required ExamId with Cascade matches FK_Question_NoteExams_ExamId in Up.
            // Exam.Questions is the inverse collection.
            modelBuilder.Entity("Com.QUAVAREL.YSE.Modal.Question", b =>
                {
                    b.HasOne("Com.QUAVAREL.YSE.Modal.Exam")
                        .WithMany("Questions")
                        .HasForeignKey("ExamId")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            // The Student to Office link is optional and uses the Students collection on Office.
            // Up created it as FK_Students_Office_OfficeId with Restrict.
            modelBuilder.Entity("Com.QUAVAREL.YSE.Modal.Student", b =>
                {
                    b.HasOne("Com.QUAVAREL.YSE.Modal.Office")
                        .WithMany("Students")
                        .HasForeignKey("OfficeId");
                });

            modelBuilder.Entity("Com.QUAVAREL.YSE.Modal.Thread", b =>
                {
                    // Deleting a member deletes all of their threads. Deleting a video does not
                    // cascade to them.
                    b.HasOne("Com.QUAVAREL.YSE.Modal.Member", "Member")
                        .WithMany("Threads")
                        .HasForeignKey("MemberId")
                        .OnDelete(DeleteBehavior.Cascade);

                    b.HasOne("Com.QUAVAREL.YSE.Modal.Video", "Video")
                        .WithMany("Threads")
                        .HasForeignKey("VideoId");
                });

            // The Unit to Level link is required and cascades, matching FK_Unit_Levels_LevelId.
            // The unit test link is optional and, like MasteryExam and Quiz, has no collection on
            // Exam.
            modelBuilder.Entity("Com.QUAVAREL.YSE.Modal.Unit", b =>
                {
                    b.HasOne("Com.QUAVAREL.YSE.Modal.Level")
                        .WithMany("Units")
                        .HasForeignKey("LevelId")
                        .OnDelete(DeleteBehavior.Cascade);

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
                    // Deleting a user deletes that user's grades through UserID.
                    b.HasOne("Com.QUAVAREL.YSE.Modal.User")
                        .WithMany("Grades")
                        .HasForeignKey("UserID")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("Com.QUAVAREL.YSE.Modal.Video", b =>
                {
                    // Video has two independent optional parents. Neither link cascades, so videos
                    // survive deletion of their class or unit unless other code removes them.
                    b.HasOne("Com.QUAVAREL.YSE.Modal.CurriculumClass")
                        .WithMany("Videos")
                        .HasForeignKey("CurriculumClassId");

                    // Quiz is a third optional link from a video, this time into Exam, which is
                    // stored in NoteExams. WithMany() without a name leaves Exam with no list of
                    // the videos that use it as a quiz.
                    b.HasOne("Com.QUAVAREL.YSE.Modal.Exam", "Quiz")
                        .WithMany()
                        .HasForeignKey("QuizId");

                    b.HasOne("Com.QUAVAREL.YSE.Modal.Unit")
                        .WithMany("Videos")
                        .HasForeignKey("UnitId");
                });

            modelBuilder.Entity("Com.QUAVAREL.YSE.Modal.VocabularyVideo", b =>
                {
                    // Removing either a video or a vocabulary entry removes its join rows. The
                    // other side is left in place.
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
