/*
 * Maps the Option table as name and value string pairs, keyed by an auto-increment Id.
 */
using Alvimex.Comm;

namespace Alvimex.Entity
{
    [Table("Option")]
    [PrimaryKey("Id", AutoIncrement = true)]
    public class OptionEntity : BaseEntity
    {
        public int Id { get; set; }
        public string OptionName { get; set; }
        public string OptionValue { get; set; }
    }
}
