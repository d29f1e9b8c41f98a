/*
 * Runs the program's Modbus stack through Link against a PtyPeer whose reply function decides, per
 * request, what comes back. Each call that waits for the peer goes through link.Call, so a hang
 * fails after 5 s instead of blocking the run. The tests cover result codes for good, faulty and
 * missing replies, Terminate releasing waiting callers, register byte order, bit unpacking, coil
 * numbering, the controller survey of ControllerHost, and the text commands of SendCommand_native.
 * RESPONSE_CODE and Hex are imported statically.
 */
using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Threading;
using Xunit;
using static DrareTix.CommandModbus;
using static DrareTix.Tests.ModbusFrameTest;

namespace DrareTix.Tests
{
    /// <summary>The Modbus stack against a peer on a pseudo-terminal.</summary>
    public class ModbusLinkTest
    {
        /// <summary>
        /// Changes the frame in place, inverting the last byte (the CRC high byte), so length and
        /// function code stay intact but the CRC no longer matches.
        /// </summary>
        private static byte[] Corrupt(byte[] frame)
        {
            frame[frame.Length - 1] ^= 0xFF;
            return frame;
        }

        [Theory]
        [InlineData("reply", RESPONSE_CODE.SUCCESS)]
        [InlineData("exception", RESPONSE_CODE.ILLEGAL_DATA_ADDRESS)]
        [InlineData("reply, bad CRC", RESPONSE_CODE.ERROR_CRC)]
        [InlineData("exception, bad CRC", RESPONSE_CODE.ERROR_CRC)]
        [InlineData("silence", RESPONSE_CODE.TIMEOUT)]
        public void ReadEndsWithTheReplyOrTheFault(string peer, RESPONSE_CODE expected)
        {
            Func<byte[], byte[]> reply = Link.Answer(0x00, 0x0A, 0x01, 0x02);
            // An exception reply sets the high bit of the request's function code and carries code
            // 02.
            Func<byte[], byte[]> exception = req => PtyPeer.Frame(req[0], (byte)(req[1] | 0x80), 0x02);
            var replies = new Dictionary<string, Func<byte[], byte[]>>
            {
                { "reply", reply },
                { "exception", exception },
                { "reply, bad CRC", req => Corrupt(reply(req)) },
                { "exception, bad CRC", req => Corrupt(exception(req)) },
                { "silence", req => null },
            };
            // The theory's string picks the peer's behaviour; "silence" answers nothing, so the
            // read must end by timing out.
            using (var link = new Link(replies[peer]))
            {
                byte[] data = null;
                Assert.Equal(expected, link.Call(() => link.Sender.ReadHoldingRegisters(1, 200, 2, out data)));
                // Data is filled only on SUCCESS; on any fault it stays null, and Hex keeps null.
                Assert.Equal(expected == RESPONSE_CODE.SUCCESS ? "00 0A 01 02" : null, Hex(data));
            }
        }

        [Fact]
        public void TerminateReleasesTheCallerInFlightAndThoseQueued()
        {
            // At 57600 baud the first read would time out after 800 ms; Terminate comes well before.
            using (var link = new Link(req => null, 57600))
            {
                byte[] data;
                RESPONSE_CODE first = RESPONSE_CODE.SUCCESS, second = RESPONSE_CODE.SUCCESS;
                // The first reader sends its request and waits, because the peer never replies.
                var one = new Thread(() => first = link.Sender.ReadHoldingRegisters(1, 200, 1, out data)) { IsBackground = true };
                var two = new Thread(() => second = link.Sender.ReadHoldingRegisters(1, 201, 1, out data)) { IsBackground = true };
                one.Start();
                Assert.True(SpinWait.SpinUntil(() => link.Peer.LastRequest != null, 2000));
                // The second thread starts only after the peer has logged the first request, so it
                // queues behind a read already in flight.
                two.Start();
                Assert.True(SpinWait.SpinUntil(() => (two.ThreadState & ThreadState.WaitSleepJoin) != 0, 2000));
                link.Controller.Terminate();
                Assert.True(one.Join(2000) && two.Join(2000), "a caller is still waiting");
                Assert.Equal(RESPONSE_CODE.NONE, first);
                Assert.Equal(RESPONSE_CODE.NONE, second);
                // Only one request ever reached the peer, so the queued read was released without
                // being sent.
                Assert.Single(link.Peer.Requests);
            }
        }

        [Fact]
        public void RegisterPairsAreSwappedOnlyWhenBig()
        {
            using (var link = new Link(Link.Answer(0x12, 0x34, 0xFF, 0xFE)))
            {
                int[] values = null;
                uint[] unsigned = null;
                Assert.True(link.Call(() => link.Modbus.GetHoldingRegisters(1, 0, 2, out values, false)));
                // With false each register's two bytes are swapped and read as signed 16 bits: 12
                // 34 becomes 0x3412, and FF FE becomes 0xFEFF, which is -257.
                Assert.Equal(new[] { 0x3412, -257 }, values);
                Assert.True(link.Call(() => link.Modbus.GetHoldingRegisters(1, 0, 2, out values, true)));
                // With true the wire order is kept: FF FE is 0xFFFE, which is -2 signed, while the
                // uint overload below gives 0xFFFE as is.
                Assert.Equal(new[] { 0x1234, -2 }, values);
                Assert.True(link.Call(() => link.Modbus.GetInputRegisters(1, 0, 2, out values, true)));
                Assert.Equal(new[] { 0x1234, -2 }, values);
                Assert.True(link.Call(() => link.Modbus.GetInputRegisters(1, 0, 2, out unsigned, true)));
                Assert.Equal(new uint[] { 0x1234, 0xFFFE }, unsigned);

                Assert.True(link.Call(() => link.Modbus.SetHoldingRegisters(1, 0, 2, new[] { 0x1234, -2 }, true)));
                // The first seven bytes "01 10 00 00 00 02 04 " take 21 characters, so
                // Substring(21, 11) is exactly the four data bytes.
                Assert.Equal("12 34 FF FE", Hex(link.Peer.LastRequest).Substring(21, 11));
                Assert.True(link.Call(() => link.Modbus.SetHoldingRegisters(1, 0, 2, new[] { 0x1234, -2 }, false)));
                Assert.Equal("34 12 FE FF", Hex(link.Peer.LastRequest).Substring(21, 11));
            }
        }

        [Fact]
        public void InputStatusBitsUnpackLowBitFirstAcrossBytes()
        {
            using (var link = new Link(Link.Answer(0xA5, 0x02)))
            {
                bool[] bits = null;
                Assert.True(link.Call(() => link.Modbus.ReadInputStatus(7, 10, out bits)));
                // 0xA5 is 10100101, read from bit 0 up: T F T F F T F T. From 0x02 only bits 0 and
                // 1 are taken (F, T), since 10 bits were asked for.
                Assert.Equal(new[] { true, false, true, false, false, true, false, true, false, true }, bits);
            }
        }

        [Fact]
        public void CoilNumbersGoOutOneLowerButAlarmClearWritesCoilOne()
        {
            using (var link = new Link(Link.Answer()))
            {
                Assert.True(link.Call(() => link.Modbus.WriteSingleCoil(3, true)));
                // Coil 3 is sent as address 00 02, one lower.
                Assert.Equal("01 05 00 02 FF 00 2D FA", Hex(link.Peer.LastRequest));
                // The lambda returns 0 only to give Call a result type.
                link.Call(() => { link.Modbus.AlarmClear(); return 0; });
                Assert.Equal("01 05 00 01 FF 00 DD FA", Hex(link.Peer.LastRequest));
            }
        }

        [Fact]
        public void GetVariableReadsEachControllerAndAFailureAbortsThePass()
        {
            // Controller 1: 3 sensors, mode 1; controller 2: 2 sensors, mode 2; controller 3 refuses.
            var answers = new Dictionary<byte, Func<byte[], byte[]>>
            {
                { 1, Link.Answer(3, 0, 1, 0) },
                { 2, Link.Answer(2, 0, 2, 0) },
                { 3, req => PtyPeer.Frame(req[0], 0x83, 0x02) },
            };
            // Requests are answered by slave address, so each controller gets its own answer.
            using (var link = new Link(req => answers[req[0]](req)))
            {
                var host = new ControllerHost(link.Modbus);
                host.CreateList(new List<int> { 1, 2, 3, 4 });
                // Call rethrows the inner exception, so the exact type thrown by GetVariable
                // reaches Assert.Throws.
                Assert.Throws<Exception>(() => link.Call(() => { host.GetVariable(); return 0; }));

                // Each controller is asked for two holding registers at 200 (00 C8).
                Assert.Equal("01 03 00 C8 00 02 45 F5", Hex(link.Peer.Requests[0]));
                // After controller 3 refuses, controller 4 is never asked, and its entry keeps
                // Sensor 0.
                Assert.Equal(3, link.Peer.Requests.Count);
                var list = host.VariableList;
                Assert.Equal(3, list[0].Sensor);
                Assert.True(list[0].FastMode);
                Assert.Equal(2, list[1].Sensor);
                Assert.False(list[1].FastMode);
                Assert.Equal(0, list[3].Sensor);
            }
        }

        /// <summary>Under a culture whose decimal separator is a comma too, numbers keep their point.</summary>
        [Theory]
        [InlineData("en-US")]
        [InlineData("de-DE")]
        public void NativeCommandsAreTextWithCommaSeparatedParameters(string culture)
        {
            // The culture is per thread and is put back in finally, so later tests on this thread
            // are unaffected.
            var before = Thread.CurrentThread.CurrentCulture;
            Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo(culture);
            try
            {
                SendNativeCommands();
            }
            finally { Thread.CurrentThread.CurrentCulture = before; }
        }

        private static void SendNativeCommands()
        {
            // The peer has no reply function, so it only records the bytes as text.
            using (var peer = new PtyPeer())
            using (var port = new SerialPort(peer.Path, 115200))
            {
                port.Open();
                var native = new SendCommand_native();
                native.SetPort(port);
                native.SendVendSave();
                native.SendStart();
                native.SendVendOffset(new[] { 1, -2, 3 });
                native.SendVendVGain(new[] { 1.2345678f, 0.5f });
                native.SendInterval("m", 5, "s");
                // Each command is '#', a name, comma-separated arguments and a CR. Floats keep '.'
                // under de-DE, and "m", 5, "s" are joined with no separators.
                const string expected = "#vend_save\r#start\r#vend_offset,1,-2,3\r#vend_v_gain,1.2345678,0.5\r#interval,m5s\r";
                // The wait's result is not checked; the equality below reports whatever arrived.
                SpinWait.SpinUntil(() => peer.Text.Length >= expected.Length, 2000);
                Assert.Equal(expected, peer.Text);
            }
        }
    }
}
