/*
 * A subclass of DahuaCamera that adds no members or behaviour of its own.
 */
using Sdk.Dahua;

namespace Alvimex.Devices
{
    /// <summary>
    /// 大华抓拍机
    /// </summary>
    public class DahuaSnapCamera : DahuaCamera
    {
        public DahuaSnapCamera()
        {
            
        }
    }
}
