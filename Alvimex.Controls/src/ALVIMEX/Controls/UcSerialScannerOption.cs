/*
 * Presents serial scanner settings as a group of drop-down lists and exposes each one as a typed
 * property, so a host reads and writes the configuration without touching the controls. The
 * constructor builds the controls first and then Init fills in defaults and the port list, because
 * the setters need the combo boxes to exist. The Open and Save buttons only re-raise public events
 * with the control itself as sender, leaving the action to the host.
 */
using Alvimex.Comm;
using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Windows.Forms;

namespace ALVIMEX.Controls
{
    public partial class UcSerialScannerOption : UserControl
    {
        public UcSerialScannerOption()
        {
            InitializeComponent();


            Init();
        }
        public int Id { get; set; }
        public object Entity { get; set; }
        public string Title
        {
            get { return this.GrpMain.Text; }
            set { this.GrpMain.Text = value; }
        }
        public bool DeviceEnable
        {
            get { return ChkEnable.Checked; }
            set { ChkEnable.Checked = value; }
        }
        public string PortName
        {
            get { return CmbPortName.Text; }
            set { CmbPortName.Text = value; }
        }
        public int Baudrate
        {
            get { return CmbBaudrate.Text.ToInt32(); }
            set { CmbBaudrate.Text = value.ToString(); }
        }
        public int DataBits
        {
            get { return CmbDataBits.Text.ToInt32(); }
            set { CmbDataBits.Text = value.ToString(); }
        }
        public int Parity
        {
            get { return CmbParity.Text.ToInt32(); }
            set { CmbParity.Text = value.ToString(); }
        }
        /// <summary>
        /// Works by list position, not by stop-bit count: with no selection (-1) it reports 0, and
        /// the setter ignores values outside the item range, so 3 with three items is dropped.
        /// </summary>
        public int StopBits
        {
            get
            {
                int result = CmbStopBits.SelectedIndex;
                if (result < 0)
                    result = 0;
                return result;
            }
            set
            {
                if (value >= 0 && value < CmbStopBits.Items.Count)
                    CmbStopBits.SelectedIndex = value;
            }
        }
        public event EventHandler ButtonOpenClick;
        public event EventHandler ButtonSaveClick;
        private void UserControl_Load(object sender, EventArgs e)
        {

        }
        private void Init()
        {
            // Any failure is shown in a message box instead of escaping the constructor.
            try
            {
                Baudrate = 9600;
                DataBits = 8;
                Parity = 0;
                // Index 0 selects the "1" item.
                StopBits = 0;
                // When no ports are found, the port list stays empty and nothing is selected.
                string[] ports = SerialPort.GetPortNames();
                if (ports.Length > 0)
                {
                    this.CmbPortName.Items.AddRange(ports);
                    this.CmbPortName.SelectedIndex = 0;

                }
            }
            catch (Exception ex)
            { MessageBox.Show(ex.Message); }
        }

        private void BtnOpen_Click(object sender, EventArgs e)
        {
            if (ButtonOpenClick != null)
                ButtonOpenClick(this, e);
        }
        private void BtnSave_Click(object sender, EventArgs e)
        {
            if (ButtonSaveClick != null)
                ButtonSaveClick(this, e);
        }
    }
}
