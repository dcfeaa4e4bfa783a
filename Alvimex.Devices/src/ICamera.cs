/*
 * Declares camera abilities: capturing a still image as bytes, and starting or stopping live
 * preview into a window handle.
 */
using System;
using System.Speech.Synthesis;

namespace Alvimex.Devices
{
    public interface ICamera
    {
        bool IsSinglePreview { get; }
        byte[] Capture();

       
        ActionResult Preview(IntPtr hWnd, bool isSubStream);
        ActionResult StopPreview(object playHandle);
    }

  
}
