using System;
using System.Reflection;

namespace Alvimex.Devices
{
    [Obfuscation(Exclude = true, ApplyToMembers = true)]
    public class PlateInfo
    {
        /// <summary>
        /// Fixed when the object is created, not when it is sent, and cannot be changed afterwards.
        /// </summary>
        public DateTime ReceivingTime { get; } = DateTime.Now;

        /// <summary>
        /// 车牌号
        /// </summary>
        public string Plate { get; set; }

        /// <summary>
        /// 车牌颜色
        /// </summary>
        public string PlateColor { get; set; }

        /// <summary>
        /// 车身颜色
        /// </summary>
        public string VehicleColor { get; set; }

        /// <summary>
        /// 相机Ip地址
        /// </summary>
        public string CameraIP { get; set; }

        /// <summary>
        /// 附加到识别结果的内容,相机触发时填写此字段.
        /// </summary>
        public object AppendInfo { get; set; }

        /// <summary>
        /// 车牌图片
        /// </summary>
        public byte[] PlateImage { get; set; }


        /// <summary>
        /// 近景照片
        /// </summary>
        public byte[] CloseUpImage { get; set; }

    }
}
