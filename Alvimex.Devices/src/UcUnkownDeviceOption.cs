/*
 * A WinForms user control for editing one device's settings: an enabled flag, name, type, lane and
 * in/out direction. Most properties read and write the child controls directly, while Entity,
 * ModelList, DeviceModel and PortType are plain stored values for the caller. Construction fills
 * the type and direction lists from enum value/description pairs. The lane list arrives only
 * through PassageList. The save button just raises ButtonSaveClick, and subscribers read the
 * values back through the properties.
 */
using Alvimex.Comm;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace Alvimex.Devices
{
    [DefaultEvent("ButtonSaveClick")]
    public partial class UcUnkownDeviceOption : UserControl, IDeviceUserControl
    {
        /// <summary>
        /// 保存按钮点击事件
        /// </summary>
        public event EventHandler ButtonSaveClick;
        /// <summary>
        /// 构造
        /// </summary>
        public UcUnkownDeviceOption()
        {
            InitializeComponent();
            // Must run after InitializeComponent, because it binds data to combo boxes created
            // there.
            Init();
        }


        #region public region

        public object Entity { get; set; }

        #region IDeviceUserControl Members

        /// <summary>
        /// 设备启用
        /// </summary>
        public bool DeviceEnable
        {
            get { return ChkDevEnable.Checked; }
            set { ChkDevEnable.Checked = value; }
        }
        /// <summary>
        /// 型号列表
        /// </summary>
        public IEnumerable<string> ModelList { get; set; }

        /// <summary>
        /// 设备名称
        /// </summary>
        public string DeviceName
        {
            get { return TxtDevName.Text; }
            set { TxtDevName.Text = value; }
        }
        /// <summary>
        /// 设备模型
        /// </summary>
        public string DeviceModel { get; set; }

        /// <summary>
        /// 设备类型
        /// </summary>
        public DeviceType DeviceType
        {
            // SelectedValue is unboxed directly, so the combo needs a selection. With none, the
            // null value makes the cast throw.
            get { return (DeviceType)CmbDevType.SelectedValue; }
            set
            {
                CmbDevType.SelectedValue = value;
            }
        }

        /// <summary>
        /// 车道列表
        /// </summary>
        public IEnumerable<KeyValuePair<string, string>> PassageList
        {
            set
            {
                // Clearing first means a null or empty list leaves the lane combo empty instead of
                // keeping the previous lanes.
                CmbPassage.DataSource = null;
                if (value != null && value.Count() > 0)
                {
                    CmbPassage.SetDataSource(value, true);
                }
            }
            // The as cast yields null when DataSource was cleared or holds another type.
            get { return CmbPassage.DataSource as IEnumerable<KeyValuePair<string, string>>; }
        }

        /// <summary>
        /// 车道Id
        /// </summary>
        public string PassageId
        {
            // Yields null, not an exception, when no lane is selected.
            get { return CmbPassage.SelectedValue?.ToString(); }
            // Matching happens against the bound lane values, so PassageList must be set before
            // this.
            set { CmbPassage.SelectedValue = value; }
        }
        /// <summary>
        /// 车道名称
        /// </summary>
        public string PassageName
        {
            get { return CmbPassage.Text; }
        }

        public InOutDirection Direction
        {
            get
            {
                // Same unboxing precondition as DeviceType: a direction must be selected.
                return (InOutDirection)CmbDirection.SelectedValue;
            }
            set
            {
                CmbDirection.SelectedValue = value;
            }
        }

        public PortType PortType { get; set; }

        /// <summary>
        /// Explicit implementation routes the interface's Tag to the control's own Tag.
        /// </summary>
        object IDeviceUserControl.Tag
        {
            get { return this.Tag; }
            set { this.Tag = value; }
        }

        #endregion IDeviceUserControl Members

        #endregion public region

        #region private region

        private void BtnSave_Click(object sender, EventArgs e)
        {
            // Sends this control as sender with empty arguments. Nothing happens if there are no
            // subscribers.
            ButtonSaveClick?.Invoke(this, EventArgs.Empty);
        }

        private void Init()
        {
            var deviceTypes = EnumHelper.GetValueDescriptionPairs<DeviceType>();
            CmbDevType.SetDataSource(deviceTypes, true);

            var dirs = EnumHelper.GetValueDescriptionPairs<InOutDirection>();
            CmbDirection.SetDataSource(dirs, true);
        }


        #endregion private region
    }
}
