// Stand-in for LSLEDSDK, the LS LED controller SDK binding that LSLed calls, for a screen that is not
// here. Programs are handles kept in memory; sending one finds no screen and answers
// ERR_SEND, as when no screen is reachable. Error codes and texts are the stand-in's own.
using System;
using System.Collections.Generic;

namespace Sdk
{
    public static class LSLEDSDK
    {
        private const int ERR_PROGRAM = 1;
        private const int ERR_SEND = 2;

        private static readonly HashSet<IntPtr> Programs = new HashSet<IntPtr>();
        private static int _lastHandle;

        public struct COMMUNICATIONINFO
        {
            public int SendType;
            public string IpStr;
            public int LedNumber;
        }

        public struct AREARECT
        {
            public int left;
            public int top;
            public int width;
            public int height;
        }

        public struct FONTPROP
        {
            public string FontName;
            public int FontSize;
            public int FontColor;
            public int FontBold;
        }

        public struct PLAYPROP
        {
            public int InStyle;
            public int DelayTime;
            public int Speed;
        }

        public static IntPtr LV_CreateProgram(int LedWidth, int LedHeight, int ColorType)
        {
            lock (Programs)
            {
                IntPtr handle = new IntPtr(++_lastHandle);
                Programs.Add(handle);
                return handle;
            }
        }

        public static int LV_AddProgram(IntPtr hProgram, int ProgramNo, int ProgramTime, int LoopCount) => Exists(hProgram) ? 0 : ERR_PROGRAM;

        public static int LV_AddImageTextArea(IntPtr hProgram, int ProgramNo, int AreaNo, ref AREARECT pAreaRect, int nLayout) =>
            Exists(hProgram) ? 0 : ERR_PROGRAM;

        public static int LV_AddMultiLineTextToImageTextArea(IntPtr hProgram, int ProgramNo, int AreaNo, int AddType, string AddStr,
            ref FONTPROP pFontProp, ref PLAYPROP pPlayProp, int nAlignment, int IsVCenter)
            => Exists(hProgram) ? 0 : ERR_PROGRAM;

        public static int LV_Send(ref COMMUNICATIONINFO pCommunicationInfo, IntPtr hProgram) => Exists(hProgram) ? ERR_SEND : ERR_PROGRAM;

        public static void LV_DeleteProgram(IntPtr hProgram)
        {
            lock (Programs)
            {
                Programs.Remove(hProgram);
            }
        }

        public static string LS_GetError(int nErrCode)
        {
            switch (nErrCode)
            {
                case 0:
                    return "成功";
                case ERR_PROGRAM:
                    return "节目句柄无效";
                case ERR_SEND:
                    return "连接LED屏失败";
                default:
                    return "未知错误" + nErrCode;
            }
        }

        private static bool Exists(IntPtr hProgram)
        {
            lock (Programs)
            {
                return Programs.Contains(hProgram);
            }
        }
    }
}
