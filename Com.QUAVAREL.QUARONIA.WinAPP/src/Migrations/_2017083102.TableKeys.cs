/*
 * Adds keys to tables being created by this migration. Each helper takes a table builder and two
 * column selectors. It names the primary key on the id column and adds a foreign key from the
 * student id column to Students.Id. The generic TColumns lets the helpers take the columns type
 * built by CreateTable.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Migrations.Operations.Builders;
using System;
using System.Linq.Expressions;
using Com.QUAVAREL.QUARONIA.WinAPP.Models;

namespace Com.QUAVAREL.QUARONIA.WinAPP.Migrations
{
    [DbContext(typeof(LocalContext))]
    [Migration("20170831095532_2017083102")]
    public partial class _2017083102 : Migration
    {
        private static void ConfigureMembersTable<TColumns>(
            CreateTableBuilder<TColumns> table,
            Expression<Func<TColumns, object>> id,
            Expression<Func<TColumns, object>> studentId)
        {
            table.PrimaryKey("PK_Members", id);
            // With Restrict, deleting a Students row that a Members row still references fails
            // instead of cascading.
            table.ForeignKey(
                "FK_Members_Students_StudentId",
                studentId,
                "Students",
                "Id",
                onDelete: ReferentialAction.Restrict);
        }

        private static void ConfigureUserTable<TColumns>(
            CreateTableBuilder<TColumns> table,
            Expression<Func<TColumns, object>> id,
            Expression<Func<TColumns, object>> studentId)
        {
            table.PrimaryKey("PK_User", id);
            // Mirrors the Members key, so User rows also block deletion of their referenced
            // Students row.
            table.ForeignKey(
                "FK_User_Students_StudentId",
                studentId,
                "Students",
                "Id",
                onDelete: ReferentialAction.Restrict);
        }
    }
}
