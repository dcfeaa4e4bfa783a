/*
 * Declares the LED display contract, which shows a sequence of text lines on a screen reached by
 * IP, along with the colour enums that go with it. A small rectangle struct is declared in the Sdk
 * namespace.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Speech.Synthesis;

namespace Sdk
{
    /// <summary>
    /// Sequential layout with four 16-bit fields gives an 8-byte rectangle that marshals field by
    /// field in declaration order.
    /// </summary>
    [StructLayout(LayoutKind.Sequential), Serializable]
    public struct ICE_RECT_S
    {
        public short s16Left;
        public short s16Top;
        public short s16Right;
        public short s16Bottom;
    }
}

namespace Alvimex.Devices
{

    /// <summary>
    /// Red starts at 0 and the rest follow in order, so White is 6.
    /// </summary>
    public enum LEDColor
    {
        Red = 0,
        Green,
        Yellow,
        Blue,
        Purple,
        Cyan,
        White
    }

    /// <summary>
    /// Each value from SingleColor to SevenColor equals the number of colours in its description.
    /// FullColor breaks that pattern at 256.
    /// </summary>
    public enum LEDColorType
    {
        [System.ComponentModel.Description("未知")]
        Unknown = 0,
        [System.ComponentModel.Description("单色")]
        SingleColor = 1,
        [System.ComponentModel.Description("双色")]
        DoubleColor = 2,
        [System.ComponentModel.Description("三色")]
        TripleColor = 3,
        /// <summary>
        /// 红、绿、黄、蓝、紫、湖蓝、白
        /// </summary>
        [System.ComponentModel.Description("七彩")]
        SevenColor = 7,
        [System.ComponentModel.Description("全彩")]
        FullColor = 256

    }

    public interface ILed
    {
        string DeviceName { get; set; }
        string IP { get; set; }


        ActionResult DisplayLines(IEnumerable<string> lines);
    }
}
