/*
 * Wraps a SerialPort set to 8 data bits, no parity and one stop bit, and gives CommController
 * whole-buffer writes and byte-by-byte reads. Open sets a per-byte read timeout from the baud
 * rate. Receive relies on SerialPort.ReadByte throwing TimeoutException when a byte does not
 * arrive within that time. While the port is closed, Send does nothing, Receive returns 0 and
 * ReceiveByte returns -1.
 */
using System;
using System.Windows.Forms;
using System.IO.Ports;

namespace DrareTix
{
	/// <summary>
	/// COMポートを操作するクラスです。
	/// </summary>
	public class DeviceSerialPort : IDisposable
	{
		/// <summary>COMポートを管理するオブジェクトを格納しています。</summary>
		private SerialPort m_SerialPort = new SerialPort();

		/// <summary>
		/// Gives the same answer as IsOpened.
		/// </summary>
		public bool IsOpen		// ポートが開いているかどうか
		{
			get
			{
				if (m_SerialPort == null)
				{
					return false;
				}

				if (m_SerialPort.IsOpen == true)
				{
					return true;
				}

				return false;
			}
		}

		/// <summary>
		/// コンストラクタです。
		/// </summary>
		public DeviceSerialPort()
		{
		}

		/// <summary>
		/// COMポートが開いているかどうかを問い合わせます。
		/// </summary>
		/// <returns>問合せ結果</returns>
		public bool IsOpened()
		{
			if (m_SerialPort == null)
			{
				return false;
			}

			if (m_SerialPort.IsOpen == true)
			{
				return true;
			}

			return false;
		}

		/// <summary>通信速度を取得するプロパティです。</summary>
		public int BaudRate
		{
			get
			{
				if (m_SerialPort == null)
				{
					return 0;
				}

				return m_SerialPort.BaudRate;
			}
		}

		/// <summary>
		/// COMポートを開きます。
		/// </summary>
		/// <param name="portName">COMポート名</param>
		/// <param name="bitRate">通信速度</param>
		public void Open(string portName, int bitRate)
		{
			// Settings are applied only when the port is closed. Calling Open on an open port
			// keeps its earlier name and rate.
			if (m_SerialPort.IsOpen == false)
			{
				// COMポートを開く。通信条件は 
				// データ長：8bit、パリティ：なし、ストップビット:1bit  
				m_SerialPort.PortName = portName;
				m_SerialPort.BaudRate = bitRate;
				m_SerialPort.Parity = System.IO.Ports.Parity.None;
				m_SerialPort.StopBits = System.IO.Ports.StopBits.One;
				m_SerialPort.DataBits = 8;
				// The table value is doubled, so at 9600 baud each byte may take up to 2000 ms and
				// at 115200 baud up to 400 ms.
				m_SerialPort.ReadTimeout = getReadTimeOut(bitRate);
				m_SerialPort.ReadTimeout *= 2;
				m_SerialPort.Open();
			}
		}

		/// <summary>
		/// COMポートを閉じます。
		/// </summary>
		public void Close()
		{
			if (m_SerialPort.IsOpen == true)
			{
				// COMポートを閉じる 
				m_SerialPort.Close();
			}
		}

    /// <summary>
    /// データを送信します。
    /// </summary>
    /// <param name="buffer">送信データ格納先</param>
    public void Send(byte[] buffer)
    {
      if (m_SerialPort.IsOpen == false)
        return;

      // Unread input is discarded before writing, so the next Receive starts at the reply to this
      // frame.
      m_SerialPort.DiscardInBuffer();
      m_SerialPort.Write(buffer, 0, buffer.Length);
    }

    /// <summary>
    /// データを受信します。
    /// </summary>
    /// <param name="buffer">受信データ格納先</param>
    /// <param name="offset">受信データ格納オフセット</param>
    /// <param name="count">受信予定データ長</param>
    /// <returns>受信したデータの量</returns>
    public int Receive(byte[] buffer, uint offset, uint count)
    {
      if (m_SerialPort.IsOpen == false)
      {
        return 0;
      }

      int index = 0;
      // Reads exactly count bytes into buffer starting at offset. A missing byte ends the call
      // with ReadByte's timeout exception, not a short count.
      for (; index < count; index++)
      {
        /// 受信データの取得
        int data = m_SerialPort.ReadByte();
        /// 取得データを格納
        buffer[index + offset] = Convert.ToByte(data);
      }

      return index;
		}

		/// <summary>
		/// 1バイトのデータを受信します。
		/// </summary>
		/// <returns>受信データ</returns>
		public int ReceiveByte()
		{
			if (m_SerialPort.IsOpen == false)
			{
				return -1;
			}

			return m_SerialPort.ReadByte();
		}

    /// <summary>
    /// Per-byte timeout in milliseconds before doubling: 160 at 230400 baud and above, rising to
    /// 1200 below 2400.
    /// </summary>
    private int getReadTimeOut(int bitRate)
    {
			if (bitRate >= 230400)
				return 160;
			if (bitRate >= 115200)
				return 200;
			if (bitRate >= 57600)
        return 400;
      if (bitRate >= 38400)
        return 700;
      if (bitRate >= 19200)
        return 1000;
      if (bitRate >= 9600)
        return 1000;
      if (bitRate >= 4800)
        return 1000;
      if (bitRate >= 2400)
        return 1000;
      return 1200;
    }

    #region IDisposable メンバー

    public void Dispose()
    {
      Dispose(true);
      GC.SuppressFinalize(this);
    }

    #endregion

    /// <summary>
    /// The port is closed only through Dispose(true). This class declares no finalizer, so the
    /// false path does nothing.
    /// </summary>
    protected virtual void Dispose(bool disposing)
    {
      if (disposing)
      {
        this.Close();
      }
    }
	}
}
