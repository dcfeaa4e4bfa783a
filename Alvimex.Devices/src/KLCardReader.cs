/*
 * Drives a card reader whose frames end in a 16-bit CRC stored low byte first. ReadCard sends a
 * fixed command through the Transceiver. OnDataReceived logs each reply, and FrameUnpacker checks
 * its marker bytes, length and CRC before copying the card bytes it announces; those bytes are
 * raised as an uppercase hex card number. WriteEPCTagG2 packs up to 15 data bytes into a frame
 * with the same CRC.
 */
using System;
using System.Linq;

namespace Alvimex.Devices
{
    public class KLCardReader : CardReader
    {
        readonly byte[] CMD_CARD_ID = new byte[] { 0x04, 0xFF, 0x01, 0x1B, 0xB4 };
        readonly byte[] CMD_STOP_READING = new byte[] { 0xA0, 0x03, 0x65, 0x00, 0xF8 };

        public KLCardReader()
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
            string cardId = BitConverter.ToString(cardBytes).Replace("-", "");
            RaiseCardReceivedEvent(new CardEventArgs(cardId));
        }

        private byte[] FrameUnpacker(byte[] frameData)
        {
            byte[] cardId = null;
            if (frameData == null)
            {
                return cardId;
            }

            // A 6-byte frame with these values at bytes 2 and 3 is recognized and produces no card
            // number.
            if (frameData.Length == 6 && frameData[2] == 0x04 && frameData[3] == 0x00)
            {
                return cardId;
            }

            // Card frames need at least 9 bytes, with bytes 2 and 3 both 0x01.
            if (frameData.Length < 9 || frameData[2] != 0x01 || frameData[3] != 0x01)
            {
                return cardId;
            }
            // The CRC covers every byte but the last two, which hold it low byte first: CRC 0x1234
            // is stored as 34 12.
            if (Crc16Cal(frameData.Take(frameData.Length - 2).ToArray()) != ((frameData[frameData.Length - 1] << 8) + frameData[frameData.Length - 2]))
            {
                return cardId;
            }
            // Byte 5 gives the card byte count, and the card bytes start at byte 6. For example, a
            // count of 4 takes bytes 6-9.
            cardId = new byte[frameData[5]];
            for (int i = 0; i < cardId.Length; i++)
            {
                cardId[i] = frameData[6 + i];
            }
            return cardId;
        }

        /// <summary>
        /// Input is cut to 15 bytes. Byte 0 holds the frame length minus one, bytes 1-2 are fixed,
        /// and byte 3 is the word count. Bytes 4-7 stay zero, data starts at byte 8, and the last
        /// two bytes get the CRC. Four data bytes give a 14-byte frame with byte 0 set to 13.
        /// </summary>
        private byte[] EPCG2Packer(byte[] EPCnum)
        {
            if (EPCnum.Length > 15)
                EPCnum = EPCnum.Take(15).ToArray();
            byte[] Result = new byte[EPCnum.Length + 10];
            Result[0] = Convert.ToByte(Result.Length - 1);
            Result[1] = 0xFF;
            Result[2] = 0x04;
            int length = (EPCnum.Length % 2 == 0) ? EPCnum.Length / 2 : EPCnum.Length / 2 + 1;
            Result[3] = Convert.ToByte(length);
            for (int index = 0; index < EPCnum.Length; index++)
            {
                Result[8 + index] = EPCnum[index];
            }
            int crcValue = Crc16Cal(Result.Take(Result.Length - 2).ToArray());
            Result[Result.Length - 2] = (byte)(crcValue & 0xFF);
            Result[Result.Length - 1] = (byte)((crcValue & 0xFF00) >> 8);
            return Result;
        }

        /// <summary>
        /// Starts at 0xFFFF and processes each byte low bit first. The byte is XORed into the
        /// register, then the register shifts right eight times, XORing 0x8408 whenever the bit
        /// shifted out was 1. There is no final XOR, and the value never exceeds 16 bits.
        /// </summary>
        private int Crc16Cal(byte[] data)
        {
            Int32 crcResult = 0xFFFF;
            for (int i = 0; i < data.Length; i++)
            {
                crcResult = crcResult ^ data[i];//异或
                for (int j = 0; j < 8; j++)
                {
                    if ((crcResult & 1) != 0)//最低位为1
                    {
                        crcResult = (crcResult >> 1) ^ 0x8408;
                    }
                    else
                    {
                        crcResult = crcResult >> 1;
                    }
                }
            }
            return crcResult;
        }

    }
}
