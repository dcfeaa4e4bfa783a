/*
 * Base for LED screen devices. It holds the screen size, line count, font size and color type,
 * with defaults of 96 by 48 pixels, 4 lines and font size 9, and leaves DisplayLines to
 * subclasses. GetEscapeColor lets text carry a leading color code. LedProperty holds the same
 * display settings as a plain object.
 */
namespace Alvimex.Devices
{
    using System.Collections.Generic;



    public abstract class Led : DataPort, ILed
    {
        public int Width { get; set; } = 96;
        public int Height { get; set; } = 48;
        public int TotalLines { get; set; } = 4;
        public int FontSize { get; set; } = 9;
        public Led(){}

        public LEDColorType ColorType { get; set; }
        public string ControllerModel { get; set; }

        public abstract ActionResult DisplayLines(IEnumerable<string> lines);

        protected (LEDColor? escapeColor, string remainText) GetEscapeColor(string text)
        {
            Dictionary<string, LEDColor> colorDict = new Dictionary<string, LEDColor>()
            {
                {"/@CR",LEDColor.Red },
                {"/@CG",LEDColor.Green },
                {"/@CB",LEDColor.Blue },
                {"/@CY",LEDColor.Yellow },
                {"/@CQ",LEDColor.Cyan },
                {"/@CZ",LEDColor.Purple },
                {"/@CW",LEDColor.White },

            };
            LEDColor? color = null;
            if( text?.Length>4)
            {
                string slice = text.Substring(0, 4);
                if (colorDict.ContainsKey(slice))
                {
                    text = text.Substring(4);
                    color = colorDict[slice];
                }
            }
            return (color, text);
        }
    }

    public class LedProperty 
    {
        public int Width { get; set; } = 96;
        public int Height { get; set; } = 48;

        public int TotalLines { get; set; } = 4;
        public int FontSize { get; set; } = 9;

        public LEDColorType ColorType { get; set; }
        public bool IsSpecialVer { get; set; }
        public string ControllerModel { get; set; }
    }

}
