/*
 * A device that can be commanded to open and to close a gate.
 */
namespace Alvimex.Devices
{
    public interface IGate : IDevice
    {
        void OpenGate();
        void CloseGate();
    }
}
