/*
 * Checks that ModbusRTU builds each request as a function code followed by big-endian fields, and
 * that it decodes replies against the request held in TxData. xUnit makes a new class instance for
 * every test, so each test gets its own rtu and sets TxData itself. The assembly attribute runs
 * every test class one at a time, which keeps the window tests from sharing the serial port and
 * Application.OpenForms at once.
 */
using ModbusTools;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace MBRtuMaster.Tests
{
    public class ModbusRTUTests
    {
        private readonly ModbusRTU rtu = new ModbusRTU();

        [Fact]
        public void RequestsAreFunctionCodeThenBigEndianFields()
        {
            // Requests carry no slave address or CRC. For example, address 0x13 becomes 00 13 and
            // quantity 0x25 becomes 00 25.
            Assert.Equal(new byte[] { 0x01, 0x00, 0x13, 0x00, 0x25 }, rtu.Read_Coil_Status(0x13, 0x25));
            Assert.Equal(new byte[] { 0x02, 0x00, 0xC4, 0x00, 0x16 }, rtu.Read_Input_Status(0xC4, 0x16));
            Assert.Equal(new byte[] { 0x03, 0x00, 0x00, 0x00, 0x0A }, rtu.Read_Holding_Registers(0, 10));
            Assert.Equal(new byte[] { 0x04, 0x01, 0x00, 0x00, 0x02 }, rtu.Read_Input_Registers(256, 2));
            // A coil set on is sent as FF 00 and a coil set off as 00 00.
            Assert.Equal(new byte[] { 0x05, 0x00, 0xAC, 0xFF, 0x00 }, rtu.Force_Single_Coil(0xAC, true));
            Assert.Equal(new byte[] { 0x05, 0x00, 0xAC, 0x00, 0x00 }, rtu.Force_Single_Coil(0xAC, false));
            Assert.Equal(new byte[] { 0x06, 0x00, 0x01, 0x00, 0x03 }, rtu.Preset_Single_Register(1, 3));
        }

        [Fact]
        public void MultipleWritesSendOnlyTheCountedValues()
        {
            // 10 coils 1,0,1,1,0,0,1,1 | 1,0 pack to CD 01; the rest of the table stays out.
            bool[] coils = { true, false, true, true, false, false, true, true, true, false, true, true };
            Assert.Equal(new byte[] { 0x0F, 0x00, 0x13, 0x00, 0x0A, 0x02, 0xCD, 0x01 }, rtu.Force_Multiple_Coils(0x13, 10, coils));
            ushort[] values = { 0x000A, 0x0102, 0xFFFF };
            // The count of 2 keeps the third value out, so the byte count is 2 × 2 = 4.
            Assert.Equal(new byte[] { 0x10, 0x00, 0x01, 0x00, 0x02, 0x04, 0x00, 0x0A, 0x01, 0x02 }, rtu.Preset_Multiple_Regs(1, 2, values));
            // Read address 3, quantity 6, then write address 14 (00 0E) and quantity 1, byte count
            // 2 and only the first value 00 0A.
            Assert.Equal(new byte[] { 0x17, 0x00, 0x03, 0x00, 0x06, 0x00, 0x0E, 0x00, 0x01, 0x02, 0x00, 0x0A },
                rtu.Read_Write_Multiple_Regs(3, 6, 14, 1, values));
        }

        [Fact]
        public void CoilRepliesGiveTheQuantityAsked()
        {
            Exception_Codes code;
            // The request quantity of 0x0A lets the decoder trim the 16 bits in the reply to 10.
            rtu.TxData = new byte[] { 1, 0x01, 0x00, 0x13, 0x00, 0x0A, 0, 0 };
            // Reply layout is slave 1, function 01, byte count 2, the data bytes and two zero
            // bytes where the CRC goes.
            bool[] coils = rtu.decodeRead_Input_Coil_Status(new byte[] { 1, 0x01, 0x02, 0xCD, 0x01, 0, 0 }, out code);
            // The test expects ACKNOWLEDGE as the code for a good reply.
            Assert.Equal(Exception_Codes.ACKNOWLEDGE, code);
            Assert.Equal(new[] { true, false, true, true, false, false, true, true, true, false }, coils);
        }

        [Fact]
        public void RegisterRepliesAreBigEndian()
        {
            Exception_Codes code;
            // Byte count 4 yields two registers: 02 2B reads as 0x022B and FF FE reads as 0xFFFE.
            ushort[] registers = rtu.decodeRead_Input_Holding_Registers(new byte[] { 1, 0x03, 0x04, 0x02, 0x2B, 0xFF, 0xFE, 0, 0 }, out code);
            Assert.Equal(Exception_Codes.ACKNOWLEDGE, code);
            Assert.Equal(new ushort[] { 0x022B, 0xFFFE }, registers);
        }

        [Fact]
        public void WriteEchoesMustMatchTheRequest()
        {
            Exception_Codes code;
            rtu.TxData = new byte[] { 1, 0x06, 0x00, 0x01, 0x00, 0x03, 0, 0 };
            rtu.decodeWriteCommand(new byte[] { 1, 0x06, 0x00, 0x01, 0x00, 0x03, 0, 0 }, out code);
            Assert.Equal(Exception_Codes.ACKNOWLEDGE, code);
            // The echoed address 2 differs from the requested address 1.
            rtu.decodeWriteCommand(new byte[] { 1, 0x06, 0x00, 0x02, 0x00, 0x03, 0, 0 }, out code);
            Assert.Equal(Exception_Codes.ILLEGAL_DATA_ADDRESS, code);
            rtu.TxData = new byte[] { 1, 0x10, 0x00, 0x01, 0x00, 0x02, 0x04, 0, 1, 0, 2, 0, 0 };
            // The echo reports quantity 1 against the requested 2, and the code names that as a
            // bad value.
            rtu.decodeWriteCommand(new byte[] { 1, 0x10, 0x00, 0x01, 0x00, 0x01, 0, 0 }, out code);
            Assert.Equal(Exception_Codes.ILLEGAL_DATA_VALUE, code);
        }

        [Fact]
        public void ExceptionRepliesGiveTheirCode()
        {
            Exception_Codes code;
            rtu.TxData = new byte[] { 1, 0x03, 0x00, 0x00, 0x00, 0x0A, 0, 0 };
            // 0x83 is function 0x03 with the high bit set, which marks an exception reply; code
            // 0x02 maps to ILLEGAL_DATA_ADDRESS and no registers come back.
            Assert.Empty(rtu.decodeRead_Input_Holding_Registers(new byte[] { 1, 0x83, 0x02, 0, 0 }, out code));
            Assert.Equal(Exception_Codes.ILLEGAL_DATA_ADDRESS, code);
            // 0x86 flags function 0x06 as failed, and exception code 0x04 maps to
            // SLAVE_DEVICE_FAILURE.
            rtu.decodeWriteCommand(new byte[] { 1, 0x86, 0x04, 0, 0 }, out code);
            Assert.Equal(Exception_Codes.SLAVE_DEVICE_FAILURE, code);
        }
    }
}
