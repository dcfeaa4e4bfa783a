/*
 * Shows lines of text on an LED screen by building a program through the Sdk.LSLEDSDK calls and
 * sending it to the controller's IP. DisplayLines creates a program sized to Width and Height and
 * splits the screen into TotalLines equal horizontal areas. It adds one text area per line, sends
 * the program with the communication settings, and then deletes it. ColorType is turned into the
 * SDK's numeric color code for program creation and also limits which font colors are used.
 * Connect and Disconnect do nothing and report failure.
 */
namespace Alvimex.Devices
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Linq;


    public class LSLed : Led
    {
        public LSLed(){}
        /// <summary>
        /// Unknown gives 0, and any value outside the listed cases falls back to 1, the same code
        /// as SingleColor; the result is passed to LV_CreateProgram.
        /// </summary>
        public int ColorTypeCode
        {
            get
            {
                int result = 1;
                switch (ColorType)
                {
                    case LEDColorType.Unknown:
                        result = 0;
                        break;
                    case LEDColorType.SingleColor:
                        result = 1;
                        break;
                    case LEDColorType.DoubleColor:
                        result = 2;
                        break;
                    case LEDColorType.SevenColor:
                        result = 3;
                        break;
                    case LEDColorType.FullColor:
                        result = 4;
                        break;
                    default:
                        result = 1;
                        break;
                }
                return result;
            }
        }

        /// <summary>
        /// Built fresh on every read. With a non-blank IP it fills in the IP, SendType 0 and
        /// LedNumber 1; with a blank IP the struct keeps its default field values.
        /// </summary>
        private Sdk.LSLEDSDK.COMMUNICATIONINFO CommunicationInfo
        {
            get
            {
                Sdk.LSLEDSDK.COMMUNICATIONINFO communicationInfo = new Sdk.LSLEDSDK.COMMUNICATIONINFO();
                if (!string.IsNullOrWhiteSpace(this.IP))
                {
                    communicationInfo.IpStr = this.IP;
                    communicationInfo.SendType = 0;
                    communicationInfo.LedNumber = 1;
                }
                return communicationInfo;
            }

        }

        public override ActionResult Connect()
        {
            return new ActionResult("此接口未实现");
        }

        public override ActionResult Disconnect()
        {
            return new ActionResult("此接口未实现");
        }

        public override ActionResult DisplayLines(IEnumerable<string> lines)
        {
            ActionResult result = new ActionResult("发送多行文本到LED失败");
            // A null list is treated as empty, so every area is still created and sent, with empty
            // text.
            if (lines == null)
            {
                lines = new string[0];
            }
            int programNumber = 0;

            try
            {
                // A zero pointer means program creation failed, and CreateProgram has already
                // logged why.
                IntPtr pProgram = CreateProgram(programNumber);
                string msg;
                if (pProgram == IntPtr.Zero)
                {
                    msg = "创建节目失败";
                    result.Message = "创建节目失败";
                    LogHelper.Error(msg);
                    return result;
                }

                Sdk.LSLEDSDK.AREARECT areaRect = new Sdk.LSLEDSDK.AREARECT();
                // This is integer division. With the defaults, 48 / 4 gives areas 12 pixels high.
                // A TotalLines of zero throws DivideByZeroException, which the catch below turns
                // into the result message.
                areaRect.height = this.Height / this.TotalLines;
                areaRect.width = this.Width;
                areaRect.left = 0;

                // The text color is fixed to red here; LEDColorToLSColor turns it into the SDK
                // value 0xFF.
                LEDColor ledColor = LEDColor.Red;
                Sdk.LSLEDSDK.FONTPROP fontProperty = new Sdk.LSLEDSDK.FONTPROP();
                fontProperty.FontName = "宋体";
                fontProperty.FontSize = this.FontSize;
                fontProperty.FontColor = (int)LEDColorToLSColor(ledColor);
                fontProperty.FontBold = 0;



                Sdk.LSLEDSDK.PLAYPROP playProperty = new Sdk.LSLEDSDK.PLAYPROP();
                playProperty.InStyle = 0;
                playProperty.DelayTime = 3;
                playProperty.Speed = 4;

                int result_code = -1;
                for (int i = 0; i < TotalLines; i++)
                {
                    // Count() and ToArray() enumerate the sequence again on every pass through the
                    // loop.
                    string msgLine = i < lines.Count() ? lines.ToArray()[i] : string.Empty;
                    areaRect.top = i * areaRect.height;
                    result_code = Sdk.LSLEDSDK.LV_AddImageTextArea(pProgram, programNumber, i, ref areaRect, 0);

                    // Any non-zero SDK code stops the whole display and returns the SDK's error
                    // text as the message.
                    if (result_code != 0)
                    {
                        msg = Sdk.LSLEDSDK.LS_GetError(result_code);
                        result.Message = msg;
                        LogHelper.Trace(msg);
                        return result;
                    }


                    result_code = Sdk.LSLEDSDK.LV_AddMultiLineTextToImageTextArea(pProgram, programNumber, i, 0, msgLine, ref fontProperty, ref playProperty, 0, 0);
                    if (result_code != 0)
                    {
                        msg = Sdk.LSLEDSDK.LS_GetError(result_code);
                        result.Message = msg;
                        LogHelper.Trace(msg);
                        return result;
                    }
                }

                var communicationInfo = CommunicationInfo;

                // Only a zero return code from LV_Send counts as success.
                result_code = Sdk.LSLEDSDK.LV_Send(ref communicationInfo, pProgram);
                if (result_code == 0)
                {
                    result.Success = true;
                    result.Message = "发送成功";
                }
                else
                {
                    msg = Sdk.LSLEDSDK.LS_GetError(result_code);
                    result.Message = msg;
                    LogHelper.Error(IP + "," + msg);
                }
                
                // The program is released after the send, whether the send succeeded or failed.
                Sdk.LSLEDSDK.LV_DeleteProgram(pProgram);

            }
            catch (Exception ex)
            { 
                result.Message = ex.Message;
                LogHelper.Error(ex.Message + "," + IP);
            }
            return result;
        }

        /// <summary>
        /// Creates a Width by Height program with the color code and registers it as number
        /// programNo. If LV_AddProgram returns non-zero, the error is traced and IntPtr.Zero is
        /// returned. If an exception is thrown, it is only logged and the pointer obtained so far
        /// is returned.
        /// </summary>
        IntPtr CreateProgram(int programNo = 0)
        {
            IntPtr pProgram = IntPtr.Zero;
            try
            {
                pProgram = Sdk.LSLEDSDK.LV_CreateProgram(this.Width, this.Height, ColorTypeCode);
                int reuslt_code = Sdk.LSLEDSDK.LV_AddProgram(pProgram, programNo, 0, 1);
                if (reuslt_code != 0)
                {
                    LogHelper.Trace(Sdk.LSLEDSDK.LS_GetError(reuslt_code));
                    pProgram = IntPtr.Zero;
                    return pProgram;
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex.Message);
            }
            return pProgram;
        }
        /// <summary>
        /// Font color values, handed to the SDK as ints.
        /// </summary>
        private enum LSLEDColor
        {
            Red = 0xFF,
            Green = 0xFF00,
            Yellow = 0xFFFF
        }
        /// <summary>
        /// Single-color and Unknown screens always get Red. On other screens Green and Yellow map
        /// to themselves, and every other listed color, including Blue and White, falls back to
        /// Red, as does any color outside the switch.
        /// </summary>
        LSLEDColor LEDColorToLSColor(LEDColor ledColor)
        {
            LSLEDColor lsLEDColor = LSLEDColor.Red;
            if (ColorType != LEDColorType.SingleColor && ColorType != LEDColorType.Unknown)
            {
                switch (ledColor)
                {
                    case LEDColor.Blue:
                    case LEDColor.Purple:
                    case LEDColor.Cyan:
                    case LEDColor.White:
                    case LEDColor.Red:
                        lsLEDColor = LSLEDColor.Red;
                        break;
                    case LEDColor.Green:
                        lsLEDColor = LSLEDColor.Green;
                        break;
                    case LEDColor.Yellow:
                        lsLEDColor = LSLEDColor.Yellow;
                        break;
                }
            }


            return lsLEDColor;

        }
    }
}
