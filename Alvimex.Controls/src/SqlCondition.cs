/*
 * Holds one SQL text together with an optional dictionary of named parameter values, so both can
 * be passed around as one object. Both are plain get/set properties without checks, so either may
 * be null.
 */
using System.Collections.Generic;


namespace Alvimex.Controls
{
    public class SqlCondition
    {
        #region Define

        /// <summary>
        /// Sql语句
        /// </summary>
        private string _sql;

        /// <summary>
        /// 字典变量名
        /// </summary>
        private Dictionary<string, object> _param = null;

        #endregion

        #region Construct

        /// <summary>
        /// 构造方法
        /// </summary>
        /// <param name="sql"></param>
        /// <param name="param"></param>
        public SqlCondition(string sql = null, Dictionary<string, object> param = null)
        {
            // Default arguments leave both Sql and Parameters null. Empty instead gives an empty
            // string with null parameters and returns a new object on each access.
            Sql = sql;
            Parameters = param;
        }

        /// <summary>
        /// 空条件(无Sql语句)
        /// </summary>
        public static SqlCondition Empty => new SqlCondition(string.Empty);

        #endregion

        #region Property

        /// <summary>
        /// sql语句
        /// </summary>
        public string Sql
        {
            get
            {
                return _sql;
            }

            set
            {
                _sql = value;
            }
        }

        /// <summary>
        /// Sql语句变量名
        /// </summary>
        public Dictionary<string, object> Parameters
        {
            get
            {
                return _param;
            }

            set
            {
                _param = value;
            }
        }

        #endregion
    }
}
