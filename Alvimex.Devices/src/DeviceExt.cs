/*
 * Maps each LEDColor value to a System.Drawing.Color; any value without a case, including
 * undefined numbers cast to the enum, comes out red.
 */
using System.Drawing;

namespace Alvimex.Devices
{
    public static class DeviceExt
    {
        public static Color ToRGBColor(this LEDColor ledColor)
        {
            Color iColor = System.Drawing.Color.Red;
            switch (ledColor)
            {
                case LEDColor.Red:
                    iColor = System.Drawing.Color.Red;
                    break;
                case LEDColor.Green:
                    // Lime is full-intensity green (0, 255, 0), whereas Color.Green is only half
                    // intensity (0, 128, 0).
                    iColor = System.Drawing.Color.Lime;
                    break;
                case LEDColor.Yellow:
                    iColor = System.Drawing.Color.Yellow;
                    break;
                case LEDColor.Blue:
                    iColor = System.Drawing.Color.Blue;
                    break;
                case LEDColor.Purple:
                    iColor = System.Drawing.Color.Purple;
                    break;
                case LEDColor.Cyan:
                    iColor = System.Drawing.Color.Cyan;
                    break;
                case LEDColor.White:
                    iColor = System.Drawing.Color.White;
                    break;
                default:
                    iColor = System.Drawing.Color.Red;
                    break;
            }
            return iColor;
        }
    }
}
