namespace Alvimex.Comm
{
    /// <summary>
    /// 下拉框项:显示文本与整数值
    /// </summary>
    public class ComboItem
    {
        private readonly string _text;
        private readonly int _value;

        public ComboItem(string text, int value)
        {
            _text = text;
            _value = value;
        }

        public int GetValue() => _value;

        /// <summary>
        /// ToString supplies the text a ComboBox shows, so the integer value stays hidden.
        /// </summary>
        public override string ToString() => _text;
    }
}
