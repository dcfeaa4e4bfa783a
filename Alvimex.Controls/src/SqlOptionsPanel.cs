/*
 * Shows a single row of radio buttons, one per SqlOptionItem, and turns the checked one into a
 * query condition by calling that item's ResultHandler each time Result is read. The buttons are
 * rebuilt whenever OptionList is assigned and again on Load, and every rebuild checks the first
 * button. Each button's CheckedChanged restyles it and re-raises SelectedButtonChanged.
 * IsLableStyle switches all buttons between the normal radio look and flat borderless buttons,
 * where the checked one is filled with ButtonColor.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Alvimex.Controls
{
    /// <summary>
    /// SQL查询条件选项组
    /// </summary>
    public partial class SqlOptionsPanel : UserControl, ISqlQuery
    {

        /// <summary>
        /// 构造函数
        /// </summary>
        public SqlOptionsPanel()
        {
            InitializeComponent();
        }

        #region 事件
        /// <summary>
        /// 选中按钮发生变化
        /// </summary>
        public event EventHandler SelectedButtonChanged;
        #endregion

        /// <summary>
        /// 选中按钮变化处理
        /// </summary>
        private void SeletedButtonChanged_handler(object sender, EventArgs e)
        {
            try
            {
                // CheckedChanged fires both for the button being unchecked and for the one being
                // checked, so a switch restyles both and raises SelectedButtonChanged twice;
                // exceptions, including those from subscribers, are only written to the console.
                var btn = sender as RadioButton;
                SetButtonStyle(btn);
                SelectedButtonChanged?.Invoke(this, EventArgs.Empty);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }
        private void 加载(object sender, EventArgs e)
        {
            // Rebuilds the buttons, so options assigned before Load are built twice and any choice
            // made before Load goes back to the first button.
            SetRadioButtonList();
        }
        #region 属性
        private bool _IsLableStyle;

        /// <summary>
        /// 是否应用标签样式
        /// </summary>
        public bool IsLableStyle
        {
            get => _IsLableStyle;
            set
            {
                var old = _IsLableStyle;
                _IsLableStyle = value;
                // Restyles only when the value actually changes.
                if (old != value) SetButtonStyle();
            }
        }

        /// <summary>
        /// Buttons of the current build in option order; both SetButtonStyle overloads and Result
        /// read it.
        /// </summary>
        private readonly List<RadioButton> rbList = new List<RadioButton>();

        private Color _ButtonColor = Color.FromArgb(80, 160, 255);

        /// <summary>
        /// 按钮选择之后的颜色
        /// </summary>
        public Color ButtonColor
        {
            get => _ButtonColor;
            set
            {
                if (_ButtonColor != value)
                {
                    _ButtonColor = value;
                    SetButtonStyle();
                }
            }
        }

        private IEnumerable<SqlOptionItem> _OptionList;

        /// <summary>
        /// 选项源
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IEnumerable<SqlOptionItem> OptionList { get => _OptionList; set { _OptionList = value; SetRadioButtonList(); } }
        #endregion
        private void SetRadioButtonList()
        {
            try
            {
                var flp = tbpBox;
                // Old buttons leave the table and the list before new ones are made; with a null
                // or empty OptionList the panel stays empty and Result returns null.
                flp.Controls.Clear();
                flp.ColumnStyles.Clear();
                rbList.Clear();
                var list = OptionList;
                if (list != null && list.Count() > 0)
                {
                    var cols = list.Count();
                    // ColumnCount counts null items too, and a null leaves its column empty
                    // because index still advances, so options A, null, B put A in column 0 and B
                    // in column 2.
                    flp.ColumnCount = cols;
                    int index = 0;
                    foreach (var si in list)
                    {
                        if (si != null)
                        {
                            flp.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
                            var rbtn = new RadioButton
                            {
                                Text = si.Text ?? string.Empty,
                                Tag = si,
                                Anchor = AnchorStyles.Left,
                                Dock = DockStyle.Fill,
                            };
                            SetButtonStyle(rbtn);
                            // The handler is attached before the first button is checked, so that
                            // initial check raises SelectedButtonChanged during the build.
                            rbtn.CheckedChanged += SeletedButtonChanged_handler;
                            rbList.Add(rbtn);
                            flp.Controls.Add(rbtn, index, 0);
                            // If the first item is null, no button is checked and Result returns
                            // null until the user picks one.
                            if (index == 0) rbtn.Checked = true;
                        }
                        index++;
                    }
                }

            }
            catch (Exception ex)
            {
                Console.WriteLine("设置选项时发生错误：" + ex.Message);
            }
        }
        /// <summary>
        /// 设置所有按钮的样式
        /// </summary>
        private void SetButtonStyle()
        {
            var list = rbList;
            // Used after IsLableStyle or ButtonColor changes; each button is restyled against its
            // current Checked state.
            if (list != null && list.Count() > 0)
            {
                foreach (var rbtn in list)
                {
                    SetButtonStyle(rbtn);
                }
            }
        }
        /// <summary>
        /// 设置样式
        /// </summary>
        /// <param name="rb"></param>
        private void SetButtonStyle(RadioButton rb)
        {
            if (rb != null)
            {
                // Label style makes the button flat and borderless, filled with _ButtonColor only
                // while checked, so it has to run again whenever Checked changes, which the
                // CheckedChanged handler does.
                if (_IsLableStyle)
                {
                    rb.Appearance = Appearance.Button;
                    rb.FlatStyle = FlatStyle.Flat;
                    rb.FlatAppearance.BorderSize = 0;
                    if (rb.Checked)
                    {
                        rb.BackColor = _ButtonColor;
                    }
                    else
                    {
                        rb.BackColor = Color.Transparent;
                    }
                }
                else
                {
                    // Normal style restores the radio look with a transparent background.
                    rb.Appearance = Appearance.Normal;
                    rb.BackColor = Color.Transparent;
                }
            }
        }

        /// <summary>
        /// 获取查询条件
        /// </summary>
        public SqlCondition Result
        {
            get
            {
                // Takes the first checked button; none is found when the list is empty.
                var rb = rbList?.FirstOrDefault(r => r.Checked);
                var option = rb?.Tag as SqlOptionItem;
                var resultHander = option?.ResultHandler;
                // The handler runs on every read, so the condition is whatever it computes at that
                // moment; a Tag that is not a SqlOptionItem or a null handler also gives null.
                return resultHander == null ? null : resultHander();
            }
        }
    }
}
