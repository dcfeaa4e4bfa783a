/*
 * Pairs a field name with display text and an optional .NET type, and shows itself as that text
 * when converted to a string.
 */
using System;

namespace Alvimex.Controls
{
    /// <summary>
    /// 字段项,字段名以"名称(字段)"格式显示
    /// </summary>
    public class SqlFieldItem
    {
        #region Construct

        /// <summary>
        /// 构造方法
        /// </summary>
        /// <param name="field">字段名</param>
        /// <param name="text">字段文本</param>
        public SqlFieldItem(string field = null, string text = null, Type fieldType = null)
        {
            Field = field;
            Text = text;
            Type = fieldType;
        }

        #endregion

        #region Property

        /// <summary>
        /// 字段名称
        /// </summary>
        public string Field { get; set; }


        /// <summary>
        /// 显示文本
        /// </summary>
        public string Text { get; set; }


        /// <summary>
        /// 字段类型
        /// </summary>
        public Type Type { get; set; }


        #endregion

        #region Override

        public override string ToString()
        {
            // Falls back to Field when Text is null; if both are null, Field.ToString() throws
            // NullReferenceException.
            return Text ?? Field.ToString();
        }


        #endregion
    }
}
