/*
 * A single shared instance builds one LaneDevice per enabled passage and relays that device's
 * events to its own subscribers. LoadMonitors reads the enabled passages in PassageId order and
 * adds a LaneDevice for each to the shared list. It subscribes to each device's message and
 * refresh events, calls RefreshDevices, then raises a comm-status message with the elapsed time.
 * Relayed events pass through OnCommStatus or OnInitialized, which log exceptions thrown by
 * subscribers instead of letting them escape. GetAllDevices flattens the devices of every
 * LaneDevice in the list.
 */
using Alvimex.Comm;
using Alvimex.Db;
using Alvimex.Devices;
using Alvimex.Entity;
using System;
using System.Collections.Generic;
using System.Linq;

public sealed class DeviceManager
{
    private event EventHandler<MqttMessageEventArgs> OnDeviceCommStatus;
    private event EventHandler OnDeviceInitialized;
    readonly PassageRepository PassageDb = PassageRepository.Instance;
    readonly DeviceDB deviceDb = DeviceDB.Instance;
    readonly List<LaneDevice> ProductList = new List<LaneDevice>();
    private DeviceManager()
    {
    }
    public static DeviceManager Instance = new DeviceManager();

    public void AddDeviceStatusChanged(EventHandler<MqttMessageEventArgs> handler)
    {
        this.OnDeviceCommStatus += handler;
    }
    public void RemoveDeviceStatusChanged(EventHandler<MqttMessageEventArgs> handler)
    {
        this.OnDeviceCommStatus -= handler;
    }
    /// <summary>
    /// This overload has the same name as the one above but takes a plain EventHandler, so it
    /// subscribes to initialization notices rather than comm-status messages.
    /// </summary>
    public void AddDeviceStatusChanged(EventHandler handler)
    {
        this.OnDeviceInitialized += handler;
    }
    public void RemoveDeviceStatusChanged(EventHandler handler)
    {
        this.OnDeviceInitialized -= handler;
    }

    /// <summary>
    /// Returns the live list, not a copy, so LoadMonitors and any caller work on the same
    /// collection.
    /// </summary>
    public List<LaneDevice> GetMonitors()
    {
        return ProductList;
    }

    /// <summary>
    /// 所有已激活设备
    /// </summary>
    public IEnumerable<IDevice> GetAllDevices()
    {
        List<IDevice> list = new List<IDevice>();
        foreach (var item in GetMonitors())
        {
            list.AddRange(item.GetDevices());
        }
        return list;
    }

    /// <summary>
    /// The list is never cleared here, so a second call appends another LaneDevice for each
    /// passage.
    /// </summary>
    public void LoadMonitors()
    {
        PassageEntity[] passages = PassageDb.GetList().Where(x => x.Enable == true).OrderBy(x => x.PassageId).ToArray();

        var allDevices = this.deviceDb.GetList(x => x.Enable == true);

        foreach (var passage in passages)
        {
            var t1 = DateTime.Now;
            LaneDevice product = new LaneDevice();
            product.SetPassageId(passage.PassageId);
            product.SetPassageName(passage.PassageName);
            GetMonitors().Add(product);
            // Handlers are attached before RefreshDevices runs, so any event it raises reaches
            // this manager.
            product.AddMessageHandler(new EventHandler<MqttMessageEventArgs>(Product_OnDeviceCommStatus));
            product.AddRefreshHandler(new EventHandler(Product_OnDeviceInitialized));
            product.RefreshDevices();
            // Elapsed seconds are rounded to three decimals; for example, 1.23456 becomes 1.235.
            // The message text reads "initialization complete".
            var t2 = Math.Round((DateTime.Now - t1).TotalSeconds, 3);
            OnCommStatus(new MqttMessageEventArgs(product, $"初始化完成 {t2}秒"));
        }
    }

    private void Product_OnDeviceInitialized(object sender, EventArgs e)
    {
        OnInitialized();
    }

    private void Product_OnDeviceCommStatus(object sender, MqttMessageEventArgs e)
    {
        OnCommStatus(e);
    }

    private void OnInitialized()
    {
        try
        {
            // A throwing subscriber is logged and swallowed, so LoadMonitors keeps going, although
            // later subscribers in that invocation are skipped.
            OnDeviceInitialized?.Invoke(this, EventArgs.Empty);
        }
        catch (Exception ex)
        {
            LogHelper.Error("触发OnDeviceInitialized异常：" + ex.Message);
        }
    }

    private void OnCommStatus(MqttMessageEventArgs device)
    {
        try
        {
            // Subscribers receive this manager as sender, while the LaneDevice travels inside the
            // event args.
            OnDeviceCommStatus?.Invoke(this, device);
        }
        catch (Exception ex)
        {
            LogHelper.Error("SerialDataReceived触发OnCommStatus异常：" + ex.Message);
        }
    }

}
