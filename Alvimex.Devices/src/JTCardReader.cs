/*
 * Drives a card reader that answers a read command with a framed reply. ReadCard sends a fixed
 * command through the Transceiver. Replies arrive in OnDataReceived, which logs them and lets
 * FrameUnpacker pick the card bytes out of one of its accepted layouts, then raises the card
 * number as uppercase hex. WriteEPCTagG2 builds a write frame carrying at most 12 data bytes,
 * protected by the same two's-complement checksum that FrameUnpacker verifies.
 */
using System;
using System.Linq;

namespace Alvimex.Devices
{
    public class JTCardReader : CardReader
    {
        readonly byte[] CMD_CARD_ID = new byte[] { 0xA0, 0x03, 0x82, 0x00, 0xDB };
        readonly byte[] CMD_STOP_READING = new byte[] { 0xA0, 0x03, 0xA8, 0x00, 0xB5 };

        public JTCardReader()
            : base()
        {

        }

        public override void ReadCard()
        {
            ReadSingleCard();
        }

        public void ReadSingleCard()
        {
            this.Transceiver.SendData(CMD_CARD_ID);
        }

        public void WriteEPCTagG2(byte[] EPCBytes)
        {
            byte[] bytes = EPCG2Packer(EPCBytes);
            this.Transceiver.SendData(bytes);
        }


        protected override void OnDataReceived(byte[] data)
        {
            // Null or empty data is ignored without logging.
            if (data == null || data.Length == 0)
            {
                return;
            }
            string dataText = BitConverter.ToString(data).Replace("-", " ");
            LogHelper.Trace("收到刷卡数据 " + dataText);
            var cardBytes = FrameUnpacker(data);
            if (cardBytes == null || cardBytes.Length == 0)
            {
                LogHelper.Trace("卡号解析失败");
                return;
            }
            // For example, card bytes 01 A2 give "01A2".
            string cardId = BitConverter.ToString(cardBytes).Replace("-", "");
            RaiseCardReceivedEvent(new CardEventArgs(cardId));
        }

        /// <summary>
        /// Frame layout: fixed bytes 0 and 2-5, a length at 1, a word count at 6, the data from 7,
        /// and a checksum in the last byte. Input longer than 12 bytes is cut to 12. Four data
        /// bytes give a 12-byte frame.
        /// </summary>
        private byte[] EPCG2Packer(byte[] EPCnum)
        {
            if (EPCnum.Length > 12)
            {
                EPCnum = EPCnum.Take(12).ToArray();
            }
            byte[] Result = new byte[EPCnum.Length + 8];
            Result[0] = 0xA0;
            // Counts every byte after itself, checksum included: 4 data bytes give 10.
            Result[1] = Convert.ToByte(EPCnum.Length + 6);
            Result[2] = 0xAB;
            Result[3] = 0x00;
            Result[4] = 0x01;
            Result[5] = 0x02;
            int lengthMod2 = EPCnum.Length % 2;
            // Rounds the byte count up to 16-bit words, so 5 bytes give 3.
            int length = lengthMod2 == 0 ? EPCnum.Length / 2 : EPCnum.Length / 2 + 1;
            Result[6] = Convert.ToByte(length);//WordPTR,Wnum
            for (int index = 0; index < EPCnum.Length; index++)
            {
                Result[7 + index] = EPCnum[index];
            }
            // Covers every byte except the last one, which receives the result.
            byte tmpByte = CheckSum(Result, 0, Result.Length - 1);
            Result[Result.Length - 1] = tmpByte;
            return Result;
        }

        private byte[] FrameUnpacker(byte[] frameData)
        {
            byte[] cardId = null;
            if (frameData == null || frameData.Length == 0)
            {
                return cardId;
            }
            // The first byte selects the layout; unknown values return null.
            byte commandCode = frameData[0];//指令码
            int frameLen;
            byte checkId;
            switch (commandCode)
            {
                case 0x00:
                    if (frameData.Length < 2 || frameData[1] != 0x00)
                    {
                        break;
                    }

                    // Fixed 17-byte form: bytes 0-14 are summed and compared with byte 15, byte 16
                    // must be 0xFF, and the card is bytes 2-13.
                    if (frameData.Length == 17 && frameData[16] == 0xFF)//S50卡
                    {
                        frameLen = 12;
                        byte u8Checksum = CheckSum(frameData, 0, frameData.Length - 2);

                        checkId = frameData[15];
                        if (u8Checksum != checkId)
                        {
                            break;
                        }
                        cardId = new byte[12];
                        Array.Copy(frameData, 2, cardId, 0, cardId.Length);
                    }
                    else
                    {
                        // Variable form: byte 2 gives the card length n, and the frame must hold
                        // at least n+6 bytes. Bytes 0 to n+3 are summed and compared with byte
                        // n+4, and byte n+5 must be 0xFF. With n = 4: card in bytes 3-6, checksum
                        // at 8, 0xFF at 9.
                        if (frameData.Length < 3 || frameData.Length < frameData[2] + 6)
                        {
                            break;
                        }
                        frameLen = frameData[2];
                        if (frameData[frameLen + 5] != 0xFF)
                        {
                            break;
                        }
                        byte u8Checksum = CheckSum(frameData, 0, frameLen + 3 + 1);
                        checkId = frameData[frameLen + 3 + 1];
                        if (u8Checksum != checkId)
                        {
                            break;
                        }
                        cardId = new byte[frameLen];
                        Array.Copy(frameData, 3, cardId, 0, cardId.Length);
                    }

                    break;

                case 0xE0:
                    if (frameData.Length < 3)
                    {
                        break;
                    }
                    byte frameLength = frameData[1];
                    // Here byte 1 is a length L; card bytes start at 5 and number L-4, and no
                    // checksum is compared. L = 8 takes bytes 5-8; L = 4 gives an empty array,
                    // which the caller treats as a failed parse.
                    if (frameData[2] == 0x82 && frameLength >= 4 && frameData.Length >= frameLength + 2)
                    {
                        cardId = new byte[frameLength - 4];
                        Array.Copy(frameData, 5, cardId, 0, cardId.Length);
                    }
                    break;
                default:
                    break;
            }
            return cardId;
        }

        private byte CheckSum(byte[] data)
        {
            byte result = 0;
            for (int i = 0; i < data.Length; i++)
            {
                result += data[i];
            }
            result = (Byte)((~result) + 1);
            return result;
        }

        /// <summary>
        /// Two's complement of the byte sum, so the summed bytes plus this value equal 0 mod 256.
        /// Example: 0x10 and 0x20 sum to 0x30, giving 0xD0.
        /// </summary>
        private byte CheckSum(byte[] data, int start, int length)
        {
            byte result = 0;
            for (int i = start; i < start + length; i++)
            {
                result += data[i];
            }
            result = (Byte)((~result) + 1);
            return result;
        }
    }
}
