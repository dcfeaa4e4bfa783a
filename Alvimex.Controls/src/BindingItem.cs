using Alvimex.Comm;

namespace Alvimex.Controls
{
    /// <summary>
    /// 绑定项:显示文本与值
    /// </summary>
    public class BindingItem
    {
        public BindingItem()
        {
        }

        public BindingItem(string binding, object value)
        {
            Binding = binding;
            Value = value;
        }

        /// <summary>
        /// 显示文本
        /// </summary>
        public string Binding { get; set; }

        /// <summary>
        /// 值
        /// </summary>
        public object Value { get; set; }

        /// <summary>
        /// Returns Binding so list controls display the text; a null Binding gives a null display
        /// string.
        /// </summary>
        public override string ToString() => Binding;
    }

    /// <summary>
    /// 字符串绑定项:值与其含义(当前语言的译文)
    /// </summary>
    public class StringBindingItem
    {
        public StringBindingItem(string value)
        {
            Value = value;
        }

        public string Value { get; }

        /// <summary>
        /// Translated on every read, so the name follows a language change without rebuilding the
        /// item.
        /// </summary>
        public string Name => MultiLanguage.Instance.Trans(Value);
    }
}
