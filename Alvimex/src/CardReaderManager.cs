/*
 * Keeps one card reader for the application, created on first use from the default device record.
 * GetCardReader builds it under a lock. InitializeCardReader disconnects any existing reader
 * before it creates, configures and connects a new one.
 */
using System;
using Alvimex.Comm;
using Alvimex.Devices;
using Alvimex.Entity;

/// <summary>
/// 读卡器管理类
/// </summary>
public sealed class CardReaderManager
{
    /// <summary>
    /// 读卡器
    /// </summary>
    private ICardReader _reader = null;
    private readonly object syncLocker = new object();

    private readonly DeviceDB _service = DeviceDB.Instance;

    private CardReaderManager() { }

    public static CardReaderManager Instance()
    {
        return Singleton<CardReaderManager>.Instance;
    }

    /// <summary>
    /// 获取读卡器实例
    /// </summary>
    /// <returns>读卡器实例</returns>
    public ICardReader GetCardReader()
    {
        // When the default device is disabled or creation failed, _reader stays null, so each
        // later call tries initialization again.
        if (_reader == null)
        {
            lock (syncLocker)
            {
                if (_reader == null)
                {
                    InitializeCardReader();
                }
            }
        }
        return _reader;
    }

    //根据配置生成读卡器
    public void InitializeCardReader()
    {
        try
        {
            if (_reader != null)
            {
                _reader?.Disconnect();
                _reader = null;
            }

            DeviceEntity entity = _service.GetDefault();
            // A missing record or a disabled one leaves _reader null.
            if (entity?.Enable == true)
            {
                _reader = DeviceFactory.Instance.CreateCardReader(entity.DeviceModel);
                DeviceExtensions.LoadCardReader(_reader, entity);
                _reader.Connect();
            }
        }
        catch (Exception ex)
        {
            LogHelper.Error("Exception: " + ex.Message);
            _reader = null;
        }
    }
}
