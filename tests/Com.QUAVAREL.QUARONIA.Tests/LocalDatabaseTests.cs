/*
 * Checks that LocalContext's EF Core migrations build, change and roll back a SQLite database
 * file. Each test points DataDirectory at a new temporary folder and moves the schema to a named
 * migration through IMigrator. It then inspects the result with raw SQL on the context's own
 * connection through Read. The finally blocks undo the process-wide DataDirectory setting, release
 * pooled connections and delete the folder, in that order.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Com.QUAVAREL.QUARONIA.WinAPP.Models;
using Microsoft.Data.Sqlite;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Xunit;

namespace Com.QUAVAREL.QUARONIA.Tests
{
    /// <summary>
    /// LocalContext opens the fixed relative file yseProdOct.db; Microsoft.Data.Sqlite puts a relative
    /// file under the DataDirectory property when it is set, so each run gets a new file in its own
    /// temporary folder.
    /// </summary>
    public class LocalDatabaseTests
    {
        [Fact]
        public void Migrations_ApplyToANewFile_AndLeaveTheLastMigrationsTables()
        {
            // The "N" format gives 32 hex digits with no hyphens, so each run gets its own folder
            // name.
            var folder = Path.Combine(Path.GetTempPath(), "LocalDatabaseTests-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            // This has to happen before LocalContext is built and opens its file. AppContext data
            // is shared by the whole process, which is why finally sets it back to null.
            AppContext.SetData("DataDirectory", folder);
            try
            {
                using (var context = new LocalContext())
                {
                    // GetMigrations lists every migration defined in the assembly, sorted by id,
                    // whether or not it has been applied.
                    var migrations = context.Database.GetMigrations().ToList();
                    Assert.Equal(new[] { "20170831095532_2017083102", "20171013074037_2017101301", "20171022015308_2017102201" }, migrations);

                    // The last migration is named: Migrate() without a target stops at EF's pending-model
                    // check, because LocalContext's entities have moved on from the 2017 snapshot.
                    context.GetService<IMigrator>().Migrate(migrations.Last());
                    // GetAppliedMigrations reads the migrations history table, so matching the
                    // full list shows all three migrations ran.
                    Assert.Equal(migrations, context.Database.GetAppliedMigrations());

                    var connection = context.Database.GetDbConnection();
                    // The test opens the connection itself, so EF leaves it open and Read's
                    // commands can share it.
                    connection.Open();
                    // In LIKE, an underscore matches any single character, so the escaped pattern
                    // is what filters out only names that start with two underscores, such as EF's
                    // history table.
                    Assert.Equal(
                        new[] { "Answer", "CurriculumClass", "Exam", "LearningRecords", "Level", "Meeting", "MeetingStudents",
                            "MeetingType", "Members", "Office", "Question", "Students", "Thread", "Unit", "User", "UserGrades",
                            "Video", "VocabularyVideos", "Vocabularys" },
                        Read(connection, "SELECT name FROM sqlite_master WHERE type = 'table' AND name NOT LIKE '\\_\\_%' ESCAPE '\\' ORDER BY name"));
                    // 2017101301 dropped Captions and renamed three tables; 2017102201 renamed NoteVideos
                    // and added the discriminator and the two view-model columns.
                    Assert.Superset(new HashSet<string> { "Id", "QuizId", "UnitId", "Discriminator", "LevelName", "UnitName" },
                        new HashSet<string>(Read(connection, "SELECT name FROM pragma_table_info('Video')")));
                }
                // The context is disposed by now; the file's presence here proves the relative
                // path resolved into the temporary folder.
                Assert.True(File.Exists(Path.Combine(folder, "yseProdOct.db")));
            }
            finally
            {
                AppContext.SetData("DataDirectory", null);
                // A pooled connection can keep the file open, which would make the recursive
                // Delete below fail.
                SqliteConnection.ClearAllPools();
                Directory.Delete(folder, true);
            }
        }

        // A note video saved before 2017102201 reads back as the base Video type, and Down of the two
        // later migrations brings back the 2017083102 tables with the row still in NoteVideos.
        [Fact]
        public void Migrations_KeepANoteVideoRowAsVideo_AndRevertToTheFirstMigration()
        {
            var folder = Path.Combine(Path.GetTempPath(), "LocalDatabaseTests-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            AppContext.SetData("DataDirectory", folder);
            try
            {
                using (var context = new LocalContext())
                {
                    var migrator = context.GetService<IMigrator>();
                    // Stopping at the second migration leaves the schema before the discriminator
                    // exists, so NoteVideos can still take a plain row.
                    migrator.Migrate("20171013074037_2017101301");
                    // Raw SQL is used because the current entities no longer map the NoteVideos
                    // table.
                    context.Database.ExecuteSqlRaw("INSERT INTO NoteVideos (Id, Duration, LastModifiedDate, Name, No, Sort, Stat) " +
                        "VALUES ('0f8fad5b-d9cb-469f-a165-70867728950e', 0, '2017-10-01', 'Note', 'N1', 0, 0)");

                    migrator.Migrate("20171022015308_2017102201");
                    var connection = context.Database.GetDbConnection();
                    connection.Open();
                    Assert.Equal(new[] { "Video" }, Read(connection, "SELECT Discriminator FROM Video"));

                    // A target earlier than the applied ones runs the Down steps of the later
                    // migrations, newest first.
                    migrator.Migrate("20170831095532_2017083102");
                    Assert.Equal(new[] { "20170831095532_2017083102" }, context.Database.GetAppliedMigrations());
                    // The IN list holds both the old and the new table names, so the result shows
                    // the new tables are gone and the old ones are back.
                    Assert.Equal(new[] { "Captions", "Levels", "Meetings", "NoteExams", "NoteVideos" },
                        Read(connection, "SELECT name FROM sqlite_master WHERE type = 'table' AND name IN " +
                            "('Captions', 'Levels', 'Meetings', 'NoteExams', 'NoteVideos', 'Exam', 'Level', 'Meeting', 'Video') ORDER BY name"));
                    Assert.Equal(new[] { "N1" }, Read(connection, "SELECT No FROM NoteVideos"));
                }
            }
            finally
            {
                AppContext.SetData("DataDirectory", null);
                SqliteConnection.ClearAllPools();
                Directory.Delete(folder, true);
            }
        }

        /// <summary>
        /// Returns column 0 of each row as text, in reader order, or an empty list when there are
        /// no rows. It disposes the command and reader but leaves the connection open for the
        /// caller.
        /// </summary>
        private static List<string> Read(System.Data.Common.DbConnection connection, string sql)
        {
            var names = new List<string>();
            using (var command = connection.CreateCommand())
            {
                command.CommandText = sql;
                using (var reader = command.ExecuteReader())
                {
                    while (reader.Read())
                        names.Add(reader.GetString(0));
                }
            }
            return names;
        }
    }
}
