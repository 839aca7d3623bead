/*
 * Reference row naming a customer subclassification, keyed by the int csub_id.
 */
using System;
using SQLite;

namespace PelsaZa.Data.Model
{
    [Table("Customer_Subclassification")]
    public class Customer_Subclassification
    {
        [PrimaryKey]
        public int csub_id { get; set; }
        public string csub_name { get; set; }
    }
}
