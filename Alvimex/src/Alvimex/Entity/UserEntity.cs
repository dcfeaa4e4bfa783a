/*
 * Maps the Users table of user records with a name and a password. The key is the string UserID,
 * which is not auto-incremented, so its value must come from code.
 */
using Alvimex.Comm;

namespace Alvimex.Entity
{
    [Table("Users")]
    [PrimaryKey("UserID", AutoIncrement = false)]
    public class UserEntity : BaseEntity
    {
        /// <summary>
        /// 操作编号
        /// </summary>
        public string UserID { get; set; }

        /// <summary>
        /// 用户名
        /// </summary>
        public string UserName { get; set; }

        /// <summary>
        /// 密码
        /// </summary>
        public string Password { get; set; }
        
    }
}
