using System.ComponentModel;

namespace Alvimex.Comm
{
    /// <summary>
    /// Local is the first member and therefore the default value of a DatabaseType field.
    /// </summary>
    public enum DatabaseType
    {
        /// <summary>
        /// 本地数据库
        /// </summary>
        [Description("本地数据库")] Local,

        /// <summary>
        /// SQLServer
        /// </summary>
        [Description("SQLServer")] SQLServer,

        /// <summary>
        /// MySQL
        /// </summary>
        [Description("MySQL")] MySql,

        /// <summary>
        /// Oracle
        /// </summary>
        [Description("Oracle")] Oracle
    }
}
