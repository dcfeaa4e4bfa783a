/*
 * Settings window for editing two sets of tip text: the GuardTips entries on the first tab and the
 * GuardTipMessages entries on the second. On load it fills the right-hand grid with the TipKeys
 * enum names and builds one LabelTextBox per dictionary entry, keeping a key-indexed map for each
 * tab. Clicking a text box makes it the insertion target, and double-clicking a grid row inserts a
 * #N…# placeholder into it. Save and Reset act only on the selected tab: Save writes the edited
 * text back, and Reset reloads defaults into the existing boxes.
 */
using Alvimex.Comm; 
using Alvimex.Controls; 
using Alvimex.Guard;
using System; 
using System.Collections.Generic; 
using System.Drawing; 
using System.Linq; 
using System.Windows.Forms;

public sealed partial class TipEditorForm : Form
{
    /// <summary>
    /// Target for placeholders from the tag grid. A text box click sets it and a tab change clears
    /// it; while it is null, a double-click inserts nothing.
    /// </summary>
    private TextBox           _activeTextBox;
    private TabControl        tabControl;
    private TabPage           tabPageTips;
    private TabPage           tabPageMessages;
    private TableLayoutPanel  tableLayoutTags;
    private Label             labelTags;
    private DataGridView      gridTags;
    private Panel             panelTips;
    private Panel             panelMessages;
    private FlowLayoutPanel   flowTips;
    private FlowLayoutPanel   flowMessages;
    private Splitter          splitter;
    private DataGridViewTextBoxColumn columnValue;
    private DataGridViewTextBoxColumn columnName;
    private TableLayoutPanel  tableLayoutButtons;
    private Button            buttonSave;
    private Button            buttonExit;
    private Button            buttonReset;
    private ToolTip           toolTip;
    private Button            buttonRestart;

    /// <summary>
    /// Map from tip key to its editor box on the first tab. Save reads texts from it and Reset
    /// writes defaults back through it, so its keys must match those GuardTips returns.
    /// </summary>
    private readonly Dictionary<string, LabelTextBox> _tipTextBoxes = new Dictionary<string, LabelTextBox>();
    /// <summary>
    /// Same role for the second tab, keyed by the GuardTipMessages keys.
    /// </summary>
    private readonly Dictionary<string, LabelTextBox> _messageTextBoxes = new Dictionary<string, LabelTextBox>();
    
    public TipEditorForm()
    {
        InitializeComponent();

        this.EscapeToQuit();
        this.ConfigLocationByIni();
        FormExtensions.ApplyStyle(this);
    }

    #region Form Event

    /// <summary>
    ///     Form Load Event.
    /// </summary>
    private void OnFormLoad(object sender, EventArgs e)
    {
        InitAll();
    }

    /// <summary>
    ///     Shown Event.
    /// </summary>
    private void OnFormShown(object sender, EventArgs e)
    {
    }

    /// <summary>
    ///     Closing Event.
    /// </summary>
    private void OnFormClosing(object sender, FormClosingEventArgs e)
    {
    }

    /// <summary>
    ///     Tab Selection Changed Event.
    /// </summary>
    private void OnTabSelectedIndexChanged(object sender, EventArgs e)
    {
        // Clearing the target keeps a placeholder from landing in a box on a tab that is no longer
        // shown.
        _activeTextBox = null;
    }

    /// <summary>
    ///     表格双击事件.
    /// </summary>
    private void OnGridCellDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
    {
        // Uses the grid's current row, not the event's row index. With no row or no bound
        // StringBindingItem the key is null and the text inserted is "#N#"; a row whose Value is X
        // inserts "#NX#".
        var key = (gridTags.CurrentRow?.DataBoundItem as StringBindingItem)?.Value;
        _activeTextBox?.InsertText($"#N{key}#");
    }

    /// <summary>
    ///     TextBox Click
    /// </summary>
    private void OnTextBoxClick(object sender, EventArgs e)
    {
        // A sender that is not a LabelTextBox sets the target to null.
        _activeTextBox = (sender as LabelTextBox)?.TextBox;
    }

    /// <summary>
    ///     Exit Event.
    /// </summary>
    private void OnExitClick(object sender, EventArgs e)
    {
        this.Close();
    }

    /// <summary>
    ///     Save Event.
    /// </summary>
    private void OnSaveClick(object sender, EventArgs e)
    {
        try
        {
            // Stays 0 when neither known tab is selected, which leads to the failure message.
            var affect = 0;
            var tabPage = tabControl.SelectedTab;
            if (tabPage == tabPageTips)
            {
                // Snapshots each box's current text under its key. ApplyTipValues returns a count,
                // and any count above 0 is reported as success.
                var dict = _tipTextBoxes.ToDictionary(x => x.Key, x => x.Value.Text);
                affect = GuardTips.GetInstance().ApplyTipValues(dict);
            }
            else if (tabPage== tabPageMessages)
            {
                var dict = _messageTextBoxes.ToDictionary(x => x.Key, x => x.Value.Text);
                affect = GuardTipMessages.GetInstance().ApplyTipValues(dict);
            }

            if (affect > 0)
            {
                TipMessages.ShowSuccess($"保存成功,影响{affect}行");
            }
            else
            {
                TipMessages.ShowError("保存失败,请检查数据是否正确");
            }
        }
        catch (Exception ex)
        {
            TipMessages.ShowError(ex.Message);
        }
    }

    /// <summary>
    ///     Reset Event.
    /// </summary>
    private void OnResetClick(object sender, EventArgs e)
    {
        try
        {
            TipMessageDb.GetInstance();
            var tabPage = tabControl.SelectedTab;
            var isShow = false;
            // Read only when isShow is true, and that happens only after one branch has set it.
            TipMessageType tipMessageType = default(TipMessageType);
            if (tabPage == tabPageTips)
            {
                isShow = GuardTips.GetInstance().ApplyDefaultTips();
                tipMessageType = TipMessageType.Led;
            }
            else if (tabPage == tabPageMessages)
            {
                isShow = GuardTipMessages.GetInstance().ApplyDefaultTips();
                tipMessageType = TipMessageType.Voice;
            }
            if (isShow)
            {
                // Refreshes the boxes from the dictionaries the guard objects now hold, so it must
                // run after ApplyDefaultTips.
                this.OnConfigDefaultShow(tipMessageType);
                TipMessages.ShowSuccess("已载入默认设置");
            }
            else
            {
                TipMessages.ShowSuccess("载入默认设置失败，请先保存此设置");
            }

        }
        catch (Exception ex)
        {
            TipMessages.ShowError(ex.Message);
        }
    }

    #endregion

    #region Private Methods

    /// <summary>
    ///     Init All.
    /// </summary>
    private void InitAll()
    {
        try
        {
            // The grid is configured first because AutoGenerateColumns must be off before
            // DataSource is set, or columns would be generated from the bound items. Any exception
            // here is only logged, so the form still opens, possibly partly filled.
            ViewDataGrid();
            ViewDataSource();
            ViewProperties();

        }
        catch (Exception ex)
        {
            LogHelper.Error(ex.Message);
        }
    }

    private void ViewDataGrid()
    {
        var grid = gridTags;

        grid.AutoGenerateColumns = false;
        grid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.DisplayedCells; // Auto Column Size.
        grid.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.DisplayedCells;       // Auto Row Size.
        grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;              // Allow one row selected.
    }

    /// <summary>
    ///     初始化数据源.
    /// </summary>
    private void ViewDataSource()
    {
        try
        {
            // Builds one binding item per TipKeys name, in declaration order. ToList is needed
            // because the grid binds to an IList, not to a lazy query.
            var data = Enum.GetNames(typeof(TipKeys)).Select(x => new StringBindingItem(x));
            gridTags.DataSource = data.ToList();
        }
        catch (Exception ex)
        {
            LogHelper.Error("初始化数据源失败:" + ex.Message);
        }
    }

    /// <summary>
    ///     初始化属性列表.
    /// </summary>
    private void ViewProperties()
    {
        var tips = GuardTips.GetInstance().ToTipDictionary();
        if (tips != null && tips.Count > 0)
        {
            // The messages panel is undocked and sized at 100 pixels per tip, so 5 tips give a
            // height of 500. Its height is replaced below when messages exist.
            flowMessages.Dock = DockStyle.None;
            flowMessages.Location = new Point(0, 0);
            flowMessages.Size = new Size(flowMessages.Parent.Width, tips.Count * 100);
            foreach (var item in tips)
            {
                // Tip boxes are multi-line, 80 pixels high and as wide as the tips panel; the
                // label text is the translated key.
                var textBox = new LabelTextBox()
                {
                    SizeType = SizeType.Percent,
                    LabelWidth = 30,
                    MultiLine = true,
                    Label = MultiLanguage.Instance.Trans(item.Key, string.Empty),
                    Text = item.Value,
                    Width = flowTips.Width,
                    Height = 80
                };
                textBox.TextBoxClick += OnTextBoxClick;
                _tipTextBoxes[item.Key] = textBox;
                flowTips.Controls.Add(textBox);
            }
        }

        var messages = GuardTipMessages.GetInstance().ToTipDictionary();
        // A null or empty dictionary skips this block and leaves the second tab empty.
        if (messages?.Count > 0)
        {
            // Allows 40 pixels per message for 35-pixel boxes, so 10 messages give 400.
            flowMessages.Height = messages.Count * 40;
            foreach (var item in messages)
            {
                var textBox = new LabelTextBox()
                {
                    SizeType = SizeType.Percent,
                    LabelWidth = 30,
                    Label = MultiLanguage.Instance.Trans(item.Key, string.Empty),
                    Text = item.Value,
                    Width = flowMessages.Width,
                    Height = 35
                };
                textBox.TextBoxClick += OnTextBoxClick;
                _messageTextBoxes[item.Key] = textBox;
                flowMessages.Controls.Add(textBox);
            }
        }

    }

    /// <summary>
    ///     Reset config Default's Show
    /// </summary>
    private void OnConfigDefaultShow(TipMessageType tipMessageType)
    {
        // Only boxes that already exist are updated. Default keys with no box from ViewProperties
        // are skipped, and no new boxes are added.
        switch (tipMessageType)
        {

            case TipMessageType.Led:
                var defaultNameValue2 = GuardTips.GetInstance().ToTipDictionary();
                foreach (var item in defaultNameValue2)
                {
                    _tipTextBoxes.TryGetValue(item.Key, out var labelTextBox);
                    if (labelTextBox != null)
                        labelTextBox.Text = item.Value;
                }
                break;
                // Same update for the second tab, through the message box map.
                case TipMessageType.Voice:
                var defaultNameValue = GuardTipMessages.GetInstance().ToTipDictionary();
                foreach (var item in defaultNameValue)
                {
                    _messageTextBoxes.TryGetValue(item.Key, out var labelTextBox);
                    if (labelTextBox != null)
                        labelTextBox.Text = item.Value;
                }
                break;
        }
    }

    #endregion
}
