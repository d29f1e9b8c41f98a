/*
 * Wraps a SerialPort for the rest of the program. Open builds the port from a configuration, sets
 * its timeouts, opens it and empties both buffers. Close releases it and clears the field.
 * SendBlock, ReceiveByte and Purge use the port directly, so they need a successful Open first.
 */
using System.IO.Ports;

namespace DrareTix
{
    // 通信ポートオブジェクトのコントロールをまとめたクラス
    public class CommPort
    {
        // 通信ポートの各種情報をまとめた構造体
        public class COMM_PORT_CONFIGURATION
        {
            public string PortName = "";
            public int BaudRate;
            public int DataBits;
            public Parity Parity;
            public StopBits StopBits;
        }

        /// <summary>
        /// Null until Open runs, and set back to null by Close. The Port property hands out this
        /// same instance, so it is null too when no port exists.
        /// </summary>
        private SerialPort m_port = null;
        public SerialPort Port
        {
            get { return m_port; }
        }

        /// <summary>
        /// Limits in milliseconds: ReadByte waits up to 10 s for a byte, and Write up to 1 s,
        /// before SerialPort throws a TimeoutException.
        /// </summary>
        private const int READ_TIMEOUT = 10000;     // ms
        private const int WRITE_TIMEOUT = 1000;     // ms

        /// <summary>
        /// 通信ポートを開く
        /// </summary>
        /// <param name="cfg"></param>
        public bool Open(COMM_PORT_CONFIGURATION cfg)
        {
            try
            {
                // Opening again closes any existing open port first, so only one port is held at a
                // time.
                if (null != m_port)
                {
                    Close();
                }

                m_port = new SerialPort(
                    cfg.PortName, cfg.BaudRate, cfg.Parity, cfg.DataBits, cfg.StopBits
                    );
                m_port.ReadTimeout = READ_TIMEOUT;
                m_port.WriteTimeout = WRITE_TIMEOUT;
                m_port.Open();

                // 通信バッファの初期化
                Purge();
            }
            catch
            {
                // Failures when creating or opening the port reach the caller as exceptions. A
                // normal return is therefore always true.
                throw;
            }

            return true;
        }

        /// <summary>
        /// 通信ポートを閉じる
        /// </summary>
        public void Close()
        {
            try
            {
                // ポートが開いていないときは閉じる必要なし
                if (!IsOpened())
                {
                    return;
                }

                // シリアルポートのハンドルを退避して
                // クラスのメンバにヌルを入れておく
                var port = m_port;
                // The field is cleared before port.Close, so even if Close throws (and the
                // exception is swallowed below), IsOpened reports false from then on.
                m_port = null;

                port.Close();
            }
            catch
            {
            }
        }

        /// <summary>
        /// 通信ポートが開いているか
        /// </summary>
        /// <returns></returns>
        public bool IsOpened()
        {
            try
            {
                if (null == m_port)
                {
                    return false;
                }

                // Any exception while checking is treated as not open.
                return m_port.IsOpen;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// データ配列の全バイト送信(ブロッキングモード)
        /// </summary>
        /// <param name="data"></param>
        public void SendBlock(byte[] data)
        {
            // Blocks until all bytes are written or WRITE_TIMEOUT expires.
            m_port.Write(data, 0, data.Length);
        }

        public int ReceiveByte()
        {
            // Returns the next received byte as an int. It blocks up to READ_TIMEOUT.
            return m_port.ReadByte();
        }

        /// <summary>
        /// 送受信バッファのクリア
        /// </summary>
        public void Purge()
        {
            // Drops any unread input and unsent output. Open calls it right after opening, so
            // stale bytes from before are not read.
            m_port.DiscardInBuffer();
            m_port.DiscardOutBuffer();
        }
    }
}
