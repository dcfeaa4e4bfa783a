/*
 * Builds a monitoring tile for one lane: it shows the lane name and an icon per device type,
 * streams up to two camera previews into its picture boxes, and adds buttons that manually trigger
 * plate cameras, open or close gates and switch traffic lights. A caller sets the lane and the
 * sub-stream flag and then calls RebuildControls, which reads the lane's devices and wires each
 * button to the device stored in its Tag. Opening a gate goes through button1_Click, which raises
 * a cancellable event to the handlers registered with AddGateHandler before calling OpenGate.
 * Double-clicking a preview moves its picture box into a maximized modal form and back, and the
 * context menu restarts a preview.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Alvimex.Comm;
using Alvimex.Controls;
using Alvimex.Devices;

public sealed partial class DeviceMonitorPanel : UserControl
{
    public sealed partial class GateOpeningEventArgs : CancelEventArgs
    {
        /// <summary>
        /// The gate about to be opened, set by button1_Click before the event is raised; handlers
        /// set the inherited Cancel to true to stop the open.
        /// </summary>
        private Gate _Gate;

        public Gate GetGate() => _Gate;

        public void SetGate(Gate value) => _Gate = value;
    }

    /// <summary>
    /// Delegate chain behind AddGateHandler and RemoveGateHandler; it is null while no handler is
    /// registered, which the ?.Invoke in button1_Click allows for.
    /// </summary>
    EventHandler<GateOpeningEventArgs> _OpenGateEvent = null;

    /// <summary>
    /// Adds a handler without a lock: it builds a new combined delegate from a snapshot and swaps
    /// it in only if the field still holds that snapshot; if another thread changed the field in
    /// between, CompareExchange returns the newer value and the loop retries with it.
    /// </summary>
    public void AddGateHandler(EventHandler<GateOpeningEventArgs> value)
    {
        EventHandler<GateOpeningEventArgs> target = _OpenGateEvent;
        EventHandler<GateOpeningEventArgs> eventHandler;
        EventHandler<GateOpeningEventArgs> value2;
        do
        {
            eventHandler = target;
            value2 = (EventHandler<GateOpeningEventArgs>)Delegate.Combine(eventHandler, value);
            target = Interlocked.CompareExchange(ref _OpenGateEvent, value2, eventHandler);
        }
        while ((object)target != eventHandler);
    }

    /// <summary>
    /// Same compare-and-swap loop as AddGateHandler, using Delegate.Remove; removing the last
    /// handler leaves the field null.
    /// </summary>
    public void RemoveGateHandler(EventHandler<GateOpeningEventArgs> value)
    {
        EventHandler<GateOpeningEventArgs> target = _OpenGateEvent;
        EventHandler<GateOpeningEventArgs> eventHandler;
        EventHandler<GateOpeningEventArgs> value2;
        do
        {
            eventHandler = target;
            value2 = (EventHandler<GateOpeningEventArgs>)Delegate.Remove(eventHandler, value);
            target = Interlocked.CompareExchange(ref _OpenGateEvent, value2, eventHandler);
        }
        while ((object)target != eventHandler);
    }

    public DeviceMonitorPanel()
    {
        // The control paints itself with all painting in WM_PAINT and double buffering, which cuts
        // flicker while previews and buttons redraw.
        SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
        InitializeComponent();
        DoubleBuffered = true;
        groupBox1.SetDoubleBuffer();
        myTableLayoutPanel1.SetDoubleBuffer();
        myTableLayoutPanel2.SetDoubleBuffer();
        flowLayoutPanel1.SetDoubleBuffer();
    }

    private LaneDevice _Lane;

    public LaneDevice GetLane()
    {
        return _Lane;
    }

    /// <summary>
    /// Only stores the lane; nothing is rebuilt until RebuildControls is called afterwards.
    /// </summary>
    public void SetLane(LaneDevice value)
    {
        _Lane = value;
    }

    /// <summary>
    /// Whether the previews use the cameras' sub stream (the PreviewBySubStream option).
    /// </summary>
    private bool _Active;

    public bool GetActive()
    {
        return _Active;
    }

    /// <summary>
    /// The flag is read each time a preview starts, so changing it affects only previews started
    /// later, such as a restart from the context menu.
    /// </summary>
    public void SetActive(bool value)
    {
        _Active = value;
    }

    /// <summary>
    /// Fills the tile from the current lane; with no lane nothing changes. Each exception is logged
    /// and ends the build where it happened, so controls added before the failure stay on screen.
    /// </summary>
    public void RebuildControls()
    {
        try
        {
            LaneDevice lane = GetLane();
            if (lane != null)
            {
                groupBox1.Text = lane.GetPassageName();
                // Distinct device types present on the lane, in enum order; each gets a disabled,
                // borderless 16x16 button used only as an icon, looked up in imageList1 by the
                // type's name.
                IEnumerable<DeviceType> source = from p in lane.GetDevices()
                                                 group p by p.DeviceType into p
                                                 select p.Key into p
                                                 orderby p
                                                 select p;
                if (source.Count() > 0)
                {
                    foreach (DeviceType item in source)
                    {
                        Button button = new Button
                        {
                            Size = new Size(16, 16),
                            BackColor = Color.Transparent,
                            FlatStyle = FlatStyle.Flat,
                            BackgroundImage = imageList1.Images[item.ToString()],
                            BackgroundImageLayout = ImageLayout.Zoom,
                            Enabled = false
                        };
                        button.FlatAppearance.BorderSize = 0;
                        flowLayoutPanel1.Controls.Add(button);
                    }
                }
                IEnumerable<Camera> enumerable = from p in lane.GetDevices()
                                                 where p is Camera
                                                 select (Camera)p;
                // Counting once decides the layout: zero cameras leaves both previews empty, one
                // gives the whole row to pictureBox1, two or more fill both boxes.
                int num = enumerable.Count();
                if (num > 0)
                {
                    // With three cameras, the first goes to pictureBox1 and the third
                    // (LastOrDefault) to pictureBox2; the middle one gets no preview.
                    Camera camera = enumerable.FirstOrDefault();
                    // The column styles are 50 percent each, so setting the second to 0 gives the
                    // first column the full width.
                    if (num == 1)
                    {
                        ((TableLayoutPanel)myTableLayoutPanel1).ColumnStyles[1].Width = 0f;
                    }
                    pictureBox1.Tag = camera;
                    // The handle is read here on the UI thread and only the captured IntPtr is
                    // passed into the background task.
                    IntPtr handle = pictureBox1.Handle;
                    // Preview runs off the UI thread and the task is discarded, so an exception it
                    // throws stays in that task and does not reach the catch below.
                    _ = Task.Run(() => camera.Preview(handle, isSubStream: GetActive()));
                    // The record button sits at the preview's top right; with the designer width
                    // of 143 its X is 143 - 60 + 5 = 88.
                    Button button2 = new Button
                    {
                        Text = Strings.Get("ManualRecord", 11, 55),
                        FlatStyle = FlatStyle.Flat,
                        ForeColor = Color.White,
                        BackColor = Color.FromArgb(11, 37, 88),
                        Font = new Font(Strings.Get("DialogFontName", 11, 65), 12f),
                        Size = new Size(60, 30),
                        Location = new Point(((Control)pictureBox1).Width - 60 + 5, ((Control)pictureBox1).Top),
                        Anchor = (AnchorStyles.Top | AnchorStyles.Right),
                        Tag = camera
                    };
                    button2.FlatAppearance.BorderSize = 0;
                    ((Control)panel1).Controls.Add(button2);
                    button2.BringToFront();
                    // The camera is read back from the button's Tag; a camera that is not an
                    // IPlateCamera makes the click do nothing.
                    button2.Click += (o, e) =>
                    {
                        if (o is Control control && control.Tag is IPlateCamera plate)
                        {
                            plate.ManualTrigger();
                        }
                    };
                    if (num > 1)
                    {
                        Camera camera2 = enumerable.LastOrDefault();
                        pictureBox2.Tag = camera2;
                        IntPtr handle2 = pictureBox2.Handle;
                        _ = Task.Run(() => camera2.Preview(handle2, isSubStream: GetActive()));
                        button2 = new Button
                        {
                            Text = Strings.Get("ManualRecord", 11, 55),
                            FlatStyle = FlatStyle.Flat,
                            ForeColor = Color.White,
                            BackColor = Color.FromArgb(11, 37, 88),
                            Font = new Font(Strings.Get("DialogFontName", 11, 65), 12f),
                            Size = new Size(60, 30),
                            Location = new Point(((Control)pictureBox2).Width - 60 + 6, ((Control)panel2).Top),
                            Anchor = (AnchorStyles.Top | AnchorStyles.Right),
                            Tag = camera2
                        };
                        button2.FlatAppearance.BorderSize = 0;
                        ((Control)panel2).Controls.Add(button2);
                        button2.BringToFront();
                        button2.Click += (o, e) =>
                        {
                            if (o is Control control && control.Tag is IPlateCamera plate)
                            {
                                plate.ManualTrigger();
                            }
                        };
                    }
                }
                IEnumerable<NormalGate> enumerable2 = from p in lane.GetDevices()
                                                      where p is NormalGate
                                                      select (NormalGate)p;
                int num2 = 0;
                foreach (NormalGate item2 in enumerable2)
                {
                    num2++;
                    // Numbers the labels only when the lane has several gates: two gates give "-1"
                    // and "-2", a single gate gets no suffix. The query is counted again on each
                    // pass.
                    string text = ((enumerable2.Count() > 1) ? $"-{num2}" : string.Empty);
                    // Each gate button is enabled only when its digital-output index is set (above
                    // -1); the gate is kept in Tag for the click handler.
                    Button button3 = new Button
                    {
                        Text = Strings.Get("OpenGate", 11, 55) + text,
                        Size = new Size(75, 30),
                        BackColor = Color.LightSkyBlue,
                        FlatStyle = FlatStyle.Flat,
                        Anchor = AnchorStyles.None,
                        Enabled = (item2.OpenDOIndex > -1),
                        Tag = item2
                    };
                    button3.FlatAppearance.BorderSize = 0;
                    ((Control)myTableLayoutPanel2).Controls.Add(button3);
                    // Opening goes through button1_Click so registered handlers can cancel it,
                    // while the close button below calls CloseGate directly with no event.
                    button3.Click += button1_Click;
                    Button button4 = new Button
                    {
                        Text = Strings.Get("CloseGate", 11, 55) + text,
                        Size = new Size(75, 30),
                        BackColor = Color.LightSkyBlue,
                        FlatStyle = FlatStyle.Flat,
                        Anchor = AnchorStyles.None,
                        Enabled = (item2.CloseDOIndex > -1),
                        Tag = item2
                    };
                    button4.FlatAppearance.BorderSize = 0;
                    ((Control)myTableLayoutPanel2).Controls.Add(button4);
                    button4.Click += (o, e) =>
                    {
                        if (o is Control control && control.Tag is Gate gate)
                        {
                            gate.CloseGate();
                        }
                    };
                }
                IEnumerable<ITrafficLight> enumerable3 = from p in lane.GetDevices()
                                                         where p is ITrafficLight
                                                         select (ITrafficLight)p;
                foreach (ITrafficLight item3 in enumerable3)
                {
                    string text2 = ((enumerable2.Count() > 1) ? $"-{num2}" : string.Empty);
                    Button button5 = new Button
                    {
                        Text = Strings.Get("Green", 11, 55) + text2,
                        Size = new Size(75, 30),
                        BackColor = Color.LightSkyBlue,
                        ForeColor = Color.Green,
                        FlatStyle = FlatStyle.Flat,
                        Anchor = AnchorStyles.None,
                        Tag = item3
                    };
                    button5.FlatAppearance.BorderSize = 0;
                    ((Control)myTableLayoutPanel2).Controls.Add(button5);
                    button5.Click += (o, e) =>
                    {
                        if (o is Control control && control.Tag is ITrafficLight trafficLight)
                        {
                            trafficLight.TurnGreenLight();
                        }
                    };
                    Button button6 = new Button
                    {
                        Text = Strings.Get("Red", 11, 55) + text2,
                        Size = new Size(75, 30),
                        BackColor = Color.LightSkyBlue,
                        ForeColor = Color.Red,
                        FlatStyle = FlatStyle.Flat,
                        Anchor = AnchorStyles.None,
                        Tag = item3
                    };
                    button6.FlatAppearance.BorderSize = 0;
                    ((Control)myTableLayoutPanel2).Controls.Add(button6);
                    button6.Click += (o, e) =>
                    {
                        if (o is Control control && control.Tag is ITrafficLight trafficLight)
                        {
                            trafficLight.TurnRedLight();
                        }
                    };
                }
            }
        }
        catch (Exception ex)
        {
            LogHelper.Error("MainFormPanel.Show Error:" + ex.Message);
        }
    }

    /// <summary>
    /// Restarts the preview in the picture box that was right-clicked: the menu's SourceControl is
    /// that box, and its Tag holds the camera. A box with no camera is left alone; the restart runs
    /// on the UI thread with the current sub-stream flag.
    /// </summary>
    private void toolStripMenuItem1_Click(object sender, EventArgs e)
    {
        try
        {
            ContextMenuStrip contextMenuStrip = (sender as ToolStripMenuItem)?.Owner as ContextMenuStrip;
            Control control = contextMenuStrip?.SourceControl;
            if (control != null)
            {
                Camera camera = control.Tag as Camera;
                camera?.StopPreview(null);
                camera?.Preview(control.GetHandle(), isSubStream: GetActive());
            }
        }
        catch (Exception ex)
        {
            TipMessages.ShowError(ex.Message);
        }
    }

    /// <summary>
    /// Handles every gate open button. The button stays disabled while handlers run and OpenGate
    /// executes, and the finally block enables it again even when an error is shown.
    /// </summary>
    private void button1_Click(object sender, EventArgs e)
    {
        Control control = sender as Control;
        if (control != null)
        {
            try
            {
                control.Enabled = false;
                Gate gate = (sender as Control)?.Tag as Gate;
                if (gate != null)
                {
                    GateOpeningEventArgs openGateEventArgs = new GateOpeningEventArgs();
                    openGateEventArgs.SetGate(gate);
                    GateOpeningEventArgs openGateEventArgs2 = openGateEventArgs;
                    // Handlers run one after another on the same args, so the Cancel value left by
                    // the last one decides whether the gate opens.
                    _OpenGateEvent?.Invoke(this, openGateEventArgs2);
                    if (!openGateEventArgs2.Cancel)
                    {
                        gate.OpenGate();
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                control.Enabled = true;
            }
        }
    }

    /// <summary>
    /// Double-click toggles full screen for a preview. When the picture box already sits in a form,
    /// the form is closed; otherwise a maximized modal form is created and the box is moved into
    /// it, with its previous parent kept in the form's Tag so Form_FormClosing can move it back.
    /// </summary>
    private void MaxClickHandler(object sender, MouseEventArgs e)
    {
        try
        {
            if (sender is PictureBox pictureBox)
            {
                Control parent = pictureBox.Parent;
                if (parent is Form f0)
                {
                    f0.Close();
                }
                else if (pictureBox.Tag is Camera camera)
                {
                    Form form = new Form();
                    form.Tag = parent;
                    form.Text = camera.DeviceName;
                    form.Icon = imageList1.Images[camera.DeviceType.ToString()]?.ToIcon();
                    form.WindowState = FormWindowState.Maximized;
                    form.MinimizeBox = false;
                    form.MaximizeBox = false;
                    form.FormClosing += Form_FormClosing;
                    pictureBox.Parent = form;
                    // ShowDialog blocks until the form closes, which happens after the next
                    // double-click on the moved picture box.
                    form.ShowDialog();
                    form.BringToFront();
                }
            }
        }
        catch (Exception ex)
        {
            TimeoutMessageBox.Show(ex.Message, null, MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1, 5000);
        }
    }

    /// <summary>
    /// Moves the first picture box found in the closing form back to the parent stored in its Tag,
    /// so the preview returns to its panel.
    /// </summary>
    private static void Form_FormClosing(object sender, FormClosingEventArgs e)
    {
        Form form = sender as Form;
        if (form?.Controls.Cast<Control>().FirstOrDefault((Control p) => p is PictureBox) is PictureBox pictureBox && form.Tag is Control control)
        {
            pictureBox.Parent = control;
        }
    }

    /// <summary>
    /// Container that owns imageList1 and contextMenuStrip1, which are created with it; Dispose
    /// releases them through it.
    /// </summary>
    private IContainer components = null;
    private GroupBox groupBox1;
    private PictureBox pictureBox1;
    private PictureBox pictureBox2;
    private ImageList imageList1;
    private FlowLayoutPanel flowLayoutPanel1;
    private Panel panel1;
    private Panel panel2;
    private ContextMenuStrip contextMenuStrip1;
    private ToolStripMenuItem toolStripMenuItem1;
    private MyTableLayoutPanel myTableLayoutPanel1;
    private MyTableLayoutPanel myTableLayoutPanel2;

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Lays out two equal preview panels over a bottom bar of three 70-pixel columns whose first
    /// column is taken by the device-icon strip across both rows; buttons that RebuildControls adds
    /// to that bar fill the remaining cells in order, columns 1 and 2 of the first row, then those
    /// of the second row.
    /// </summary>
    private void InitializeComponent()
    {
        components = new Container();
        ComponentResourceManager resources = new ComponentResourceManager(typeof(DeviceMonitorPanel));
        groupBox1 = new GroupBox();
        myTableLayoutPanel1 = new MyTableLayoutPanel();
        panel1 = new Panel();
        pictureBox1 = new PictureBox();
        panel2 = new Panel();
        pictureBox2 = new PictureBox();
        myTableLayoutPanel2 = new MyTableLayoutPanel();
        flowLayoutPanel1 = new FlowLayoutPanel();
        imageList1 = new ImageList(components);
        contextMenuStrip1 = new ContextMenuStrip(components);
        toolStripMenuItem1 = new ToolStripMenuItem();
        groupBox1.SuspendLayout();
        myTableLayoutPanel1.SuspendLayout();
        panel1.SuspendLayout();
        ((ISupportInitialize)pictureBox1).BeginInit();
        panel2.SuspendLayout();
        ((ISupportInitialize)pictureBox2).BeginInit();
        myTableLayoutPanel2.SuspendLayout();
        contextMenuStrip1.SuspendLayout();
        SuspendLayout();
        groupBox1.Controls.Add(myTableLayoutPanel1);
        groupBox1.Controls.Add(myTableLayoutPanel2);
        groupBox1.Dock = DockStyle.Fill;
        groupBox1.ForeColor = Color.White;
        groupBox1.Location = new Point(0, 0);
        groupBox1.Name = "groupBox1";
        groupBox1.Size = new Size(305, 276);
        groupBox1.TabIndex = 0;
        groupBox1.TabStop = false;
        groupBox1.Text = "";
        myTableLayoutPanel1.ColumnCount = 2;
        myTableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50f));
        myTableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50f));
        myTableLayoutPanel1.Controls.Add(panel1, 0, 0);
        myTableLayoutPanel1.Controls.Add(panel2, 1, 0);
        myTableLayoutPanel1.Dock = DockStyle.Fill;
        myTableLayoutPanel1.Location = new Point(3, 17);
        myTableLayoutPanel1.Name = "myTableLayoutPanel1";
        myTableLayoutPanel1.RowCount = 1;
        myTableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 50f));
        myTableLayoutPanel1.Size = new Size(299, 156);
        myTableLayoutPanel1.TabIndex = 0;
        panel1.Controls.Add(pictureBox1);
        panel1.Dock = DockStyle.Fill;
        panel1.Location = new Point(3, 3);
        panel1.Name = "panel1";
        panel1.Size = new Size(143, 150);
        panel1.TabIndex = 1;
        pictureBox1.ContextMenuStrip = contextMenuStrip1;
        pictureBox1.Dock = DockStyle.Fill;
        pictureBox1.Location = new Point(0, 0);
        pictureBox1.Name = "pictureBox1";
        pictureBox1.Size = new Size(143, 150);
        pictureBox1.TabIndex = 0;
        pictureBox1.TabStop = false;
        pictureBox1.MouseDoubleClick += MaxClickHandler;
        panel2.Controls.Add(pictureBox2);
        panel2.Dock = DockStyle.Fill;
        panel2.Location = new Point(152, 3);
        panel2.Name = "panel2";
        panel2.Size = new Size(144, 150);
        panel2.TabIndex = 1;
        pictureBox2.ContextMenuStrip = contextMenuStrip1;
        pictureBox2.Dock = DockStyle.Fill;
        pictureBox2.Location = new Point(0, 0);
        pictureBox2.Name = "pictureBox2";
        pictureBox2.Size = new Size(144, 150);
        pictureBox2.TabIndex = 1;
        pictureBox2.TabStop = false;
        pictureBox2.MouseDoubleClick += MaxClickHandler;
        myTableLayoutPanel2.ColumnCount = 3;
        myTableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 70f));
        myTableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 70f));
        myTableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 70f));
        myTableLayoutPanel2.Controls.Add(flowLayoutPanel1, 0, 0);
        myTableLayoutPanel2.Dock = DockStyle.Bottom;
        myTableLayoutPanel2.Location = new Point(3, 173);
        myTableLayoutPanel2.Name = "myTableLayoutPanel2";
        myTableLayoutPanel2.RowCount = 2;
        myTableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Percent, 50f));
        myTableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Percent, 50f));
        myTableLayoutPanel2.Size = new Size(299, 100);
        myTableLayoutPanel2.TabIndex = 1;
        flowLayoutPanel1.Dock = DockStyle.Fill;
        flowLayoutPanel1.Location = new Point(3, 3);
        flowLayoutPanel1.Name = "flowLayoutPanel1";
        myTableLayoutPanel2.SetRowSpan(flowLayoutPanel1, 2);
        flowLayoutPanel1.Size = new Size(64, 94);
        flowLayoutPanel1.TabIndex = 0;
        imageList1.ImageStream = (ImageListStreamer)resources.GetObject("imageList1.ImageStream");
        imageList1.TransparentColor = Color.Transparent;
        imageList1.Images.SetKeyName(0, "");
        imageList1.Images.SetKeyName(1, "");
        imageList1.Images.SetKeyName(2, "");
        imageList1.Images.SetKeyName(3, "");
        imageList1.Images.SetKeyName(4, "");
        imageList1.Images.SetKeyName(5, "");
        contextMenuStrip1.Items.AddRange(new ToolStripItem[] { toolStripMenuItem1 });
        contextMenuStrip1.Name = "contextMenuStrip1";
        contextMenuStrip1.Size = new Size(125, 26);
        toolStripMenuItem1.Name = "toolStripMenuItem1";
        toolStripMenuItem1.Size = new Size(124, 22);
        toolStripMenuItem1.Text = "";
        toolStripMenuItem1.Click += toolStripMenuItem1_Click;
        AutoScaleDimensions = new SizeF(6f, 12f);
        AutoScaleMode = AutoScaleMode.Font;
        Controls.Add(groupBox1);
        ForeColor = Color.White;
        Name = "DeviceMonitorPanel";
        Size = new Size(305, 276);
        groupBox1.ResumeLayout(false);
        myTableLayoutPanel1.ResumeLayout(false);
        panel1.ResumeLayout(false);
        ((ISupportInitialize)pictureBox1).EndInit();
        panel2.ResumeLayout(false);
        ((ISupportInitialize)pictureBox2).EndInit();
        myTableLayoutPanel2.ResumeLayout(false);
        contextMenuStrip1.ResumeLayout(false);
        ResumeLayout(false);
    }
}
