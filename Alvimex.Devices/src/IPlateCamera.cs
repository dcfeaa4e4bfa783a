/*
 * Reports recognised plates through PlateReceived and lets a recognition be triggered by hand.
 */
using System;

namespace Alvimex.Devices
{
    public interface IPlateCamera
    {
        event EventHandler<PlateInfo> PlateReceived;
        bool IsDrawRecArea { get; set; }
        bool DisablePlate { get; set; }
        bool ManualTrigger();
    }

    
}
