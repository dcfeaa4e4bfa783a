/*
 * Abstract camera on top of DataPort: subclasses supply still capture, live preview into a window
 * handle, and stopping a preview.
 */
using System;

namespace Alvimex.Devices
{
    public abstract class Camera : DataPort, ICamera
    {
        public abstract bool IsSinglePreview { get; }

        public abstract byte[] Capture();
        public abstract ActionResult Preview(IntPtr hWnd, bool isSubStream = true);
        public abstract ActionResult StopPreview(object previewHandle);
    }
}
