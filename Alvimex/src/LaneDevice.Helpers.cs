using Alvimex.Devices;
using Alvimex.Entity;

public sealed partial class LaneDevice
{
    /// <summary>
    /// A plate camera that reports plates already sent its picture with the plate.
    /// </summary>
    private static bool NeedsCapture(Camera camera)
    {
        return !(camera is IPlateCamera plateCamera) || plateCamera.DisablePlate;
    }

    /// <summary>
    /// 上传通行记录 with its pictures to the cloud platform.
    /// </summary>
    private static void UploadGuardRecord(EntranceGuardInfoEntity record)
    {
        GuardSyncService.Instance.UploadEntranceRecord(record.serial_number);
    }
}
