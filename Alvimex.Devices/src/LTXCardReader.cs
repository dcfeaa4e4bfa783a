/*
 * Drives a card reader that answers a fixed read command with a reply of at least 12 bytes.
 * ReadCard sends the command through the Transceiver. Each reply passed to OnDataReceived is
 * checked against two accepted header patterns and an XOR checksum, and then bytes 7-10 are raised
 * as an 8-digit hex card number.
 */
using System;
using System.Linq;

namespace Alvimex.Devices
{
    public class LTXCardReader : CardReader
    {
        readonly byte[] CMD_CARD_ID = new byte[] { 0x01, 0x08, 0xA1, 0x20, 0x00, 0x01, 0x00, 0x76 };

        public LTXCardReader()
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

        protected override void OnDataReceived(byte[] data)
        {
            AnalysisReceivedData(data);
        }

        private void AnalysisReceivedData(byte[] data)
        {
            // Shorter replies are ignored without logging.
            if (data.Length >= 12)
            {
                // The first 5 bytes as 10 hex digits. The patterns have the same length, so
                // Contains here amounts to an exact match.
                string strHeadData = BitConverter.ToString(data).Replace("-", "").Substring(0, 10);
                if (strHeadData.Contains("040C022000")
                    || strHeadData.Contains("010CA12000"))
                {
                    // Bytes 0-10 are XORed together and the result inverted, which must equal byte
                    // 11. If the bytes XOR to 0x5A, byte 11 must be 0xA5.
                    byte abyte3 = CheckSum(data, 0, 11);
                    if (data[11] == abyte3)
                    {
                        // For example, bytes 7-10 of 12 34 56 78 give "12345678".
                        string cardId = BitConverter.ToString(data.Skip(7).Take(4).ToArray()).Replace("-", "");
                        RaiseCardReceivedEvent(new CardEventArgs(cardId));
                    }
                }
            }
        }

        /// <summary>
        /// 校验和
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        private byte CheckSum(byte[] data)
        {
            if (data == null || data.Length < 1)
            {
                return 0;
            }
            return CheckSum(data, 0, data.Length);
        }

        /// <summary>
        /// 校验和
        /// </summary>
        /// <param name="data"></param>
        /// <start>起始索引</start>
        /// <length>长度</length>
        /// <returns></returns>
        private byte CheckSum(byte[] data, int startIndex, int length)
        {
            byte result = 0;
            if (data == null || data.Length < (startIndex + length))
            {
                return 0;
            }
            else
            {
                for (int i = startIndex; i < (startIndex + length); i++)
                {
                    result = (byte)(result ^ (byte)data[i]);
                }
                result = (byte)(~result);
                return result;
            }
        }
    }
}
