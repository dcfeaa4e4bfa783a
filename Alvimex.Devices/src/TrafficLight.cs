/*
 * Base for traffic lights, which subclasses implement by switching the light to green or red.
 */
namespace Alvimex.Devices
{
    public abstract class TrafficLight : Device,ITrafficLight
    {
        protected TrafficLight() { }

        public abstract void TurnGreenLight();


        public abstract void TurnRedLight();

    }

}
