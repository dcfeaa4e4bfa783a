/*
 * Shows enabled devices in a tree, grouped by passage or by device type, and lets the user add,
 * delete, configure and test them. The toolbar, the grouping checkbox, the Shown event and every
 * successful save all end in LoadDeviceTree, which clears the tree, rebuilds it from the device
 * repository and reselects a node. Save handlers copy the common fields through
 * DeviceGeneralSetSave, then the type-specific fields, sometimes serialize extra settings into
 * SpecialProperty, and persist through effctDeviceGeneralSave. The gate, card reader and speaker
 * saves then push the saved entity into the matching live instance held by DeviceManager. Test
 * handlers act on the values currently in the option control rather than on stored data.
 */
using Alvimex.Comm;
using Alvimex.Devices;
using Alvimex.Devices.Controls;
using Alvimex.Entity;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using ActionResult = Alvimex.Devices.ActionResult;

/// <summary>
/// 设备管理窗体，按类型或通道显示设备，并进行配置保存及测试
/// </summary>
public sealed partial class DeviceManagerForm : Form
{
    private readonly PassageRepository _passageData = PassageRepository.Instance;
    private readonly DeviceDB _deviceData = DeviceDB.Instance;
    private readonly DeviceFactory _factory = DeviceFactory.Instance;
    private readonly Dictionary<Type, UserControl> _controlList = new Dictionary<Type, UserControl>();
    private readonly IniFile _iniFile = AppRuntime.GetConfig();
    private readonly DeviceManager _devManager = DeviceManager.Instance;
    private UserControl currentControl;

    /// <summary>
    /// 所有设备区域的窗体
    /// </summary>
    public DeviceManagerForm()
    {
        // Creates the child controls, so it has to run before the calls below that size, wire and
        // style the form.
        InitializeComponent();
        this.ConfigSizeByIni();
        this.EscapeToQuit();
        FormExtensions.ApplyStyle(this);
    }

    /// <summary>
    /// 获取当前选择的设备（树形节点）
    /// </summary>
    /// <returns></returns>
    public DeviceEntity GetSelectedDevice()
    {
        // Returns null when nothing is selected, and also when a group node is selected, because
        // group nodes carry a DeviceType or a PassageEntity in Tag rather than a DeviceEntity.
        var selected = this.deviceTree.SelectedNode?.Tag as DeviceEntity;
        return selected;
    }

    /// <summary>
    /// 返回是否按区域显示
    /// </summary>
    /// <returns></returns>
    public bool IsGroupedByPassage()
    {
        // LoadDeviceTree reads this to pick its loader. The designer starts the box checked, so
        // grouping by passage is the default view.
        return this.groupByPassageCheckBox.Checked;
    }

    #region 窗口事件
    /// <summary>
    /// 树形节点选择及窗体加载
    /// </summary>
    private void DeviceTree_AfterSelect(object sender, EventArgs e)
    {
    }
    /// <summary>
    /// 显示
    /// </summary>
    private void DeviceManagerForm_Shown(object sender, EventArgs e)
    {
        // The tree is first filled here, once the form is on screen. An empty id leaves nothing to
        // locate, so the first root node gets selected.
        this.LoadDeviceTree(string.Empty);
    }
    /// <summary>
    /// 关闭
    /// </summary>
    private void DeviceManagerForm_FormClosing(object sender, FormClosingEventArgs e)
    {
    }
    #endregion

    #region 树形列表左侧按钮
    /// <summary>
    /// 刷新
    /// </summary>
    private void RefreshButton_Click(object sender, EventArgs e)
    {
        // A null id is handled like an empty one by IsNullOrWhiteSpace, so a refresh selects the
        // first root node again.
        this.LoadDeviceTree(null);
    }
    /// <summary>
    /// 增加
    /// </summary>
    private void AddButton_Click(object sender, EventArgs e)
    {
        // The using block disposes the dialog after its device has been read.
        using (AddDeviceForm dlg = new AddDeviceForm())
        {
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                DeviceEntity entity = dlg.Device();
                // Passes null as the second argument, where the edit saves pass entity.Id, so the
                // dialog's device is written as a new record.
                int effctRow = this._deviceData.Save(entity, null);

                // The tree is rebuilt only when a row was written, and the new device is then
                // selected through its DeviceId.
                if (effctRow > 0)
                {
                    LoadDeviceTree(entity.DeviceId);
                }
            }
        }
    }
    /// <summary>
    /// 删除
    /// </summary>
    private void DeleteButton_Click(object sender, EventArgs e)
    {
        DeviceEntity selected = GetSelectedDevice();
        if (selected != null)
        {
            // The confirmation defaults to the second button (No) and is given a 5000 ms timeout.
            // Only an explicit Yes deletes; any other result, including whatever the box returns
            // when it times out, keeps the device.
            DialogResult result = TimeoutMessageBox.Show("确定要删除 " + selected.DeviceName,
                "删除", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2, 5000);
            if (result == DialogResult.Yes)
            {
                // Deletes by the DeviceId string rather than by the database Id. Zero affected
                // rows takes the error branch below.
                int effctRow = this._deviceData.DeleteByDeviceId(selected.DeviceId);
                if (effctRow > 0)
                {
                    ShowSuccess(selected.DeviceName + "，已删除！");
                    this.LoadDeviceTree(null);
                }
                else
                {
                    ShowError("失败，数据可能已被删除！");
                }
            }
        }
    }
    /// <summary>
    /// 切换按通道显示
    /// </summary>
    private void GroupByPassageCheckBox_Click(object sender, EventArgs e)
    {
        // The Checked value has already toggled by the time Click is raised, and LoadDeviceTree
        // reads it, so a rebuild is all that is needed to switch the grouping.
        this.LoadDeviceTree(null);
    }
    /// <summary>
    /// 写卡
    /// </summary>
    private void CardWriterMenuItem_Click(object sender, EventArgs e)
    {
        // Any exception raised while the card writer dialog opens or runs is shown in a plain
        // MessageBox and not through TipMessages.
        try
        {
            using (CardWriterForm edit = new CardWriterForm())
            {
                edit.ShowDialog();
            }
        }
        catch (Exception error)
        {
            MessageBox.Show(error.Message);
        }
    }
    #endregion

    #region 用户控件添加事件，按钮及调用功能，有返回值做为在列表显示的字段
    /// <summary>
    /// 通道配置
    /// </summary>
    private void PassageConfig_Save(object sender, EventArgs e)
    {
        try
        {
            // The sender is the option control whose save was requested; its Tag holds the passage
            // entity that the control was loaded with.
            CredentialInputControl ctrl = sender as CredentialInputControl;
            PassageEntity entity = ctrl.Tag as PassageEntity;
            if (entity != null)
            {
                // Copies the control's values onto the entity: the remember flag into Enable, the
                // user-name field into PassageId and the password field into PassageName.
                entity.Enable = ctrl.GetRemember();
                entity.PassageId = ctrl.GetUserName();
                entity.PassageName = ctrl.GetPassword();
            }
            // Saves under the entity's existing Id. A positive row count shows success and
            // rebuilds the tree.
            int effctRow = this._passageData.Save(entity, entity.Id);
            if (effctRow > 0)
            {
                TipMessages.ShowSuccess("保存成功！");
                this.LoadDeviceTree(entity.Id.ToString());
            }
            else
            {
                TipMessages.ShowError("失败！");
            }
        }
        catch (Exception error)
        {
            TipMessages.ShowError(error.Message);
        }
    }
    /// <summary>
    /// 未知设备
    /// </summary>
    private void UnknownDevice_Save(object sender, EventArgs e)
    {
        try
        {
            // Unknown devices have no type-specific settings, so only the common fields are copied
            // and saved.
            UcUnkownDeviceOption ctrl = sender as UcUnkownDeviceOption;
            DeviceEntity entity = ctrl.Tag as DeviceEntity;
            DeviceGeneralSetSave(ctrl, entity);
            effctDeviceGeneralSave(entity);
        }
        catch (Exception error)
        {
            ShowError(error.Message);
        }
    }
    /// <summary>
    /// 开门测试
    /// </summary>
    private void Gate_OpenTest(object sender, EventArgs e)
    {
        try
        {
            // The test builds a new NormalGate from the control's current port device and DO
            // indexes, which may not be saved yet, instead of using the running gate in
            // DeviceManager.
            UcGate ctrl = sender as UcGate;
            NormalGate gate = new NormalGate
            {
                PortDeviceId = ctrl.PortDevice,
                OpenDOIndex = ctrl.OpenDOIndex,
                CloseDOIndex = ctrl.CloseDOIndex
            };
            gate.Connect();
            gate.OpenGate();
        }
        catch (Exception error)
        {
            ShowError(error.Message);
        }
    }
    /// <summary>
    /// 关门测试
    /// </summary>
    private void Gate_CloseTest(object sender, EventArgs e)
    {
        try
        {
            // Same construction as the open test; only the final call differs.
            UcGate ctrl = sender as UcGate;
            NormalGate gate = new NormalGate
            {
                PortDeviceId = ctrl.PortDevice,
                OpenDOIndex = ctrl.OpenDOIndex,
                CloseDOIndex = ctrl.CloseDOIndex
            };
            gate.Connect();
            gate.CloseGate();
        }
        catch (Exception error)
        {
            ShowError(error.Message);
        }
    }
    /// <summary>
    /// 开关门
    /// </summary>
    private void Gate_Save(object sender, EventArgs e)
    {
        try
        {
            UcGate gate = sender as UcGate;
            DeviceEntity entity = gate.Tag as DeviceEntity;
            // The common fields come first, then the gate fields: PortIndex holds the open DO
            // index and PortIndex2 holds the close DO index.
            DeviceGeneralSetSave(gate, entity);
            entity.PortDevice = gate.PortDevice;
            entity.PortIndex = gate.OpenDOIndex;
            entity.PortIndex2 = gate.CloseDOIndex;
            // effctDeviceGeneralSave returns 0 both on a failed write and on an exception, so the
            // live gate is refreshed only after a real write.
            int effctRow = effctDeviceGeneralSave(entity);
            if (effctRow > 0)
            {
                // Looks up the running gate by DeviceId and reloads its settings from the saved
                // entity, so the live instance uses the new DO indexes.
                NormalGate device = this._devManager.GetAllDevices().FirstOrDefault(d => d.DeviceId == entity.DeviceId) as NormalGate;
                DeviceExtensions.LoadNormalGate(device, entity);
            }
        }
        catch (Exception error)
        {
            ShowError(error.Message);
        }
    }
    /// <summary>
    /// PLC
    /// </summary>
    private void Plc_Save(object sender, EventArgs e)
    {
        try
        {
            UcPlcOption controls = sender as UcPlcOption;
            DeviceEntity entity = controls.Tag as DeviceEntity;
            DeviceGeneralSetSave(controls, entity);
            // Both the network fields (IP, Port, IsServer) and the serial fields (port name, baud
            // rate, data bits, parity, stop bits) are stored, whichever kind of link is in use.
            entity.IP = controls.IP;
            entity.Port = controls.Port;
            entity.IsServer = controls.IsServer;
            entity.PortName = controls.PortName;
            entity.BaudRate = controls.Baudrate;
            entity.DataBits = controls.DataBits;
            entity.Parity = controls.Parity;
            entity.StopBits = controls.StopBits;
            effctDeviceGeneralSave(entity);
        }
        catch (Exception error)
        {
            ShowError(error.Message);
        }
    }
    /// <summary>
    /// 抓拍预览
    /// </summary>
    private void SnapCamera_Preview(object sender, EventArgs e)
    {
        try
        {
            UcCameraOption control = sender as UcCameraOption;
            // The camera type comes from the entity in the control's Tag, and the model comes from
            // the control, so a model changed but not yet saved is still used for the preview.
            DeviceType device = DeviceMapper.ToDeviceType(control.Tag as DeviceEntity);
            Camera camera = this._factory.CreateCamera(device, control.DeviceModel);
            camera.IP = control.IP;
            camera.Port = control.Port;
            camera.UserName = control.User;
            camera.Password = control.Password;
            if (camera != null)
            {
                #region 连接相机
                // Preview starts only when Connect reports success; otherwise the connection
                // message is shown as an error.
                ActionResult connectStatus = camera.Connect();
                if (connectStatus.Success == true)
                {
                    #region 开启预览
                    control.SwitchPreviewMode(true);
                    ActionResult previewStatus = camera.Preview(control.PreviewHandle, true);        //开启预览
                    // The control keeps this delegate and calls it to end the preview. It captures
                    // the camera and the handle in previewStatus.Data, which keeps both alive
                    // until then.
                    control.StopPreview = () =>     //关闭预览时的委托
                    {
                        camera.StopPreview(previewStatus.Data);
                    };
                    // A null Data means no preview handle was returned, and the result's Message
                    // is then shown to the user.
                    if (previewStatus?.Data == null)
                    {
                        TipMessages.ShowSuccess(previewStatus?.Message);
                    }
                    #endregion
                }
                else
                {
                    ShowError("相机连接失败：" + connectStatus.Message);
                }
                #endregion
            }
            else
            {
                ShowError("设备未完整初始化完成！");
            }
        }
        catch (Exception error)
        {
            ShowError(error.Message);
        }
    }
    /// <summary>
    /// 抓拍设备一般设置保存
    /// </summary>
    private void SnapCamera_Save(object sender, EventArgs e)
    {
        try
        {
            UcCameraOption camera = sender as UcCameraOption;
            DeviceEntity entity = camera.Tag as DeviceEntity;
            DeviceGeneralSetSave(camera, entity);
            entity.IP = camera.IP;
            entity.Port = camera.Port;
            entity.DevUser = camera.User;
            entity.DevPassword = camera.Password;
            effctDeviceGeneralSave(entity);
        }
        catch (Exception error)
        {
            ShowError(error.Message);
        }
    }
    /// <summary>
    /// 车牌设备一般设置保存
    /// </summary>
    private void PlateCamera_Save(object sender, EventArgs e)
    {
        try
        {
            UcPlateCameraOption camera = sender as UcPlateCameraOption;
            DeviceEntity entity = camera.Tag as DeviceEntity;
            DeviceGeneralSetSave(camera, entity);
            entity.IP = camera.IP;
            entity.Port = camera.Port;
            entity.DevUser = camera.User;
            entity.DevPassword = camera.Password;

            // A new CameraProperty is serialized into SpecialProperty, so any earlier content of
            // that field is replaced by the DisablePlate setting alone.
            Alvimex.Devices.CameraProperty property = new Alvimex.Devices.CameraProperty();
            property.DisablePlate = camera.DisablePlate;
            entity.SpecialProperty = property.SerializeObject();

            effctDeviceGeneralSave(entity);
        }
        catch (Exception error)
        {
            ShowError(error.Message);
        }
    }
    /// <summary>
    /// 车牌摄像头预览
    /// </summary>
    private void PlateCamera_Preview(object sender, EventArgs e)
    {
        try
        {
            UcPlateCameraOption control = sender as UcPlateCameraOption;
            DeviceType device = DeviceMapper.ToDeviceType(control.Tag as DeviceEntity);
            // Built the same way as SnapCamera_Preview: camera type from the Tag entity, model and
            // credentials from the control.
            Camera camera = this._factory.CreateCamera(device, control.DeviceModel);
            camera.IP = control.IP;
            camera.Port = control.Port;
            camera.UserName = control.User;
            camera.Password = control.Password;

            if (camera != null)
            {
                #region 连接相机
                // The control enters preview mode before Connect and Preview run on its
                // PreviewHandle.
                control.SwitchPreviewMode(true);
                ActionResult connectStatus = camera.Connect();
                ActionResult result = camera.Preview(control.PreviewHandle, true);

                // Unlike the snapshot camera preview, this stop delegate also disconnects the
                // camera, drops the captured reference and returns the control to non-preview
                // mode.
                control.StopPreview = () =>     //关闭预览时的委托
                {
                    camera.StopPreview(result.Data);
                    camera.Disconnect();
                    camera = null;
                    control.SwitchPreviewMode(false);
                };
                if (result?.Data == null)
                {
                    TipMessages.ShowSuccess(result?.Message);
                }
                #endregion
            }
            else
            {
                ShowError("设备未完整初始化完成！");
            }
        }
        catch (Exception error)
        {
            ShowError(error.Message);
        }
    }
    /// <summary>
    /// LED屏保存
    /// </summary>
    private void LedScreen_Save(object sender, EventArgs e)
    {
        // Nothing is saved for this device kind; the handler only reports that the feature is no
        // longer supported.
        TipMessages.ShowError("此版本已不支持该功能！");
    }
    /// <summary>
    /// LED屏测试
    /// </summary>
    private async void Led_Test(object sender, EventArgs e)
    {
        try
        {
            UcLed control = sender as UcLed;
            // The factory picks the LED implementation by model. Every display and port setting is
            // then copied from the control, so the test uses unsaved values.
            Led led = this._factory.CreateLED(control.DeviceModel);
            led.DeviceModel = control.DeviceModel;
            // Only a true value gives 1; false, or null if the property is nullable, gives 0.
            led.SpecialVer = control.IsSpecialVer == true ? 1 : 0;
            led.PortType = control.PortType;
            led.PortDevice = control.PortDevice;
            led.PortIndex = control.PortIndex;
            led.IP = control.IP;
            led.Port = control.Port;
            led.Width = control.LedWidth;
            led.Height = control.LedHeight;
            led.ColorType = control.ColorType;
            led.TotalLines = control.TotalLines;
            led.FontSize = control.LedFontSize;
            if (led != null)
            {
                // Sends the control's test lines to the display and shows the message of the
                // returned result.
                ActionResult result = led?.DisplayLines(control.TestLines);
                TipMessages.ShowSuccess(result?.Message);
            }
            else
            {
                ShowError("设备未完整初始化完成！");
            }
        }
        catch (Exception error)
        {
            ShowError(error.Message);
        }
    }
    /// <summary>
    /// LED一般设置保存
    /// </summary>
    private void Led_Save(object sender, EventArgs e)
    {
        try
        {
            UcLed led = sender as UcLed;
            DeviceEntity entity = led.Tag as DeviceEntity;
            DeviceGeneralSetSave(led, entity);
            entity.PortType = led.PortType.ToString();
            entity.IP = led.IP;
            entity.Port = led.Port;
            entity.PortDevice = led.PortDevice;
            entity.PortIndex = led.PortIndex;
            // Uses the same true-to-1 mapping as the LED test, so a saved device and a tested one
            // get the same special-version flag.
            entity.SpecialVer = led.IsSpecialVer == true ? 1 : 0;

            // Color, size, font size and line count are not separate entity columns. They travel
            // as a serialized LedProperty in SpecialProperty, which replaces any earlier value.
            Alvimex.Devices.LedProperty property = new Alvimex.Devices.LedProperty();
            property.ColorType = led.ColorType;
            property.Width = led.LedWidth;
            property.Height = led.LedHeight;
            property.FontSize = led.LedFontSize;
            property.TotalLines = led.TotalLines;
            entity.SpecialProperty = property.SerializeObject();

            effctDeviceGeneralSave(entity);
        }
        catch (Exception error)
        {
            ShowError(error.Message);
        }
    }
    /// <summary>
    /// LED屏语音测试
    /// </summary>
    private void Led_SpeechTest(object sender, EventArgs e)
    {
        try
        {
            UcLed control = sender as UcLed;
            DeviceMapper.ToDeviceType(control.Tag as DeviceEntity);
            // Builds an LED from the model and network settings for a one-off speech test,
            // independent of any running device.
            Led led = this._factory.CreateLED(control.DeviceModel);
            led.IP = control.IP;
            led.Port = control.Port;
            led.Width = control.LedWidth;
            led.Height = control.LedHeight;
            led.ColorType = control.ColorType;
            led.TotalLines = control.TotalLines;
            led.FontSize = control.LedFontSize;
            if (led != null)
            {
                // Speech works only when the LED implementation also implements ISpeech; other
                // models take the error branch.
                ISpeech speech = led as ISpeech;
                if (speech != null)
                {
                    // All test lines are joined with a fixed separator and spoken as a single
                    // string.
                    speech.Speak(string.Join(IntegrityChecker.auu(1244139015), control.TestLines));
                }
                else
                {
                    ShowError(IntegrityChecker.auu(1244173396));
                }
            }
            else
            {
                ShowError("设备未完整初始化完成！");
            }
        }
        catch (Exception error)
        {
            ShowError(error.Message);
        }
    }
    /// <summary>
    /// 读卡器保存
    /// </summary>
    private void CardReader_Save(object sender, EventArgs e)
    {
        try
        {
            UcCardReader cardReader = sender as UcCardReader;
            DeviceEntity entity = cardReader.Tag as DeviceEntity;
            DeviceGeneralSetSave(cardReader, entity);
            // Port details are read from the control's PortInfo, and both network and serial
            // fields are stored whatever PortType is selected.
            entity.PortType = cardReader.PortType.ToString();
            entity.IsServer = cardReader.PortInfo.IsServer;
            entity.IP = cardReader.PortInfo.IP;
            entity.Port = cardReader.PortInfo.Port;
            entity.PortDevice = cardReader.PortInfo.PortDevice;
            entity.PortIndex = cardReader.PortInfo.PortIndex;
            entity.PortName = cardReader.PortInfo.PortName;
            entity.BaudRate = cardReader.PortInfo.Baudrate;
            entity.DataBits = cardReader.PortInfo.DataBits;
            entity.StopBits = cardReader.PortInfo.StopBits;
            entity.Parity = cardReader.PortInfo.Parity;

            // The card-id reversal flag is kept in a serialized CardReaderProperty that replaces
            // SpecialProperty.
            Alvimex.Devices.CardReaderProperty property = new Alvimex.Devices.CardReaderProperty();
            property.IsReverse = cardReader.CardIdReverse;
            entity.SpecialProperty = property.SerializeObject();

            int effctRow = effctDeviceGeneralSave(entity);
            if (effctRow > 0)
            {
                // After a successful write, the running card reader with the same DeviceId is
                // reloaded from the entity, so the new port and reversal settings apply to it.
                ICardReader device = this._devManager.GetAllDevices().FirstOrDefault(d => d.DeviceId == entity.DeviceId) as ICardReader;
                DeviceExtensions.LoadCardReader(device, entity);
            }
        }
        catch (Exception error)
        {
            ShowError(error.Message);
        }
    }

    /// <summary>
    /// 语音测试
    /// </summary>
    private void Speaker_Test(object sender, EventArgs e)
    {
        try
        {
            UcSpeaker control = sender as UcSpeaker;
            // Reads every value from the control and calls the static NetSpeaker.Speak, so no
            // device entity or saved configuration is involved in the test.
            string text = control.TestContent;
            string ip = control.IP;
            int port = control.Port;
            string callNumber = control.CallNumber;
            int volum = control.SoundVolum;
            int speed = control.VoiceSpeed;

            Alvimex.Devices.NetSpeaker.Speak(ip, port, callNumber, text, volum, speed);
        }
        catch (Exception error)
        {
            ShowError(error.Message);
        }
    }
    /// <summary>
    /// 语音保存
    /// </summary>
    private void Speaker_Save(object sender, EventArgs e)
    {
        try
        {
            UcSpeaker speaker = sender as UcSpeaker;
            DeviceEntity entity = speaker.Tag as DeviceEntity;
            DeviceGeneralSetSave(speaker, entity);
            entity.PortType = speaker.PortType.ToString();
            entity.IP = speaker.IP;
            entity.Port = speaker.Port;

            // Volume, speed and call number are stored as a serialized SpeechProperty in
            // SpecialProperty, replacing what was there.
            Alvimex.Devices.SpeechProperty property = new Alvimex.Devices.SpeechProperty
            {
                Volum = speaker.SoundVolum,
                Speed = speaker.VoiceSpeed,
                CallNumber = speaker.CallNumber
            };
            entity.SpecialProperty = property.SerializeObject();

            int effctRow = effctDeviceGeneralSave(entity);
            if (effctRow > 0)
            {
                // Refreshes the live NetSpeaker with the same DeviceId once the save has written a
                // row.
                var device = this._devManager.GetAllDevices().FirstOrDefault(d => d.DeviceId == entity.DeviceId) as NetSpeaker;
                DeviceExtensions.LoadNetSpeaker(device, entity);
            }
        }
        catch (Exception error)
        {
            ShowError(error.Message);
        }
    }
    #endregion

    #region 辅助方法
    /// <summary>
    /// 装载列表
    /// </summary>
    /// <param name="deviceId"></param>
    private void LoadDeviceTree(string deviceId)
    {
        // Clearing first means every rebuild loses the current selection, so a node is chosen
        // again below.
        deviceTree.Nodes.Clear();
        if (IsGroupedByPassage() == true)
        {
            LoadDevicesByPassage();
        }
        else
        {
            LoadDevices();
        }
        // Expanding before selection makes sure the located or first node is visible.
        deviceTree.ExpandAll();
        // With an id, the node carrying that device or passage id is selected. Otherwise the first
        // root node is selected, which is a group node, so GetSelectedDevice returns null until
        // the user picks a device.
        if (!string.IsNullOrWhiteSpace(deviceId))
        {
            LocateNode(deviceId);
        }
        else
        {
            if (deviceTree.Nodes.Count > 0)
            {
                deviceTree.SelectedNode = deviceTree.Nodes[0];
            }
        }
    }
    /// <summary>
    /// 按部件类型加载树形节点
    /// </summary>
    private void LoadDevices()
    {
        TreeNode node;
        TreeNode child;
        // Sorts by the DeviceType string and then by name. GroupBy keeps first-occurrence order,
        // so groups come out in type order with their devices sorted by name.
        var devices = _deviceData.GetEnabledDevices().OrderBy(d => d.DeviceType).ThenBy(d => d.DeviceName);
        var groups = devices.GroupBy(d => d.DeviceType);
        foreach (var group in groups)
        {
            // When the string is not a DeviceType name, TryParse leaves type at the enum's default
            // value, and that value's description becomes the group text.
            Enum.TryParse(group.Key, out DeviceType type);
            node = new TreeNode(DeviceExtensions.DeviceTypeDescription(type));
            // Group and child nodes use the raw DeviceType string as their image key into the
            // designer's ImageList.
            node.SelectedImageKey = node.ImageKey = group.Key;
            // The group node's Tag is the parsed DeviceType; LocateNode and GetSelectedDevice
            // ignore such nodes.
            node.Tag = type;
            this.deviceTree.Nodes.Add(node);
            foreach (var device in group)
            {
                child = new TreeNode(device.DeviceName);
                child.Tag = device;
                child.SelectedImageKey = child.ImageKey = group.Key;
                node.Nodes.Add(child);
            }
        }
    }
    /// <summary>
    /// 按车道加载树形节点
    /// </summary>
    private void LoadDevicesByPassage()
    {
        TreeNode node;
        TreeNode child;
        // Groups are keyed by the device's PassageId and ordered by that key. The passage list is
        // used only to find a display name for each group.
        var devices = this._deviceData.GetEnabledDevices();
        var passages = this._passageData.GetList().OrderBy(p => p.PassageId);
        var result = devices.GroupBy(d => d.PassageId).OrderBy(g => g.Key);
        foreach (var group in result)
        {
            //通道
            Enum.TryParse(group.Key, out DeviceType passageDeviceType);
            // When no passage matches the key, the node falls back to the raw PassageId as its
            // text, and its Tag becomes null.
            var passage = passages.FirstOrDefault(p => p.PassageId == group.Key);
            node = new TreeNode(passage?.PassageName ?? group.Key);
            // Every passage node uses the same fixed image key; child nodes use their own
            // DeviceType string.
            node.SelectedImageKey = node.ImageKey = IntegrityChecker.auu(1244173312);
            node.Tag = passage;
            this.deviceTree.Nodes.Add(node);
            // Within a passage, devices are ordered by the value DeviceMapper.ToDeviceType returns
            // for each entity.
            var items = group.OrderBy(d => DeviceMapper.ToDeviceType(d))
                .ToList();
            foreach (var device in items)
            {
                child = new TreeNode(device.DeviceName);
                child.Tag = device;
                child.SelectedImageKey = child.ImageKey = device.DeviceType;
                node.Nodes.Add(child);
            }
        }
        this.deviceTree.ExpandAll();
    }

    /// <summary>
    /// 加载设备公共属性
    /// </summary>
    /// <param name="control"></param>
    /// <param name="entity"></param>
    private void DeviceGeneralSetLoad(IDeviceUserControl control, DeviceEntity entity)
    {
        // Loads the passage choices and the entity's common fields into an option control; it is
        // the counterpart of DeviceGeneralSetSave.
        if (control != null)
        {
            try
            {
                //控制通道列表源
                var source = this._passageData.GetList().OrderBy(p => p.PassageId)
                    .ToKeyValuePairs(p => p.PassageId + " " + p.PassageName, p => p.PassageId);
                control.SetPassageList(source);
                // Reset before the entity check, so a control loaded without an entity shows no
                // passage.
                control.PassageId = string.Empty;
                if (entity != null)
                {
                    // The save handlers read the entity back from Tag, so this assignment ties a
                    // later save to the record that was loaded.
                    control.Tag = entity;
                    control.DeviceEnable = entity.Enable;
                    control.DeviceType = DeviceMapper.ToDeviceType(entity);
                    control.DeviceModel = entity.DeviceModel;
                    control.DeviceName = entity.DeviceName;
                    // A null PassageId becomes empty, which matches what DeviceGeneralSetSave
                    // writes back.
                    control.PassageId = entity.PassageId ?? string.Empty;
                    control.Direction = DeviceMapper.GetDirection(entity);
                    control.PortType = entity.PortType.ToEnum<PortType>();
                }
            }
            catch (Exception error)
            {
                // Fields set before the exception stay in the control; only the error is reported.
                ShowError("加载配置出错：" + error.Message);
            }
        }
    }
    /// <summary>
    /// 保存设备公共属性
    /// </summary>
    /// <param name="control"></param>
    /// <param name="entity"></param>
    private void DeviceGeneralSetSave(IDeviceUserControl control, DeviceEntity entity)
    {
        // When either the control or the entity is null, nothing is copied and no error is raised.
        if (control != null && entity != null)
        {
            entity.Enable = control.DeviceEnable;
            // The type is stored as its enum name, which LoadDevices parses back with
            // Enum.TryParse; Direction is stored as its integer value.
            entity.DeviceType = control.DeviceType.ToString();
            entity.DeviceModel = control.DeviceModel;
            entity.DeviceName = control.DeviceName;
            entity.PassageId = control.PassageId ?? string.Empty;
            entity.Direction = (int)control.Direction;
            entity.PortType = control.PortType.ToString();
        }
    }
    /// <summary>
    /// 保存设备公共属性
    /// </summary>
    /// <param name="entity"></param>
    private int effctDeviceGeneralSave(DeviceEntity entity)
    {
        // Returns the affected row count. Exceptions are caught here and give 0, so callers
        // testing for a positive count skip their live-device refresh.
        int effctRow = 0;
        try
        {
            // Saving under the existing Id updates that record. After a successful write the tree
            // is rebuilt and the saved device is selected again by its DeviceId.
            effctRow = this._deviceData.Save(entity, entity.Id);
            if (effctRow > 0)
            {
                ShowSuccess("保存成功！");
                this.LoadDeviceTree(entity.DeviceId);
            }
            else
            {
                ShowSuccess("失败！");
            }
        }
        catch (Exception error)
        {
            ShowError(error.Message);
        }
        return effctRow;
    }
    /// <summary>
    /// 按条指定数据定位
    /// </summary>
    /// <param name="deviceId"></param>
    private void LocateNode(string deviceId)
    {
        var nodes = this.deviceTree.GetAllNodes();
        foreach (var node in nodes)
        {
            // A node matches through a DeviceEntity's DeviceId or a PassageEntity's PassageId.
            // Type group nodes yield null, and the first matching node is the one selected.
            string id = (node.Tag as DeviceEntity)?.DeviceId ?? (node.Tag as PassageEntity)?.PassageId;
            if (id == deviceId)
            {
                this.deviceTree.SelectedNode = node;
                break;
            }
        }
        // The focus lets the selected node show as highlighted, because a TreeView normally hides
        // its selection when it does not have focus.
        this.deviceTree.Focus();
    }
    /// <summary>
    /// 装载用户控件
    /// </summary>
    /// <typeparam name="T"></typeparam>
    /// <returns></returns>
    private T CreateUserControl<T>() where T : UserControl
    {
        // Creates the control through its public parameterless constructor and marks it visible
        // before returning it.
        T t = Activator.CreateInstance(typeof(T)) as T;
        t.Visible = true;
        return t;
    }

    /// <summary>
    /// 错误消息
    /// </summary>
    /// <param name="message"></param>
    private void ShowError(string message)
    {
        // Routes errors through TipMessages so that every handler in the form reports failures the
        // same way; ShowSuccess below does the same for success messages.
        TipMessages.ShowError(message);
    }

    /// <summary>
    /// 成功
    /// </summary>
    /// <param name="message"></param>
    private void ShowSuccess(string message)
    {
        TipMessages.ShowSuccess(message);
    }
    #endregion
}
