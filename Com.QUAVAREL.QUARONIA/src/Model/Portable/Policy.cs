/*
 * Stores a roles string for an action name, both as plain text, under a generated Guid key.
 */
using Com.QUAVAREL.QUARONIA.Modal;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Com.QUAVAREL.QUARONIA.Model.Portable
{ 
    public class Policy
    {
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public Guid Id { get; set; }
        public string ActionName { get; set; }
        public string Roles { get; set; }
       
    }
    
}
