/*
 * Opens a pseudo-terminal through libc, puts its slave side into raw mode, and gives the slave's
 * name as Path for the program to open as a serial port. A background thread polls the master
 * side, keeps every byte in m_received, cuts the stream into request frames by length, logs them
 * in Requests, and writes back whatever Reply returns. Link wires DeviceSerialPort,
 * CommController, CommandSender and SendCommand_modbus onto a peer. Dispose stops the thread
 * before closing both descriptors.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Threading.Tasks;
using Xunit;

namespace DrareTix.Tests
{
    /// <summary>
    /// The far end of a pseudo-terminal: the program opens Path as its serial port, and each
    /// Modbus request it sends is answered with Reply(request) (null: no answer).
    /// </summary>
    public sealed class PtyPeer : IDisposable
    {
        public readonly string Path;
        /// <summary>
        /// Called on the serving thread for each complete request; it may be null, in which case
        /// bytes are only recorded, never parsed.
        /// </summary>
        public Func<byte[], byte[]> Reply;
        /// <summary>
        /// Guarded by a lock on itself, since the serving thread adds while tests read.
        /// </summary>
        public readonly List<byte[]> Requests = new List<byte[]>();
        private readonly MemoryStream m_received = new MemoryStream();
        private readonly int m_master, m_slave;
        private readonly Thread m_thread;
        /// <summary>
        /// Volatile so the serving thread sees Dispose's stop request.
        /// </summary>
        private volatile bool m_stop;

        public PtyPeer(Func<byte[], byte[]> reply = null)
        {
            Reply = reply;
            // openpty returns 0 on success.
            if (openpty(out m_master, out m_slave, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero) != 0)
                throw new IOException("openpty failed");
            var tio = new byte[256];
            tcgetattr(m_slave, tio);
            // cfmakeraw turns off echo, line editing and CR/NL translation, so binary frames and
            // '\r' pass unchanged. The 256-byte buffer only has to be at least as large as the
            // termios structure.
            cfmakeraw(tio);
            tcsetattr(m_slave, 0, tio);
            // ptsname gives the device name of the slave paired with this master.
            Path = Marshal.PtrToStringAnsi(ptsname(m_master));
            m_thread = new Thread(Serve) { IsBackground = true };
            m_thread.Start();
        }

        /// <summary>All bytes the program has sent, as text.</summary>
        public string Text
        {
            // Includes every byte received, whether or not it formed a request.
            get { lock (m_received) { return System.Text.Encoding.ASCII.GetString(m_received.ToArray()); } }
        }

        public byte[] LastRequest
        {
            // Null until a first request has been parsed.
            get { lock (Requests) { return Requests.Count == 0 ? null : Requests[Requests.Count - 1]; } }
        }

        /// <summary>A reply frame: the body and its CRC-16/MODBUS, low byte first.</summary>
        public static byte[] Frame(params byte[] body)
        {
            // CRC-16 with a 0xFFFF start and the reflected polynomial 0xA001, shifting one bit at
            // a time for each byte.
            int crc = 0xFFFF;
            foreach (byte b in body)
            {
                crc ^= b;
                for (int i = 0; i < 8; i++) { crc = (crc & 1) != 0 ? (crc >> 1) ^ 0xA001 : crc >> 1; }
            }
            var frame = new byte[body.Length + 2];
            body.CopyTo(frame, 0);
            frame[body.Length] = (byte)crc;
            frame[body.Length + 1] = (byte)(crc >> 8);
            return frame;
        }

        private void Serve()
        {
            // pending carries bytes across reads, since a frame can arrive split over several
            // reads.
            var pending = new List<byte>();
            var buf = new byte[1024];
            var fds = new PollFd[] { new PollFd { fd = m_master, events = 1 } };
            while (!m_stop)
            {
                // The 50 ms poll timeout bounds how long a stop request goes unseen; bit 1 is the
                // readable flag.
                if (poll(fds, (UIntPtr)1, 50) <= 0 || (fds[0].revents & 1) == 0) { continue; }
                int n = (int)read(m_master, buf, (IntPtr)buf.Length);
                if (n <= 0) { Thread.Sleep(10); continue; }
                lock (m_received) { m_received.Write(buf, 0, n); }
                if (Reply == null) { continue; }
                for (int i = 0; i < n; i++) { pending.Add(buf[i]); }
                // A write of registers (16) carries a byte count at 6; every other request is 8 bytes.
                while (pending.Count >= 8 && pending.Count >= (pending[1] == 0x10 ? 9 + pending[6] : 8))
                {
                    int len = pending[1] == 0x10 ? 9 + pending[6] : 8;
                    byte[] request = pending.GetRange(0, len).ToArray();
                    pending.RemoveRange(0, len);
                    lock (Requests) { Requests.Add(request); }
                    byte[] answer = Reply(request);
                    // The answer goes straight back on the master side; no answer leaves the
                    // program to time out.
                    if (answer != null) { write(m_master, answer, (IntPtr)answer.Length); }
                }
            }
        }

        public void Dispose()
        {
            m_stop = true;
            // Closing only after the join keeps the serving thread from polling a descriptor that
            // has already been closed, as long as the thread ends within 1000 ms.
            m_thread.Join(1000);
            close(m_slave);
            close(m_master);
        }

        [StructLayout(LayoutKind.Sequential)]
        private struct PollFd { public int fd; public short events; public short revents; }

        [DllImport("libc")] private static extern int openpty(out int master, out int slave, IntPtr name, IntPtr termp, IntPtr winp);
        [DllImport("libc")] private static extern IntPtr ptsname(int fd);
        [DllImport("libc")] private static extern int tcgetattr(int fd, byte[] termios);
        [DllImport("libc")] private static extern void cfmakeraw(byte[] termios);
        [DllImport("libc")] private static extern int tcsetattr(int fd, int actions, byte[] termios);
        [DllImport("libc")] private static extern int poll([In, Out] PollFd[] fds, UIntPtr nfds, int timeout);
        [DllImport("libc")] private static extern IntPtr read(int fd, byte[] buf, IntPtr count);
        [DllImport("libc")] private static extern IntPtr write(int fd, byte[] buf, IntPtr count);
        [DllImport("libc")] private static extern int close(int fd);
    }

    /// <summary>The program's Modbus stack (port, controller, sender, register access) on a PtyPeer.</summary>
    public sealed class Link : IDisposable
    {
        public readonly PtyPeer Peer;
        public readonly DeviceSerialPort Port = new DeviceSerialPort();
        public readonly CommController Controller;
        public readonly CommandSender Sender = new CommandSender();
        public readonly SendCommand_modbus Modbus = new SendCommand_modbus();

        /// <summary>
        /// Each piece is handed the one before it: port, then a controller for slave address 1,
        /// then the sender, then the register commands the tests call.
        /// </summary>
        public Link(Func<byte[], byte[]> reply, int baud = 115200)
        {
            Peer = new PtyPeer(reply);
            Port.Open(Peer.Path, baud);
            Controller = new CommController(Port, new List<byte> { 1 });
            Sender.CommController = Controller;
            Modbus.CommandSender = Sender;
        }

        /// <summary>Answers a read with the data bytes given, and a write with its echo.</summary>
        public static Func<byte[], byte[]> Answer(params byte[] data)
        {
            // Function 5 or 16 is answered with its first six bytes: slave, function, address and
            // value or count. Any other request gets the given data with its length as byte count,
            // whatever count was asked for.
            return req =>
            {
                if (req[1] == 0x05 || req[1] == 0x10) { return PtyPeer.Frame(req[0], req[1], req[2], req[3], req[4], req[5]); }
                var body = new List<byte> { req[0], req[1], (byte)data.Length };
                body.AddRange(data);
                return PtyPeer.Frame(body.ToArray());
            };
        }

        /// <summary>Runs a call that waits for the peer, failing instead of hanging.</summary>
        public T Call<T>(Func<T> call)
        {
            var task = Task.Run(call);
            // A call that throws surfaces from Wait as AggregateException; the inner one is
            // rethrown with its own stack, so tests see the real type.
            try { Assert.True(task.Wait(5000), "no answer within 5 s"); }
            catch (AggregateException ex) { ExceptionDispatchInfo.Capture(ex.InnerException).Throw(); }
            return task.Result;
        }

        public void Dispose()
        {
            // The controller is terminated before the port is closed and before the peer goes
            // away.
            Controller.Terminate();
            Port.Close();
            Peer.Dispose();
        }
    }
}
