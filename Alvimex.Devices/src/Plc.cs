/*
 * Base for PLC devices that expose digital outputs, which subclasses set through SetDigitalOuput.
 */
namespace Alvimex.Devices
{
    public abstract class Plc : DataPort,IDigitalOutput
    {
        protected Plc() { }
        public abstract void SetDigitalOuput(int DOIndex, bool state);


    }
}
