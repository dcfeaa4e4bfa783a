/*
 * A device that switches a traffic light between green and red.
 */
namespace Alvimex.Devices
{
    public interface ITrafficLight
    {
        void TurnGreenLight();
        void TurnRedLight();
    }
}
