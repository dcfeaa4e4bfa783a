/*
 * Maps customer rows in RechangeInfo: customer number and name, a current amount, and seven
 * free-text memo columns. The ID key is not auto-incremented, and this class sets it only in
 * Modify.
 */
using Alvimex.Comm;
using Alvimex.Db;

namespace Alvimex.Entity
{
    [Table("RechangeInfo")]
    [PrimaryKey("ID")]
    [ExplicitColumns]
    public class RechangeInfoEntity : BaseEntity
    {
        [Column("ID")]
        public int ID { get; set; }
        [Column("CustNumber")]
        public string CustNumber { get; set; }
        [Column("CustName")]
        public string CustName { get; set; }
        /// <summary>
        /// The amount is nullable, so a NULL column reads back as null rather than 0.
        /// </summary>
        [Column("CurrentAmount")]
        public decimal? CurrentAmount { get; set; }
        [Column("Memo1")]
        public string Memo1 { get; set; }
        [Column("Memo2")]
        public string Memo2 { get; set; }
        [Column("Memo3")]
        public string Memo3 { get; set; }
        [Column("Memo4")]
        public string Memo4 { get; set; }
        [Column("Memo5")]
        public string Memo5 { get; set; }
        [Column("Memo6")]
        public string Memo6 { get; set; }
        [Column("Memo7")]
        public string Memo7 { get; set; }
        
        /// <summary>
        /// Create has an empty body, so a new record's ID stays 0 unless the caller assigns it.
        /// </summary>
        public override void Create()
        {
        }
        
        public override void Modify(object keyValue)
        {
            // The dynamic cast converts at runtime, so keyValue must hold an int or a type
            // implicitly convertible to int. A boxed long, for example, makes the assignment
            // throw.
            ID 
                = (dynamic)keyValue;
        }
    }
}
