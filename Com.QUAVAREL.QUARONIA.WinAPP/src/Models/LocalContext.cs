/*
 * Sets up an Entity Framework Core context stored in a local SQLite file. It exposes users
 * directly and declares the composite keys and relationships for the link entities. OnConfiguring
 * picks the provider whenever a context is set up. OnModelCreating runs once, when EF Core first
 * builds the model.
 */
using Com.QUAVAREL.QUARONIA.Modal;
using Com.QUAVAREL.QUARONIA.Model.Portable;
using Microsoft.EntityFrameworkCore;

namespace Com.QUAVAREL.QUARONIA.WinAPP.Models
{
    /// <summary>
    /// 本地视频课程数据库
    /// </summary>
    public class LocalContext:DbContext
    {
        /// <summary>
        /// Only User has a DbSet; the entity types configured in OnModelCreating enter the model
        /// through the modelBuilder.Entity calls themselves.
        /// </summary>
        public DbSet<User> User { get; set; }
        protected override void OnConfiguring(DbContextOptionsBuilder optionsBuilder)
        {
            // The filename is relative, so where the file ends up depends on the base folder the
            // SQLite provider resolves paths against at run time.
            optionsBuilder.UseSqlite(@"Filename=yseProdOct.db");
        }
        protected override void OnModelCreating(ModelBuilder modelBuilder)
        {
            // EF Core cannot take a composite key from attributes, so the key is declared here;
            // each video and vocabulary pair can occur only once.
            modelBuilder.Entity<VocabularyVideo>().HasKey(t => new { t.VideoId, t.VocabularyId }); ;
            modelBuilder.Entity<VocabularyVideo>().HasOne(pt => pt.Vocabulary).WithMany(p => p.VocabularyVideos).HasForeignKey(pt => pt.VocabularyId);
            modelBuilder.Entity<VocabularyVideo>().HasOne(pt => pt.Video).WithMany(t => t.VocabularyVideos).HasForeignKey(pt => pt.VideoId);
            // The key uses the property StundentId as it is spelled on MeetingStudent.
            modelBuilder.Entity<MeetingStudent>().HasKey(t => new { t.StundentId, t.MeetingId});
            modelBuilder.Entity<MeetingStudent>().HasOne(pt => pt.Meeting).WithMany(p => p.MeetingStudents).HasForeignKey(pt => pt.MeetingId);
            // On the student side the collection is named MemberStudent, not MeetingStudents.
            modelBuilder.Entity<MeetingStudent>().HasOne(pt => pt.Student).WithMany(p => p.MemberStudent).HasForeignKey(pt => pt.StundentId);
            // The other link tables that User reaches are keyed the same way, by their two ids;
            // ClassOrder names its class id ClassId, so its link to CurriculumClass is set here.
            modelBuilder.Entity<UserMember>().HasKey(t => new { t.UserId, t.MemberId });
            // Only keys are set for UserMember and MemberUser; their foreign keys are left to EF
            // Core conventions.
            modelBuilder.Entity<MemberUser>().HasKey(t => new { t.UserId, t.MemberId });
            modelBuilder.Entity<ClassOrder>().HasKey(t => new { t.ClassId, t.OrderId });
            modelBuilder.Entity<ClassOrder>().HasOne(pt => pt.CurriculumClass).WithMany(p => p.ClassOrders).HasForeignKey(pt => pt.ClassId);
        }
    }
}
