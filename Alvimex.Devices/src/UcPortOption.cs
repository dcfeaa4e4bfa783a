/*
 * Edits the connection settings for either a serial port or a network port, and exposes each field
 * as a typed property over the control that holds it. The constructor builds the layout first,
 * then fills the lists: port types without TransPort, serial port names, stop bits and local IPv4
 * addresses. Changing the port type shows one of the two panels, which overlap in the same
 * container. Getters read the control text and fall back to defaults when it is empty. Errors
 * during setup or switching are shown in a message box and not rethrown.
 */
using Alvimex.Comm;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.IO.Ports;
using System.Windows.Forms;

namespace Alvimex.Devices
{
    public partial class UcPortOption : UserControl
    {
        /// <summary>
        /// InitializeComponent must run before InitControls, because InitControls fills the
        /// controls it creates.
        /// </summary>
        public UcPortOption()
        {
            InitializeComponent();

            InitControls();
        }

        public PortType PortType
        {
            get
            {
                // With no selection, SelectedValue is null, so reads report NetPort. The setter
                // selects the list item whose value equals the given PortType.
                return (PortType)(this.CmbPortType.SelectedValue ?? PortType.NetPort);
            }
            set
            {
                this.CmbPortType.SelectedValue = value;
            }
        }

        public string PortName
        {
            get
            {
                return this.CmbPortName.Text;
            }
            set
            {
                this.CmbPortName.Text = value;
            }
        }

        public int Baudrate
        {
            get
            {
                // The 9600 default applies only when no item is selected. Once an item is
                // selected, TryParse overwrites the value, so an unparsable text would give 0.
                int baudrate = 9600;
                if (this.CmbBaudrate.SelectedIndex > -1)
                {
                    int.TryParse(this.CmbBaudrate.Text, out baudrate);
                }

                return baudrate;
            }
            set
            {
                this.CmbBaudrate.Text = value.ToString();
            }
        }

        public int DataBits
        {
            get
            {
                int result;
                // Unlike Baudrate there is no default: empty or non-numeric text makes TryParse
                // yield 0.
                int.TryParse(this.CmbDataBits.Text, out result);

                return result;
            }
            set
            {
                this.CmbDataBits.Text = value.ToString();
            }
        }

        public int Parity
        {
            get
            {
                int result;
                // Returns the selected item's text as a number (0, 1 or 2) with no mapping
                // applied. Empty text gives 0.
                int.TryParse(this.CmbParity.Text, out result);

                return result;
            }
            set
            {
                this.CmbParity.Text = value.ToString();
            }
        }

        public int StopBits
        {
            get
            {
                // The value is the dictionary key, not the displayed text: "1.5" is stored as key
                // 3. With no selection it falls back to key 1.
                return (this.CmbStopBits.SelectedValue ?? 1).ToInt32();
            }
            set
            {
                this.CmbStopBits.SelectedValue = value;
            }
        }

        public string IP
        {
            get
            {
                // Surrounding spaces typed by the user are trimmed on read but kept in the box.
                return this.CmbIP.Text.Trim();
            }
            set
            {
                this.CmbIP.Text = value?.ToString();
            }
        }

        public int Port
        {
            get
            {
                int result;
                // No range check is made. Text such as "abc" or an empty box gives 0.
                int.TryParse(this.TxtPort.Text, out result);

                return result;
            }
            set
            {
                this.TxtPort.Text = value.ToString();
            }
        }

        public bool IsServer
        {
            get
            {
                return this.ChkIsServer.Checked;
            }
            set
            {
                this.ChkIsServer.Checked = value;
            }
        }

        /// <summary>
        /// The pass-through device and its port index: pass-through is set up from the
        /// configuration and not chosen here, so these only carry the values given.
        /// </summary>
        public string PortDevice { get; set; }

        public int PortIndex { get; set; }

        private void CmbPortType_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Only these two types change visibility. Any other value leaves both panels as
                // they were.
                switch (this.PortType)
                {
                    case PortType.SerialPort:
                        this.TlpNetPort.Visible = false;
                        this.TlpSerialPort.Visible = true;
                        break;
                    case PortType.NetPort:
                        this.TlpNetPort.Visible = true;
                        this.TlpSerialPort.Visible = false;
                        break;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void InitControls()
        {
            try
            {
                //端口类型
                var dirPortType = EnumHelper.GetValueDescriptionPairs<PortType>();
                //不能选择套接字，套接字由配置信息创建
                dirPortType.Remove(PortType.TransPort);

                this.CmbPortType.SetDataSource(dirPortType, true);

                //可用串口
                string[] ports = SerialPort.GetPortNames();
                if (ports.Length > 0)
                {
                    this.CmbPortName.Items.AddRange(ports);
                }

                //停止位
                Dictionary<int, string> dirStopBits = new Dictionary<int, string>
                {
                    { 1, "1" },
                    { 2, "2" },
                    { 3, "1.5" }
                };
                this.CmbStopBits.SetDataSource(dirStopBits, true);

                // Index 0 sets the defaults: baud 9600, 8 data bits, parity "0" and stop-bit key
                // 1. Stop bits must get their data source first, or index 0 would not exist.
                this.CmbBaudrate.SelectedIndex = 0;
                this.CmbDataBits.SelectedIndex = 0;
                this.CmbParity.SelectedIndex = 0;
                this.CmbStopBits.SelectedIndex = 0;

                //本机IP地址
                string[] ipAddrs = GetLocalIPV4().ToArray();
                // With no local IPv4 address the list stays empty, and the box still accepts typed
                // text.
                if (ipAddrs.Length > 0)
                {
                    this.CmbIP.Items.AddRange(ipAddrs);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// 获取IPV4地址集合
        /// </summary>
        /// <returns></returns>
        public static IEnumerable<string> GetLocalIPV4()
        {
            // Resolves this machine's own host name through DNS and keeps only IPv4 addresses as
            // text. A DNS failure throws here, and InitControls reports it.
            return Dns.GetHostAddresses(Dns.GetHostName()).Where(x => x.AddressFamily == AddressFamily.InterNetwork).Select(x => x.ToString());
        }
    }
}
