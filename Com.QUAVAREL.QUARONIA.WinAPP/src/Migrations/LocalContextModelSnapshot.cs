/*
 * Describes the Entity Framework Core model that LocalContext maps to the local database: every
 * entity's columns, keys, indexes and table names, and then the relationships between them. EF
 * Core reads this snapshot when a new migration is added and compares it with the current model to
 * work out the schema changes, so it has to keep matching what the database already looks like.
 * BuildModel registers all entities first and wires their relationships afterwards, referring to
 * each type by its full name string. Video and VideoViewModel share one hierarchy told apart by a
 * Discriminator column, and MeetingStudent and VocabularyVideo are join entities with two-column
 * keys.
 */
using System;
using Com.QUAVAREL.QUARONIA.WinAPP.Models;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata;

namespace Com.QUAVAREL.QUARONIA.WinAPP.Migrations
{
    /// <summary>
    /// Links this snapshot to LocalContext, so EF Core picks it up for that context only; if the
    /// context type is renamed or moved, this attribute has to follow it.
    /// </summary>
    [DbContext(typeof(LocalContext))]
    internal class LocalContextModelSnapshot : ModelSnapshot
    {
        /// <summary>
        /// Runs in two passes: the first block per entity declares properties, keys, indexes and
        /// tables, and the second block per entity adds HasOne/WithMany links. Those links name
        /// both ends by the same strings used in the first pass, so a renamed entity has to be
        /// changed in both places.
        /// </summary>
        protected override void BuildModel(ModelBuilder modelBuilder)
        {
            // Records the EF Core version that wrote this model, kept as metadata alongside the
            // schema.
            modelBuilder
                .HasAnnotation("ProductVersion", "1.1.2");

            // Answer's Guid key is filled in by EF Core on add when none is set, and QuestionId is
            // a non-nullable Guid, so every answer row must point to a question (see the cascade
            // at 651).
            modelBuilder.Entity("Com.QUAVAREL.YSE.Modal.Answer", b =>
                {
                    b.Property<Guid>("Id")
                        .ValueGeneratedOnAdd();

                    b.Property<string>("AnswerAudio");

                    b.Property<string>("AnswerImage");

                    // Nullable, so an answer can be stored without any order value.
                    b.Property<int?>("AnswerOrder");

                    b.Property<string>("AnswerText")
                        .IsRequired()
                        .HasMaxLength(100);

                    b.Property<bool>("IsAnswer");

                    b.Property<Guid>("QuestionId");

                    b.HasKey("Id");

                    // Indexes the foreign key, so loading all answers of one question does not
                    // scan the whole table.
                    b.HasIndex("QuestionId");

                    b.ToTable("Answer");
                });

            // Name and No are required and capped at 100 characters, Description at 4000 and
            // CoverImageURL at 2000; the same caps recur on Exam, Level, Unit and Video.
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

                    // Guid? makes the student link optional, so a class row may exist with a null
                    // StudentId.
                    b.Property<Guid?>("StudentId");

                    b.Property<int>("Type");

                    b.HasKey("Id");

                    b.HasIndex("StudentId");

                    b.ToTable("CurriculumClass");
                });

            // Exam holds no foreign keys of its own; Question, Level, Unit and Video point to it
            // instead.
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

            // The key is spelled ID here, not Id. Only MemberId becomes a relationship (664);
            // LevelID, UnitID, UserID and VideoID are plain non-nullable Guid columns with no
            // constraint or index.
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

            // CurriculumClassId is non-nullable, so each level belongs to exactly one class, while
            // MasteryExamId may be null.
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

                    b.Property<int>("Sort");

                    b.Property<int>("Stat");

                    b.HasKey("Id");

                    b.HasIndex("CurriculumClassId");

                    b.HasIndex("MasteryExamId");

                    b.ToTable("Level");
                });

            // Both HostedOfficeId and TypeId are nullable, so a meeting can exist with no office
            // and no type.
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

            // Join entity between Meeting and Student. The property name StundentId is used as it
            // stands and must match the foreign key named at 701.
            modelBuilder.Entity("Com.QUAVAREL.YSE.Modal.MeetingStudent", b =>
                {
                    b.Property<Guid>("StundentId");

                    b.Property<Guid>("MeetingId");

                    // The composite key makes each (student, meeting) pair unique, so a student
                    // can be linked to a given meeting at most once.
                    b.HasKey("StundentId", "MeetingId");

                    // The key leads with StundentId, so it cannot serve lookups by meeting alone;
                    // this separate index covers those.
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

            // Email, FirstName and LastName are required and capped at 100 characters, and
            // StudentId is optional.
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

                    // Required and capped at 10 characters, far shorter than the other text
                    // columns; any value stored here must fit that size.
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

            // The status column is named Stats here, unlike the Stat used on other entities; the
            // name stands as written.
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

            // ExamId is required, so each question belongs to one exam. QuestionNo is required
            // but, unlike most strings here, has no length cap.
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

                    // The three SR_IA_ columns are nullable TimeSpan values, so a question may
                    // leave any or all of them unset.
                    b.Property<TimeSpan?>("SR_IA_EndTime");

                    b.Property<TimeSpan?>("SR_IA_PauseTime");

                    b.Property<TimeSpan?>("SR_IA_StartTime");

                    b.Property<int>("Sort");

                    b.Property<int>("Type");

                    b.HasKey("Id");

                    b.HasIndex("ExamId");

                    b.ToTable("Question");
                });

            // Name is capped at 50 characters, half the 100 used for names on other entities;
            // OfficeId is optional.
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

            // MemberId is required and cascades (729), while VideoId is nullable, so a thread can
            // exist without a video.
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

            // LevelId is required and UnitTestId optional; both get indexes for parent lookups.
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

            // Every string here is optional, and StudentId may be null.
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

            // UserID is a required foreign key to User and cascades (760); the key is spelled ID.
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

            // Root of a single-table hierarchy. The three nullable links, CurriculumClassId,
            // QuizId and UnitId, let a video hang under a class, a unit, a quiz exam, any mix of
            // these, or none.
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

                    // Required, because every row must name the type EF Core loads it as; the
                    // values are set at 559 and 646.
                    b.Property<string>("Discriminator")
                        .IsRequired();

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

                    b.ToTable("Video");

                    // A row whose Discriminator is "Video" loads as a plain Video, and one holding
                    // "VideoViewModel" loads as the derived type with its LevelName and UnitName
                    // filled in.
                    b.HasDiscriminator<string>("Discriminator").HasValue("Video");
                });

            // Value and No are required and capped at 100 characters, and the two file-name
            // columns at 255. SnetenceFileName and the table name Vocabularys stand as written and
            // must match the database.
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

            // Join entity between Video and Vocabulary. The composite key allows each pair once,
            // and because it leads with VideoId, VocabularyId gets its own index.
            modelBuilder.Entity("Com.QUAVAREL.YSE.Modal.VocabularyVideo", b =>
                {
                    b.Property<Guid>("VideoId");

                    b.Property<Guid>("VocabularyId");

                    b.HasKey("VideoId", "VocabularyId");

                    b.HasIndex("VocabularyId");

                    b.ToTable("VocabularyVideos");
                });

            // Comes from a different namespace from the other entities. No relationship is
            // configured for it, so ExamID, MemberID, QuestionID and SelectAnswerID are plain Guid
            // columns with no constraint or index.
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

            // Derives from Video and adds two nullable strings; its rows are told apart only by
            // the discriminator value set below.
            modelBuilder.Entity("Com.QUAVAREL.YSE.WinAPP.Models.ViewModels.VideoViewModel", b =>
                {
                    b.HasBaseType("Com.QUAVAREL.YSE.Modal.Video");

                    b.Property<string>("LevelName");

                    b.Property<string>("UnitName");

                    b.ToTable("VideoViewModel");

                    b.HasDiscriminator().HasValue("VideoViewModel");
                });

            // From here on, each block only adds relationships. Deleting a question cascades to
            // its answers, and with the cascade at 714, deleting an exam removes its questions and
            // then their answers.
            modelBuilder.Entity("Com.QUAVAREL.YSE.Modal.Answer", b =>
                {
                    b.HasOne("Com.QUAVAREL.YSE.Modal.Question")
                        .WithMany("Options")
                        .HasForeignKey("QuestionId")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            // Optional link with no OnDelete call here, unlike the required links marked Cascade.
            modelBuilder.Entity("Com.QUAVAREL.YSE.Modal.CurriculumClass", b =>
                {
                    b.HasOne("Com.QUAVAREL.YSE.Modal.Student")
                        .WithMany("CurriculumClasses")
                        .HasForeignKey("StudentId");
                });

            // This is the only relationship on LearningRecord, and it is optional; the record's
            // other Guid columns stay unlinked.
            modelBuilder.Entity("Com.QUAVAREL.YSE.Modal.LearningRecord", b =>
                {
                    b.HasOne("Com.QUAVAREL.YSE.Modal.Member")
                        .WithMany("LearningRecords")
                        .HasForeignKey("MemberId");
                });

            // Deleting a class cascades to its levels. MasteryExam uses WithMany() with no
            // collection name, so Exam has no navigation back to the levels that use it.
            modelBuilder.Entity("Com.QUAVAREL.YSE.Modal.Level", b =>
                {
                    b.HasOne("Com.QUAVAREL.YSE.Modal.CurriculumClass", "CurriculumClass")
                        .WithMany("Levels")
                        .HasForeignKey("CurriculumClassId")
                        .OnDelete(DeleteBehavior.Cascade);

                    b.HasOne("Com.QUAVAREL.YSE.Modal.Exam", "MasteryExam")
                        .WithMany()
                        .HasForeignKey("MasteryExamId");
                });

            // Both links are optional; MeetingType has no inverse collection, while Office lists
            // its meetings.
            modelBuilder.Entity("Com.QUAVAREL.YSE.Modal.Meeting", b =>
                {
                    b.HasOne("Com.QUAVAREL.YSE.Modal.Office", "HostedOffice")
                        .WithMany("Meetings")
                        .HasForeignKey("HostedOfficeId");

                    b.HasOne("Com.QUAVAREL.YSE.Modal.MeetingType", "Type")
                        .WithMany()
                        .HasForeignKey("TypeId");
                });

            // Both sides cascade, so deleting either a meeting or a student removes the join rows
            // that refer to it.
            modelBuilder.Entity("Com.QUAVAREL.YSE.Modal.MeetingStudent", b =>
                {
                    b.HasOne("Com.QUAVAREL.YSE.Modal.Meeting", "Meeting")
                        .WithMany("MeetingStudents")
                        .HasForeignKey("MeetingId")
                        .OnDelete(DeleteBehavior.Cascade);

                    b.HasOne("Com.QUAVAREL.YSE.Modal.Student", "Student")
                        .WithMany("MeetingStudents")
                        .HasForeignKey("StundentId")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            // Member and User (753) each point to Student with no inverse collection, so Student
            // cannot navigate to them.
            modelBuilder.Entity("Com.QUAVAREL.YSE.Modal.Member", b =>
                {
                    b.HasOne("Com.QUAVAREL.YSE.Modal.Student", "Student")
                        .WithMany()
                        .HasForeignKey("StudentId");
                });

            // Required link; deleting an exam deletes its questions.
            modelBuilder.Entity("Com.QUAVAREL.YSE.Modal.Question", b =>
                {
                    b.HasOne("Com.QUAVAREL.YSE.Modal.Exam")
                        .WithMany("Questions")
                        .HasForeignKey("ExamId")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            // Optional link from Student to Office, matching the Students collection on Office.
            modelBuilder.Entity("Com.QUAVAREL.YSE.Modal.Student", b =>
                {
                    b.HasOne("Com.QUAVAREL.YSE.Modal.Office")
                        .WithMany("Students")
                        .HasForeignKey("OfficeId");
                });

            // Deleting a member deletes its threads; the video link carries no OnDelete here.
            modelBuilder.Entity("Com.QUAVAREL.YSE.Modal.Thread", b =>
                {
                    b.HasOne("Com.QUAVAREL.YSE.Modal.Member", "Member")
                        .WithMany("Threads")
                        .HasForeignKey("MemberId")
                        .OnDelete(DeleteBehavior.Cascade);

                    b.HasOne("Com.QUAVAREL.YSE.Modal.Video", "Video")
                        .WithMany("Threads")
                        .HasForeignKey("VideoId");
                });

            // Deleting a level cascades to its units, so removing a class clears its levels and
            // their units in turn. UnitTest is optional with no inverse.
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

            // Deleting a user deletes its grades.
            modelBuilder.Entity("Com.QUAVAREL.YSE.Modal.UserGrade", b =>
                {
                    b.HasOne("Com.QUAVAREL.YSE.Modal.User")
                        .WithMany("Grades")
                        .HasForeignKey("UserID")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            // All three links are optional and none is marked Cascade here, so deleting a class,
            // exam or unit is not set to delete its videos.
            modelBuilder.Entity("Com.QUAVAREL.YSE.Modal.Video", b =>
                {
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

            // Both sides cascade, so deleting a video or a vocabulary entry removes their
            // pairings.
            modelBuilder.Entity("Com.QUAVAREL.YSE.Modal.VocabularyVideo", b =>
                {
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
