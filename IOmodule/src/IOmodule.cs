/*
 * Builds Modbus RTU request frames for reading and writing coils, checks and decodes device
 * replies, and computes the Modbus CRC-16 that ends each frame. Each builder packs the slave
 * address, a function code and 16-bit fields high byte first, then appends the CRC of the
 * preceding bytes low byte first. EquipmentStatus recomputes the same CRC over a reply before
 * reading its fields. Only the "ModbusRTU" model string is handled, and no state is shared between
 * calls.
 */
using System.Linq;

namespace IOmodule
{
    public class IOmodule
    {
        /// <summary>
        /// The switch statements below compare against their own literal, not this field.
        /// </summary>
        public string[] Model = new string[] { "ModbusRTU" };


        /// <summary>
        /// 读线圈命令  对象 0 读地址 1 开始地址高 值 2 开始地址低 值 3 长度 4、5 输出值
        /// </summary>

        public byte[] ReadCoil(int address, int startIndex, int length, string Model)
        {
            byte[] values = new byte[8];

            uint crcvalue;

            switch (Model)
            {
                case "ModbusRTU":

                    values = new byte[8];
                    // Convert.ToByte throws OverflowException outside 0–255, so address must fit
                    // in a byte; the masked fields below always fit.
                    values[0] = System.Convert.ToByte(address);
                    values[1] = 0x02;
                    // Splits startIndex high byte then low byte, e.g. 300 (0x012C) gives 0x01,
                    // 0x2C; bits above 16 are masked away.
                    values[2] = System.Convert.ToByte((startIndex & 0xFF00) >> 8);
                    values[3] = System.Convert.ToByte(startIndex & 0x00FF);
                    values[4] = System.Convert.ToByte((length & 0xFF00) >> 8);
                    values[5] = System.Convert.ToByte(length & 0x00FF);
                    // The CRC covers the first six bytes and is stored low byte first, so a CRC of
                    // 0x1234 becomes 0x34, 0x12.
                    crcvalue = Crc16Bit(values.Take(6).ToArray());
                    values[6] = System.Convert.ToByte(crcvalue & 0x00FF);
                    values[7] = System.Convert.ToByte((crcvalue & 0xFF00) >> 8);
                    break;

            }


            // For any other Model this is the eight zero bytes allocated at the top.
            return values;
        }
        /// <summary>
        /// 写线圈命令  对象 0 读地址 1 开始地址高 值 2 开始地址低 值 5/15 长度 3、4 输出 6、7 
        /// </summary>


        public byte[] WriteCoil(int address, int startIndex, int values, string Model)
        {
            byte[] value = new byte[8];

            uint crcvalue;

            switch (Model)
            {
                case "ModbusRTU":
                    //使用一个线圈1个字节08结束
                    value = new byte[8];
                    value[0] = System.Convert.ToByte(address);
                    value[1] = 0x05;
                    value[2] = System.Convert.ToByte((startIndex & 0xFF00) >> 8);
                    value[3] = System.Convert.ToByte(startIndex & 0x00FF);
                    // values goes out unchanged as the 16-bit output word, high byte first.
                    value[4] = System.Convert.ToByte((values & 0xFF00) >> 8);
                    value[5] = System.Convert.ToByte(values & 0x00FF);
                    crcvalue = Crc16Bit(value.Take(6).ToArray());
                    value[6] = System.Convert.ToByte(crcvalue & 0x00FF);
                    value[7] = System.Convert.ToByte((crcvalue & 0xFF00) >> 8);
                    break;

            }

            return value;
        }


        /// <summary>
        /// 写多线圈  地址 功能 起始地址高 起始地址低 值的组数高 值的组数低 字节数 值  crc
        /// </summary>


        public byte[] WriteMultipleCoils(int address, int startIndex, int Length, int values, string Model)
        {
            byte[] value = new byte[8];
            int mark;
            uint crcvalue;

            switch (Model)
            {
                case "ModbusRTU":
                    //使用一个线圈1个字节08结束
                    mark = Length / 8;
                    if (Length % 8 != 0)
                    {
                        mark++;
                    }
                    value = new byte[9 + mark];
                    value[0] = System.Convert.ToByte(address);
                    value[1] = 0x0f;
                    value[2] = System.Convert.ToByte((startIndex & 0xFF00) >> 8);
                    value[3] = System.Convert.ToByte(startIndex & 0x00FF);
                    value[4] = System.Convert.ToByte((Length & 0xFF00) >> 8);
                    value[5] = System.Convert.ToByte(Length & 0x00FF);
                    value[6] = System.Convert.ToByte(mark);
                    //执行输出标记
                    for (int i = 0; i < mark; i++)
                    {
                        // Copies values into the data bytes most significant first: with mark 2,
                        // i=0 masks 0xFF00 and shifts right 8, and i=1 masks 0x00FF with no shift.
                        value[7 + i] = System.Convert.ToByte((values & (0xff << (mark - i - 1) * 8)) >> ((mark - i - 1) * 8));
                    }
                    // The CRC spans everything except the two trailing CRC slots.
                    crcvalue = Crc16Bit(value.Take(value.Length - 2).ToArray());
                    value[value.Length - 2] = System.Convert.ToByte(crcvalue & 0x00FF);
                    value[value.Length - 1] = System.Convert.ToByte((crcvalue & 0xFF00) >> 8);
                    break;

            }





            return value;
        }



        /// <summary>
        /// 解析返回值 写入后是相同返回值
        /// </summary>


        public string[] EquipmentStatus(byte[] redata, string Model)
        {

            // Slot 0 holds the slave address or "Error", slot 1 the direction, slot 2 the start
            // and slot 3 the value or count.
            string[] recive = new string[4];



            uint crcvalue;
            switch (Model)
            {
                case "ModbusRTU":
                    // Replies shorter than 6 bytes (the shortest read reply) are reported as Error
                    // without a CRC check.
                    if (redata.Length < 6)
                        //返回字节小于6 代表无值返回出错
                    {

                        recive[0] = "Error";
                        return recive;
                    }


                    crcvalue = Crc16Bit(redata.Take(redata.Length - 2).ToArray());

                    // Rebuilds the received CRC from the low byte plus the high byte times 256,
                    // matching the order the builders write it.
                    if (crcvalue == (uint)(redata[redata.Length - 2] + redata[redata.Length - 1] * 256))
                    {
                        //验证无误后接收对应数据
                        recive[0] = redata[0].ToString();
                        switch (redata[1])
                        {
                            case 0x02:
                                recive[1] = "in";
                                recive[2] = "0";
                                // Reads the value from the data bytes (byte 2 counts them); the
                                // start point is reported as 0 because a read reply does not echo it.
                                recive[3] = (redata[2] == 1 ? redata[3] : redata[3] * 256 + redata[4]).ToString();

                                break;

                            case 0x05:
                                recive[1] = "out";
                                recive[2] = (redata[2] * 256 + redata[3]).ToString();

                                recive[3] = (redata[4] * 256 + redata[5]).ToString();



                                break;
                            case 0x0F:
                                recive[1] = "allout";
                                recive[2] = (redata[2] * 256 + redata[3]).ToString();
                                // The reply echoes the start and the number of coils written.
                                recive[3] = (redata[4] * 256 + redata[5]).ToString();
                                break;
                            // Any other function code keeps only the address, and slots 1–3 stay
                            // null.
                            default:
                                break;

                        }


                    }

                    else
                    {
                        // A CRC mismatch leaves slots 1–3 null.
                        recive[0] = "Error";

                    }


                    return recive;




            }
            // Reached only for an unknown Model, so every slot is null.
            return recive;

        }


        /// <summary>
        /// 冗余检查
        /// </summary>
        /// <param name="crcData"></param>
        /// <returns></returns>
        public uint Crc16Bit(byte[] crcData)

        {

            // This is the Modbus CRC-16: it starts at 0xFFFF and shifts right with the reflected
            // polynomial 0xA001.
            ushort wCrc = 0xFFFF;

            ushort polynom = 0xA001;


            for (int i = 0; i < crcData.Length; i++)

            {

                wCrc ^= (ushort)crcData[i];

                for (int j = 0; j < 8; j++)

                {

                    // When the bit shifted out is 1, the polynomial is XORed in after the shift;
                    // eight passes consume one byte.
                    if ((wCrc & 0x01) == 0x01)

                    {

                        wCrc = (ushort)(wCrc >> 1);

                        wCrc = (ushort)(wCrc ^ polynom);

                    }

                    else

                    {

                        wCrc = (ushort)(wCrc >> 1);

                    }

                }

            }

            // The value never exceeds 16 bits, and callers split it into two bytes.
            return wCrc;

        }



    }
}
