/*
 * Per-camera option holder; DisablePlate is its only setting.
 */
namespace Alvimex.Devices
{
    public class CameraProperty
    {
        public bool DisablePlate { get; set; }
    }
}
