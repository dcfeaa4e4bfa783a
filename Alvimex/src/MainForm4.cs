/*
 * A test form for one plate camera. Open connects a KDCamera at the typed address, starts a
 * preview in the picture box, subscribes to plate events and then connects an LED through that
 * camera. Before Open, camera and led are null, so the other buttons' null-conditional calls reach
 * no device. Results and recognized plates are appended to the log box.
 */
using Alvimex.Comm;
using Alvimex.Devices;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Net.Sockets;
using System.Windows.Forms;

public sealed partial class MainForm4 : Form
{
    //相机
    private KDCamera camera;
    //信号灯
    private Led led;
    //预览句柄
    private object previewHandle;
    private System.Windows.Forms.PictureBox previewPictureBox;
    private System.Windows.Forms.Button openButton;
    private System.Windows.Forms.TextBox logTextBox;
    private System.Windows.Forms.Button stopPreviewButton;
    private System.Windows.Forms.Button triggerButton;
    private System.Windows.Forms.Button rebootButton;
    private System.Windows.Forms.Button passButton;
    private System.Windows.Forms.TextBox addressTextBox;
    private System.Windows.Forms.CheckBox optionCheckBox;
    private System.Windows.Forms.Button displayTextButton;
    /// <summary>
    /// Starts true, so the first Pass click flips it to false and turns the light red; each later
    /// click alternates.
    /// </summary>
    private bool isPassing = true;
    private System.ComponentModel.IContainer components = null;

    public MainForm4()
    {
        InitializeComponent();
    }

    void OnPlateRecognized(object sender, PlateInfo plate)
    {
        AppendLog($"{plate.CameraIP}|{plate.Plate}|{ plate.PlateColor }|{ plate.ReceivingTime }");
    }

    void AppendLog(string message)
    {
        logTextBox.InsertLine(message);
    }

    /// <summary>
    /// 打开: connects the camera at the address, previews it (sub stream when ticked) and reaches
    /// the LED through the camera's pass-through port.
    /// </summary>
    void OpenButton_Click(object sender, EventArgs e)
    {
        // Each click builds a new camera with a fresh GUID as its DeviceId, and the LED below is
        // tied to that id.
        camera = new KDCamera { DeviceId = Guid.NewGuid().ToString(), IP = addressTextBox.Text.Trim() };
        camera.PlateReceived += OnPlateRecognized;
        AppendLog(camera.Connect().Message);
        var k = camera.Preview(previewPictureBox.Handle, optionCheckBox.Checked);
        // Kept so StopPreviewButton_Click can pass the same handle back to StopPreview.
        previewHandle = k.Data;
        AppendLog(k.Message);
        // Must come after the camera is created, since PortDevice takes camera.DeviceId.
        led = new KD8000Led { PortType = PortType.TransPort, PortDevice = camera.DeviceId };
        AppendLog(led.Connect().Message);
    }

    /// <summary>
    /// 停止预览
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    void StopPreviewButton_Click(object sender, EventArgs e)
    {
        var k = camera?.StopPreview(previewHandle);
        AppendLog(k?.Message);
    }

    /// <summary>
    /// 手动触发
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    void TriggerButton_Click(object sender, EventArgs e)
    {
        // With no camera, k is null, which does not equal true, so the failure text is logged.
        bool @do = true;
        var k = camera?.ManualTrigger();
        AppendLog(k == @do ? "触发成功" : "触发失败");
    }

    /// <summary>
    /// 重启
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    void RebootButton_Click(object sender, EventArgs e)
    {
        var k = camera?.Reboot();
        AppendLog(k?.Message);
    }

    /// <summary>
    /// 通行
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    void PassButton_Click(object sender, EventArgs e)
    {
        isPassing = !isPassing;
        if (isPassing)
        {
            (led as ITrafficLight)?.TurnGreenLight();
        }
        else
        {
            (led as ITrafficLight)?.TurnRedLight();
        }
    }

    /// <summary>
    /// 文字显示
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    void DisplayTextButton_Click(object sender, EventArgs e)
    {
        // An upper-case GUID split on '-' gives five groups of 8, 4, 4, 4 and 12 hex characters,
        // each sent as one LED line.
        var k = Guid.NewGuid().ToString().ToUpper().Split('-');
        led?.DisplayLines(k);
    }
    protected override void Dispose(bool disposing)
    {
        var @do = disposing && components != null;
        if (@do)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Lays out the controls and wires each button's Click; the address box and check box get no
    /// handler and are only read by OpenButton_Click. Control names and texts come from
    /// IntegrityChecker.auu calls.
    /// </summary>
    private void InitializeComponent()
    {
        this.previewPictureBox = new System.Windows.Forms.PictureBox();
        this.openButton = new System.Windows.Forms.Button();
        this.logTextBox = new System.Windows.Forms.TextBox();
        this.stopPreviewButton = new System.Windows.Forms.Button();
        this.triggerButton = new System.Windows.Forms.Button();
        this.rebootButton = new System.Windows.Forms.Button();
        this.passButton = new System.Windows.Forms.Button();
        this.addressTextBox = new System.Windows.Forms.TextBox();
        this.optionCheckBox = new System.Windows.Forms.CheckBox();
        this.displayTextButton = new System.Windows.Forms.Button();
        ((System.ComponentModel.ISupportInitialize)(this.previewPictureBox)).BeginInit();
        this.SuspendLayout();
        // 
        // previewPictureBox
        // 
        this.previewPictureBox.Location = new System.Drawing.Point(8, 7);
        this.previewPictureBox.Name = IntegrityChecker.auu(1244199338);
        this.previewPictureBox.Size = new System.Drawing.Size(484, 437);
        this.previewPictureBox.TabIndex = 0;
        this.previewPictureBox.TabStop = false;
        // 
        // openButton
        // 
        this.openButton.Location = new System.Drawing.Point(507, 49);
        this.openButton.Name = IntegrityChecker.auu(1244199354);
        this.openButton.Size = new System.Drawing.Size(67, 24);
        this.openButton.TabIndex = 1;
        this.openButton.Text = IntegrityChecker.auu(1244199501);
        this.openButton.UseVisualStyleBackColor = true;
        this.openButton.Click += new System.EventHandler(this.OpenButton_Click);
        // 
        // logTextBox
        // 
        this.logTextBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(37)))), ((int)(((byte)(37)))), ((int)(((byte)(38)))));
        this.logTextBox.ForeColor = System.Drawing.Color.White;
        this.logTextBox.Location = new System.Drawing.Point(507, 133);
        this.logTextBox.Multiline = true;
        this.logTextBox.Name = IntegrityChecker.auu(1244199494);
        this.logTextBox.ReadOnly = true;
        this.logTextBox.Size = new System.Drawing.Size(289, 310);
        this.logTextBox.TabIndex = 2;
        // 
        // stopPreviewButton
        // 
        this.stopPreviewButton.Location = new System.Drawing.Point(602, 49);
        this.stopPreviewButton.Name = IntegrityChecker.auu(1244199509);
        this.stopPreviewButton.Size = new System.Drawing.Size(67, 24);
        this.stopPreviewButton.TabIndex = 3;
        this.stopPreviewButton.Text = IntegrityChecker.auu(1244199523);
        this.stopPreviewButton.UseVisualStyleBackColor = true;
        this.stopPreviewButton.Click += new System.EventHandler(this.StopPreviewButton_Click);
        // 
        // triggerButton
        // 
        this.triggerButton.Location = new System.Drawing.Point(697, 49);
        this.triggerButton.Name = IntegrityChecker.auu(1244199548);
        this.triggerButton.Size = new System.Drawing.Size(67, 24);
        this.triggerButton.TabIndex = 4;
        this.triggerButton.Text = IntegrityChecker.auu(1244199439);
        this.triggerButton.UseVisualStyleBackColor = true;
        this.triggerButton.Click += new System.EventHandler(this.TriggerButton_Click);
        // 
        // rebootButton
        // 
        this.rebootButton.Location = new System.Drawing.Point(507, 89);
        this.rebootButton.Name = IntegrityChecker.auu(1244199448);
        this.rebootButton.Size = new System.Drawing.Size(67, 24);
        this.rebootButton.TabIndex = 5;
        this.rebootButton.Text = IntegrityChecker.auu(1244199464);
        this.rebootButton.UseVisualStyleBackColor = true;
        this.rebootButton.Click += new System.EventHandler(this.RebootButton_Click);
        // 
        // passButton
        // 
        this.passButton.Location = new System.Drawing.Point(602, 89);
        this.passButton.Name = IntegrityChecker.auu(1244199461);
        this.passButton.Size = new System.Drawing.Size(67, 24);
        this.passButton.TabIndex = 6;
        this.passButton.Text = IntegrityChecker.auu(1244199627);
        this.passButton.UseVisualStyleBackColor = true;
        this.passButton.Click += new System.EventHandler(this.PassButton_Click);
        // 
        // addressTextBox
        // 
        this.addressTextBox.Location = new System.Drawing.Point(507, 12);
        this.addressTextBox.Name = IntegrityChecker.auu(1244199622);
        this.addressTextBox.Size = new System.Drawing.Size(122, 21);
        this.addressTextBox.TabIndex = 7;
        this.addressTextBox.Text = IntegrityChecker.auu(1244199634);
        // 
        // optionCheckBox
        // 
        this.optionCheckBox.AutoSize = true;
        this.optionCheckBox.ForeColor = System.Drawing.Color.White;
        this.optionCheckBox.Location = new System.Drawing.Point(668, 16);
        this.optionCheckBox.Name = IntegrityChecker.auu(1244199654);
        this.optionCheckBox.Size = new System.Drawing.Size(60, 16);
        this.optionCheckBox.TabIndex = 8;
        this.optionCheckBox.Text = IntegrityChecker.auu(1244199564);
        this.optionCheckBox.UseVisualStyleBackColor = true;
        // 
        // displayTextButton
        // 
        this.displayTextButton.Location = new System.Drawing.Point(697, 89);
        this.displayTextButton.Name = IntegrityChecker.auu(1244199579);
        this.displayTextButton.Size = new System.Drawing.Size(67, 24);
        this.displayTextButton.TabIndex = 9;
        this.displayTextButton.Text = IntegrityChecker.auu(1244199597);
        this.displayTextButton.UseVisualStyleBackColor = true;
        this.displayTextButton.Click += new System.EventHandler(this.DisplayTextButton_Click);
        // 
        // MainForm4
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(37)))), ((int)(((byte)(37)))), ((int)(((byte)(38)))));
        this.ClientSize = new System.Drawing.Size(800, 450);
        this.Controls.Add(this.displayTextButton);
        this.Controls.Add(this.optionCheckBox);
        this.Controls.Add(this.addressTextBox);
        this.Controls.Add(this.passButton);
        this.Controls.Add(this.rebootButton);
        this.Controls.Add(this.triggerButton);
        this.Controls.Add(this.stopPreviewButton);
        this.Controls.Add(this.logTextBox);
        this.Controls.Add(this.openButton);
        this.Controls.Add(this.previewPictureBox);
        this.Name = IntegrityChecker.auu(1244199610);
        this.Text = IntegrityChecker.auu(1244199758);
        ((System.ComponentModel.ISupportInitialize)(this.previewPictureBox)).EndInit();
        this.ResumeLayout(false);
        this.PerformLayout();
    }
}
