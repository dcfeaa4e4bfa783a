using System.Linq;
using Xunit;

namespace Alvimex.Tests.Libraries
{
    public class IOmoduleTests
    {
        private readonly IOmodule.IOmodule _module = new IOmodule.IOmodule();

        [Fact]
        public void ReadCoilBuildsModbusRtuFrameWithCrc()
        {
            // 01 02 00 00 00 08 is the textbook "read 8 inputs of device 1" request; its CRC is 79 CC.
            Assert.Equal(new byte[] { 0x01, 0x02, 0x00, 0x00, 0x00, 0x08, 0x79, 0xCC }, _module.ReadCoil(1, 0, 8, "ModbusRTU"));
        }

        [Fact]
        public void WriteMultipleCoilsPacksValuesHighByteFirst()
        {
            // Ten coils need two data bytes (byte count 02); 0x0301 is sent as 03 then 01.
            var frame = _module.WriteMultipleCoils(1, 0, 10, 0x0301, "ModbusRTU");
            Assert.Equal(new byte[] { 0x01, 0x0F, 0x00, 0x00, 0x00, 0x0A, 0x02, 0x03, 0x01 }, frame.Take(9).ToArray());
            // The CRC follows the body low byte first.
            Assert.Equal(_module.Crc16Bit(frame.Take(9).ToArray()), (uint)(frame[9] + frame[10] * 256));
        }

        private byte[] WithCrc(params byte[] body)
        {
            var crc = _module.Crc16Bit(body);
            return body.Concat(new[] { (byte)(crc & 0xFF), (byte)(crc >> 8) }).ToArray();
        }

        [Fact]
        public void EquipmentStatusParsesReadWriteAndMultiWriteRepliesAndRejectsABadCrc()
        {
            Assert.Equal(new[] { "1", "in", "0", "5" }, _module.EquipmentStatus(WithCrc(1, 0x02, 1, 0x05), "ModbusRTU"));
            // Two data bytes are read high byte first: 0x01 × 256 + 0x05 = 261.
            Assert.Equal(new[] { "1", "in", "0", "261" }, _module.EquipmentStatus(WithCrc(1, 0x02, 2, 0x01, 0x05), "ModbusRTU"));
            // A multi-write reply yields start address 0 and coil count 10.
            Assert.Equal(new[] { "1", "allout", "0", "10" }, _module.EquipmentStatus(WithCrc(1, 0x0F, 0, 0, 0, 10), "ModbusRTU"));

            var echo = _module.WriteCoil(3, 2, 0xFF00, "ModbusRTU");
            // The WriteCoil frame is read as its own echo: coil 2 set to 0xFF00, which is 65280.
            Assert.Equal(new[] { "3", "out", "2", "65280" }, _module.EquipmentStatus(echo, "ModbusRTU"));

            // Flips the last CRC byte so the check fails.
            echo[7] ^= 0xFF;
            Assert.Equal("Error", _module.EquipmentStatus(echo, "ModbusRTU")[0]);
        }
    }
}
