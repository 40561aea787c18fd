/*
 * Extends the Identity role with a Guid key, a free-text description and a creation date.
 */
using System;
using Microsoft.AspNetCore.Identity;
using Microsoft.AspNetCore.Identity.EntityFrameworkCore;

namespace Com.QUAVAREL.QUARONIA.Model.Portable
{
    public class ApplicationRole : IdentityRole<Guid>
    {
        public string Description { get; set; }
        public DateTime CreatedDate { get; set; }
    }
}
