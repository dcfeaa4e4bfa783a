/*
 * Borderless, topmost notice window that slides in at the lower right of the primary screen and
 * closes itself after a set number of seconds. ShowMessage stores the text and puts it in the text
 * box after a line holding the current time, formatted with a pattern from IntegrityChecker. It
 * then shows the form without blocking, over the given owner. On Load the form is translated
 * through MultiLanguage, positioned, animated, and a one-second timer is started; each tick counts
 * one second until the limit closes the form. Hovering over the text pauses the countdown and
 * leaving it restarts the count from zero, and clicking the close image closes the form at once.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Alvimex.Comm;

/// <summary>
/// 弹出窗口
/// 不阻塞线程
/// </summary>
public sealed class NotificationPopup : Form
{
    /// <summary>
    /// Shows the window with an animation.
    /// </summary>
    [DllImport("user32.dll")]
    static extern bool AnimateWindow(IntPtr hwn, int time, int flags);
    
    /// <summary>
    /// Seconds the popup has been shown.
    /// </summary>
    int stayDurationSeconds = 0;
    
    /// <summary>
    /// Seconds to show the popup before closing it.
    /// </summary>
    int popupMaxSeconds = 5; // Pop up display for 5 seconds

    /// <summary>
    /// Slide animation
    /// </summary>
    int animateStyle = 0x40000; // AW_SLIDE
    
    /// <summary>
    /// OR'd with animateStyle in StickMessageLoad to form the AnimateWindow flags.
    /// </summary>
    int animateDirection = 8; // AW_VER_NEGATIVE

    // Animation coordinates


    int max_x;

    /// <summary>
    /// Set in StickMessageLoad from the working area's width and height, without its X and Y
    /// offset.
    /// </summary>
    int max_y;

    /// <summary>
    /// Working-area size minus form size: a 1920x1040 area and the 317x269 form give a start point
    /// of (1603, 771).
    /// </summary>
    int start_x;
    
    int start_y;

    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// Handlers are attached after InitializeComponent because that is where the controls are
    /// created.
    /// </summary>
    public NotificationPopup()
    {
        InitializeComponent();
        this.Load += new EventHandler(StickMessageLoad);
        this.animationTimer.Tick += new EventHandler(AnimationTimerTick);
        this.closeImageBox.Click += new EventHandler(PictureBoxClick);
        this.displayTextBox.MouseEnter += new EventHandler(TextBoxMouseEnter);
        this.displayTextBox.MouseLeave += new EventHandler(TextBoxMouseLeave);
    }

    /// <summary>
    /// Pause
    /// </summary>

    private void TextBoxMouseEnter(object sender, EventArgs e)
    {
        // Resetting the count means the full popupMaxSeconds runs again once the pointer leaves.
        stayDurationSeconds = 0;
        animationTimer.Enabled = false;
    }
    
    /// <summary>
    /// Resume
    /// </summary>

    private void TextBoxMouseLeave(object sender, EventArgs e)
    {
        stayDurationSeconds = 0;
        animationTimer.Enabled = true;
    }

    /// <summary>
    /// Looks for a Click handler whose method name equals s by reading the control's non-public
    /// Events list through reflection; the event key always comes from Control.EventClick, and
    /// false is returned when no Click handler is attached.
    /// </summary>
    private bool IsAdded(Type t, Control c, string s)
    {
        bool flag = false;
        PropertyInfo property = t.GetProperty("Events", BindingFlags.Instance | BindingFlags.NonPublic);
        EventHandlerList eventHandlerList = (EventHandlerList)property.GetValue(c, null);
        FieldInfo field = typeof(Control).GetField("EventClick", BindingFlags.Static | BindingFlags.NonPublic);
        Delegate @delegate = eventHandlerList[field.GetValue(null)];
        if (@delegate == null)
        {
            return flag;
        }

        Delegate[] invocationList = @delegate.GetInvocationList();
        foreach (Delegate delegate2 in invocationList)
        {
            if (delegate2.Method.Name == s)
            {
                flag = true;
                break;
            }
        }

        return flag;
    }
    
    /// <summary>
    /// closeImageBox click close
    /// </summary>
    private void PictureBoxClick(object sender, EventArgs e)
    {
        Close();
    }

    public void ShowMessage(IWin32Window window, string txt, int Seconds)
    {
        this.TopMost = true;
        // Counted in timer ticks of 1000 ms; zero or a negative value closes the form on the first
        // tick.
        popupMaxSeconds = Seconds;
        SetMessage(txt);
        // Only the text box gets the time line; the stored message stays as passed.
        this.displayTextBox.Text = DateTime.Now.ToString(IntegrityChecker.auu(1244151655)) + "\n" + txt;
        // Show with an owner is non-modal, so this call returns at once.
        this.Show(window);
    }

    private void AnimationTimerTick(object sender, EventArgs e)
    {
        // Runs once a second while the timer is enabled; hovering disables it.
        stayDurationSeconds++;
        if (stayDurationSeconds >= popupMaxSeconds)
        {
            Close();
        }
    }
    
    public string GetMessage()
    {
        return _txt;
    }

    public void SetMessage(string value)
    {
        _txt = value;
    }

    private void StickMessageLoad(object sender, EventArgs e)
    {
        MultiLanguage.Instance.Trans(this.Name, this, true);
        Rectangle workingArea = Screen.PrimaryScreen.WorkingArea;
        max_y = workingArea.Height;
        max_x = workingArea.Width;
        // Subtracting the form's size keeps the whole form inside the working area.
        start_x = max_x - base.Width;
        start_y = max_y - base.Height;
        base.Location = new Point(start_x, start_y);
        // AnimateWindow returns only after its 1000 ms animation, so the countdown starts after
        // the slide finishes.
        AnimateWindow(base.Handle, 1000, animateStyle | animateDirection);
        animationTimer.Enabled = true;
    }
    
    private string _txt;

    /// <summary>
    /// <inheritdoc/>
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            // The container owns animationTimer, so the timer is disposed here.
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    #region Designer generated code
    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        this.animationTimer = new System.Windows.Forms.Timer(this.components);
        this.formHeaderPanel = new System.Windows.Forms.Panel();
        this.captionLabel = new System.Windows.Forms.Label();
        this.closeImageBox = new System.Windows.Forms.PictureBox();
        this.displayTextBox = new System.Windows.Forms.TextBox();
        this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
        this.formHeaderPanel.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.closeImageBox)).BeginInit();
        this.tableLayoutPanel1.SuspendLayout();
        this.SuspendLayout();
        // 
        // animationTimer
        // 
        this.animationTimer.Interval = 1000;
        // 
        // formHeaderPanel
        // 
        this.formHeaderPanel.BackColor = System.Drawing.Color.MediumBlue;
        this.formHeaderPanel.Controls.Add(this.captionLabel);
        this.formHeaderPanel.Controls.Add(this.closeImageBox);
        this.formHeaderPanel.Dock = System.Windows.Forms.DockStyle.Top;
        this.formHeaderPanel.Location = new System.Drawing.Point(0, 0);
        this.formHeaderPanel.Name = "formHeaderPanel";
        this.formHeaderPanel.Size = new System.Drawing.Size(317, 31);
        this.formHeaderPanel.TabIndex = 0;
        // 
        // captionLabel
        // 
        this.captionLabel.Dock = System.Windows.Forms.DockStyle.Fill;
        this.captionLabel.Font = new System.Drawing.Font("microsoft sans serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
        this.captionLabel.ForeColor = System.Drawing.Color.White;
        this.captionLabel.Location = new System.Drawing.Point(0, 0);
        this.captionLabel.Name = "captionLabel";
        this.captionLabel.Size = new System.Drawing.Size(287, 31);
        this.captionLabel.TabIndex = 3;
        this.captionLabel.Text = "S_OperateSuccess";
        this.captionLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        // 
        // closeImageBox
        // 
        this.closeImageBox.Dock = System.Windows.Forms.DockStyle.Right;
        this.closeImageBox.Image = StaticResource.Get_3761_32x();
        this.closeImageBox.Location = new System.Drawing.Point(287, 0);
        this.closeImageBox.Name = "closeImageBox";
        this.closeImageBox.Size = new System.Drawing.Size(30, 31);
        this.closeImageBox.TabIndex = 0;
        this.closeImageBox.TabStop = false;
        // 
        // displayTextBox
        // 
        this.displayTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
        this.displayTextBox.Font = new System.Drawing.Font("microsoft sans serif", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
        this.displayTextBox.Location = new System.Drawing.Point(10, 10);
        this.displayTextBox.Margin = new System.Windows.Forms.Padding(10);
        this.displayTextBox.Multiline = true;
        this.displayTextBox.Name = "displayTextBox";
        this.displayTextBox.ReadOnly = true;
        this.displayTextBox.Size = new System.Drawing.Size(297, 218);
        this.displayTextBox.TabIndex = 1;
        // 
        // tableLayoutPanel1
        // 
        this.tableLayoutPanel1.ColumnCount = 1;
        this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
        this.tableLayoutPanel1.Controls.Add(this.displayTextBox, 0, 0);
        this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
        this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 31);
        this.tableLayoutPanel1.Name = "tableLayoutPanel1";
        this.tableLayoutPanel1.RowCount = 1;
        this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
        this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 238F));
        this.tableLayoutPanel1.Size = new System.Drawing.Size(317, 238);
        this.tableLayoutPanel1.TabIndex = 3;
        // 
        // StickMessage
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(9)))), ((int)(((byte)(40)))));
        this.ClientSize = new System.Drawing.Size(317, 269);
        this.Controls.Add(this.tableLayoutPanel1);
        this.Controls.Add(this.formHeaderPanel);
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
        this.Name = "StickMessage";
        this.Text = "StickMessage";
        this.formHeaderPanel.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.closeImageBox)).EndInit();
        this.tableLayoutPanel1.ResumeLayout(false);
        this.tableLayoutPanel1.PerformLayout();
        this.ResumeLayout(false);

    }
    #endregion
    
    #region
    [DllImport("User32.dll")]
    public static extern IntPtr GetActiveWindow();

    [DllImport("User32.dll")]
    public static extern IntPtr SetActiveWindow(IntPtr value);
    #endregion

    /// <summary>
    /// Created in InitializeComponent; the timer is added to components.
    /// </summary>
    private Timer animationTimer;
    private Panel formHeaderPanel;
    private PictureBox closeImageBox;
    private TextBox displayTextBox;
    private Label captionLabel;
    private TableLayoutPanel tableLayoutPanel1;
}
