/*
 * Checks CommandModbus's static frame builders against fixed byte strings, and its reply checks
 * against hand-built replies, with no port involved. Hex and Bytes convert between frames and
 * space-separated hex text. ModbusLinkTest imports Hex statically, so Hex stays public.
 * StaticSettingTest changes the static ModbusASCII flag and Globals.Endian/ByteOrder, and puts
 * each back to RTU, BIG and HIGH in finally so later tests see the defaults.
 */
using System;
using System.Text;
using Xunit;

namespace DrareTix.Tests
{
    // Expected frames are the published Modbus RTU examples (slave 0x11) with their CRCs.
    public class ModbusFrameTest
    {
        /// <summary>
        /// BitConverter.ToString gives uppercase pairs joined by '-', so { 0x01, 0xC5 } becomes "01
        /// C5". A null frame stays null, so a test can compare an unset data buffer with null.
        /// </summary>
        public static string Hex(byte[] bytes)
        {
            return bytes == null ? null : BitConverter.ToString(bytes).Replace('-', ' ');
        }

        /// <summary>
        /// Expects tokens separated by single spaces, each parsed as base-16; "00 0A" yields {
        /// 0x00, 0x0A }.
        /// </summary>
        private static byte[] Bytes(string hex)
        {
            var parts = hex.Split(' ');
            var bytes = new byte[parts.Length];
            for (int i = 0; i < parts.Length; i++) { bytes[i] = Convert.ToByte(parts[i], 16); }
            return bytes;
        }

        [Fact]
        public void RequestFramesCarryBigEndianFieldsAndCrc()
        {
            // Request layout: slave, function, start high/low, count high/low, then two CRC bytes.
            // Here the start is 00 00 and the count is 00 0A = 10.
            Assert.Equal("01 03 00 00 00 0A C5 CD", Hex(CommandModbus.MakeReadHoldingRegisters(1, 0, 10)));
            Assert.Equal("11 03 00 6B 00 03 76 87", Hex(CommandModbus.MakeReadHoldingRegisters(0x11, 0x6B, 3)));
            Assert.Equal("11 04 00 08 00 01 B2 98", Hex(CommandModbus.MakeReadInputRegisters(0x11, 8, 1)));
            Assert.Equal("11 02 00 C4 00 16 BA A9", Hex(CommandModbus.MakeReadInputStatus(0x11, 0xC4, 0x16)));
            // A coil write carries FF 00 for on and 00 00 for off in the value field.
            Assert.Equal("11 05 00 AC FF 00 4E 8B", Hex(CommandModbus.MakeWriteSingleCoil(0x11, 0xAC, true)));
            Assert.Equal("11 05 00 AC 00 00 0F 7B", Hex(CommandModbus.MakeWriteSingleCoil(0x11, 0xAC, false)));
            // Slave 11, function 10, start 00 01, count 00 02, then byte count 04, the four data
            // bytes and the CRC: 13 bytes in all.
            Assert.Equal("11 10 00 01 00 02 04 00 0A 01 02 C6 F0",
                Hex(CommandModbus.MakeWriteMultipleRegisters(0x11, 1, 2, Bytes("00 0A 01 02"))));
        }

        [Fact]
        public void RepliesAreToldApartByFunctionCodeAndCrc()
        {
            var modbus = new CommandModbus();
            byte[] readQuery = CommandModbus.MakeReadHoldingRegisters(1, 0, 2);
            // Slave 01, function 03, byte count 04, four data bytes and two CRC bytes make 9
            // bytes, the length passed to the CRC check.
            byte[] read = Bytes("01 03 04 00 0A 01 02 5A 60");
            Assert.True(modbus.CheckResponseMessage(readQuery, read));
            Assert.Equal(4u, modbus.GetDataByteCount(read));
            Assert.True(modbus.CheckResponseMessageCRC(read, 9));
            // Flipping one bit of a data byte must make the same 9-byte CRC check fail.
            read[4] ^= 0x01;
            Assert.False(modbus.CheckResponseMessageCRC(read, 9));

            // Write replies echo the request with no byte count: 3 bytes follow the first 5.
            byte[] write = Bytes("01 10 00 01 00 02 10 08");
            Assert.True(modbus.CheckResponseMessage(CommandModbus.MakeWriteMultipleRegisters(1, 1, 2, new byte[4]), write));
            Assert.Equal(3u, modbus.GetDataByteCount(write));
            Assert.Equal(3u, modbus.GetDataByteCount(Bytes("01 05 00 01 FF 00 DD FA")));

            // Function 0x83 is 0x03 with the high bit set and carries one code byte, 02.
            // CheckResponseMessage rejects it even though its CRC is valid, and GetExceptionCode
            // maps 02 to ILLEGAL_DATA_ADDRESS.
            byte[] exception = Bytes("01 83 02 C0 F1");
            Assert.False(modbus.CheckResponseMessage(readQuery, exception));
            Assert.True(modbus.CheckResponseMessageCRC(exception, 5));
            Assert.Equal(CommandModbus.RESPONSE_CODE.ILLEGAL_DATA_ADDRESS, modbus.GetExceptionCode(exception));
        }
    }

    /// <summary>Tests that change static settings; they run alone, after the parallel ones.</summary>
    [CollectionDefinition("Static settings", DisableParallelization = true)]
    public class StaticSettings { }

    [Collection("Static settings")]
    public class StaticSettingTest
    {
        [Fact]
        public void AsciiFormEndsWithLrcAndCrLf()
        {
            try
            {
                // Each byte becomes two uppercase hex digits after ':'. The frame holds no binary
                // CRC, only the LRC, followed by CR LF.
                CommandModbus.ModbusASCII = true;
                // Byte sum 0x3D1: its low byte 0xD1 negated is 0x2F.
                byte[] frame = CommandModbus.MakeWriteMultipleRegisters(0xF7, 0x1234, 2, new byte[] { 0xFF, 0xFE, 0x80, 0x01 });
                Assert.Equal(":F7101234000204FFFE80012F\r\n", Encoding.ASCII.GetString(frame));
            }
            finally
            {
                CommandModbus.ModbusASCII = false;
            }
        }

        /// <summary>
        /// Only holding-register requests change with the settings. LITTLE adds 5000 to offset 200,
        /// LOW adds 2000, and both together add 7000. The input-register read always goes out with
        /// 200.
        /// </summary>
        [Theory]
        [InlineData(Globals.ENDIAN.BIG, Globals.FIRST_BYTE.HIGH, 200)]
        [InlineData(Globals.ENDIAN.LITTLE, Globals.FIRST_BYTE.HIGH, 5200)]
        [InlineData(Globals.ENDIAN.BIG, Globals.FIRST_BYTE.LOW, 2200)]
        [InlineData(Globals.ENDIAN.LITTLE, Globals.FIRST_BYTE.LOW, 7200)]
        public void OnlyHoldingRegistersMoveWithByteOrder(Globals.ENDIAN endian, Globals.FIRST_BYTE first, int expected)
        {
            try
            {
                Globals.Endian = endian;
                Globals.ByteOrder = first;
                // Answer(0, 0) returns two zero data bytes for each read and echoes each write, so
                // every call completes.
                using (var link = new Link(Link.Answer(0, 0)))
                {
                    byte[] data;
                    link.Call(() => link.Sender.ReadHoldingRegisters(1, 200, 1, out data));
                    Assert.Equal(expected, Offset(link.Peer.LastRequest));
                    link.Call(() => link.Sender.WriteMultipleRegisters(1, 200, 1, new byte[2]));
                    Assert.Equal(expected, Offset(link.Peer.LastRequest));
                    link.Call(() => link.Sender.ReadInputRegisters(1, 200, 1, out data));
                    Assert.Equal(200, Offset(link.Peer.LastRequest));
                }
            }
            finally
            {
                Globals.Endian = Globals.ENDIAN.BIG;
                Globals.ByteOrder = Globals.FIRST_BYTE.HIGH;
            }
        }

        /// <summary>
        /// Bytes 2 and 3 of a request hold the start address, high byte first.
        /// </summary>
        private static int Offset(byte[] request)
        {
            return request[2] << 8 | request[3];
        }
    }
}
