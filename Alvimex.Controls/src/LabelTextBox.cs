using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Alvimex.Controls
{
    /// <summary>
    /// 带标签的文本框:左列标签,右列文本框
    /// </summary>
    public class LabelTextBox : UserControl
    {
        private readonly TableLayoutPanel tlp = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, RowCount = 1 };
        private readonly Label lblLabel = new Label { Dock = DockStyle.Fill, TextAlign = System.Drawing.ContentAlignment.MiddleLeft };
        private SizeType _sizeType = SizeType.Absolute;
        private float _labelWidth = 80;

        public LabelTextBox()
        {
            TextBox.Dock = DockStyle.Fill;
            TextBox.Click += (s, e) => TextBoxClick?.Invoke(this, e);
            // Two placeholder styles are added first because SetColumns replaces them by index.
            // Without them the assignments in SetColumns would be out of range.
            tlp.ColumnStyles.Add(new ColumnStyle());
            tlp.ColumnStyles.Add(new ColumnStyle());
            tlp.Controls.Add(lblLabel, 0, 0);
            tlp.Controls.Add(TextBox, 1, 0);
            Controls.Add(tlp);
            SetColumns();
        }

        /// <summary>
        /// 点击文本框,sender为本控件
        /// </summary>
        public event EventHandler TextBoxClick;

        public TextBox TextBox { get; } = new TextBox();

        public string Label { get => lblLabel.Text; set => lblLabel.Text = value; }

        /// <summary>
        /// UserControl hides Text from the property grid. This shows the forwarded text box text in
        /// the designer again.
        /// </summary>
        [Browsable(true)]
        public override string Text { get => TextBox.Text; set => TextBox.Text = value; }

        public bool MultiLine { get => TextBox.Multiline; set => TextBox.Multiline = value; }

        /// <summary>
        /// 标签列宽度的单位(像素或百分比)
        /// </summary>
        public SizeType SizeType
        {
            get => _sizeType;
            set { _sizeType = value; SetColumns(); }
        }

        public float LabelWidth
        {
            get => _labelWidth;
            set { _labelWidth = value; SetColumns(); }
        }

        private void SetColumns()
        {
            tlp.ColumnStyles[0] = new ColumnStyle(_sizeType, _labelWidth);
            // In Percent mode the text column gets the rest, so a LabelWidth of 30 gives 30% and
            // 70%. In Absolute mode the label is fixed, for example 80 pixels, and the text box
            // fills what remains. In Percent mode LabelWidth must stay between 0 and 100, because
            // ColumnStyle rejects a negative width.
            tlp.ColumnStyles[1] = new ColumnStyle(SizeType.Percent, _sizeType == SizeType.Percent ? 100 - _labelWidth : 100);
        }
    }
}
