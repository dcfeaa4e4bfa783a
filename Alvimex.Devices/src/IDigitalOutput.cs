/*
 * Sets the digital output at the given index to the given on or off state.
 */
namespace Alvimex.Devices
{
    public interface IDigitalOutput
    {
        void SetDigitalOuput(int DOIndex, bool state);
    }
}
