/*
 * An order with a generated Guid key and a subject number, linked to curriculum classes through
 * ClassOrder rows.
 */
using Com.QUAVAREL.QUARONIA.Modal;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Com.QUAVAREL.QUARONIA.Model.Portable
{
    public class Order
    {
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public Guid Id { get; set; }

        public string SubjectNo { get; set; }

        public virtual ICollection<ClassOrder> ClassOrders { get; set; }
       
    }
}
