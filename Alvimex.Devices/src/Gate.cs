namespace Alvimex.Devices
{
    /// <summary>
    /// 道闸
    /// </summary>
    public abstract class Gate : Device, IGate
    {
        /// <summary>
        /// Every gate subclass reports DeviceType.Gate without setting it itself.
        /// </summary>
        public Gate()
        {
            this.DeviceType = DeviceType.Gate;
        }


        /// <summary>
        /// 关闭道闸
        /// </summary>
        public abstract void  CloseGate();

        /// <summary>
        /// 打开道闸
        /// </summary>
        public abstract void  OpenGate();


    }
}
