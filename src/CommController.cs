/*
 * Runs a background thread that puts Modbus requests onto one serial port one at a time. Callers
 * queue a CommandData through RequestCommand. The thread takes each one off the queue, sends its
 * query, reads the reply and then waits a baud-dependent gap. Each result goes to the caller in
 * one of two ways: if the request has a ResponseEvent, its Response and ResponseBuffer are filled
 * in and the event is set; if not, a ReceiveData is queued for GetReceiveData. Two lock objects
 * guard the two queues, which both caller threads and the polling thread touch.
 */
using System;
using System.Collections.Generic;
using System.Threading;

namespace DrareTix
{
  public class CommController
  {
		/// <summary>
		/// Gap in milliseconds slept after each exchange, chosen from the port's baud rate in the
		/// constructor.
		/// </summary>
		private int m_MinimumDelaytime;
		private DeviceSerialPort m_DeviceSerialPort = null;
    private Thread m_Thread = null;
    private volatile bool m_RequestThreadStop = false;
    /// <summary>
    /// Request the polling thread is handling now; receiveResponse and notifiResponse write its
    /// result fields.
    /// </summary>
    private CommandData m_CommandData = null;
    private Queue<CommandData> m_CommandQueue = new Queue<CommandData>();
    private CommandModbus m_CommandModbus = new CommandModbus();
    private Queue<ReceiveData> m_ReceiveQueue = new Queue<ReceiveData>();
    private readonly Object m_SyncCommandQueueObject = new Object();
    private readonly Object m_SyncReceiveQueueObject = new Object();

		/// <summary>
		///  コンストラクタ
		/// </summary>
		/// <param name="port">DeviceSerialPortオブジェクト</param>
    /// <param name="listNodeAddress">ノードアドレスのリスト</param>
    public CommController(DeviceSerialPort port, List<byte> listNodeAddress)
    {
      // ポートを保存	
			m_DeviceSerialPort = port;

			/// クロックからの最小応答時間用の遅延
			int br = port.BaudRate;
			// Slower rates get longer gaps, and the table value is then doubled. So 115200 baud
			// gives 2 × 2 = 4 ms and 9600 baud gives 20 ms. A rate below 1200, including 0, gives
			// 120 ms.
			if (br >= 230400)
				m_MinimumDelaytime = 1;
			else if (br >= 115200)
				m_MinimumDelaytime = 2;
			else if (br >= 57600)
				m_MinimumDelaytime = 4;
			else if (br >= 38400)
				m_MinimumDelaytime = 6;
			else if (br >= 19200)
				m_MinimumDelaytime = 10;
			else if (br >= 9600)
				m_MinimumDelaytime = 10;
			else if (br >= 4800)
				m_MinimumDelaytime = 10;
			else if (br >= 2400)
				m_MinimumDelaytime = 15;
			else if (br >= 1200)
				m_MinimumDelaytime = 30;
			else
				m_MinimumDelaytime = 60;
			m_MinimumDelaytime *= 2;

      // Only emptiness is checked. With an empty list no polling thread is started, so requests
      // queued later are not sent.
      if (listNodeAddress.Count > 0)
      {
        // ポーリング開始
        ThreadStart threadStart = new ThreadStart(pollingControl);
        m_Thread = new Thread(threadStart);
        m_Thread.Priority = ThreadPriority.AboveNormal;
        m_Thread.Start();
      }
		}

		/// <summary>受信キューの要素数を取得するプロパティです。</summary>
		public int ReceiveQueueCount
    {
      get
      {
        lock (m_SyncReceiveQueueObject)
				{
					return m_ReceiveQueue.Count;
				}
      }
    }

		/// <summary>
		/// コントローラを終了します。
		/// </summary>
		public void Terminate()
		{
			// Sets the event of the request in progress and of every queued request without
			// changing Response. Each blocked caller wakes and sees the stored code, which is NONE
			// for requests built by CommandSender.
			if (m_CommandData != null && m_CommandData.ResponseEvent != null)
			{
				m_CommandData.ResponseEvent.Set();
			}

			lock (m_SyncCommandQueueObject)
			{
				while (m_CommandQueue.Count > 0)
				{
					CommandData cd = m_CommandQueue.Dequeue();
					if (cd.ResponseEvent != null)
					{
						cd.ResponseEvent.Set();
					}
				}
			}

			// Pending results for event-less requests are dropped on shutdown.
			lock (m_SyncReceiveQueueObject)
			{
				m_ReceiveQueue.Clear();
			}

			// コマンド管理スレッドを終了
			if (m_Thread != null)
			{
				// The loop checks this flag once per pass. A thread still running after one second
				// is aborted, and pollingControl catches the ThreadAbortException.
				m_RequestThreadStop = true;
				m_Thread.Join(1000);
				if (m_Thread.IsAlive)
				{
					m_Thread.Abort(); 
				}
				m_Thread = null;
			}
		}

		/// <summary>
		/// コントローラにコマンド要求を行います。
		/// </summary>
    /// <param name="data">コマンドデータオブジェクト</param>
		public void RequestCommand(CommandData data)
    {
      lock (m_SyncCommandQueueObject)
      {
        m_CommandQueue.Enqueue(data);
      }
    }

		/// <summary>
		/// 受信したデータを取得します。
		/// </summary>
		/// <returns>コマンドデータオブジェクト</returns>
		public ReceiveData GetReceiveData()
		{
			// Returns null when the queue is empty, so callers can poll without checking
			// ReceiveQueueCount first.
			lock (m_SyncReceiveQueueObject)
			{
				if (m_ReceiveQueue.Count <= 0)
					return null;
				return m_ReceiveQueue.Dequeue();
			}
		}

    private void pollingControl()
    {
			try
			{
				while (m_RequestThreadStop == false)
				{
					// Replaced each pass. The sleep below only follows a completed send and
					// receive.
					m_CommandData = new CommandData();

					// コマンドキューの中にコマンドが入っていたら
					if (sendRequestCommand())
					{
						// 応答の受信
						receiveResponse();

						// 応答送受信後の最小間隔を開ける
						Thread.Sleep(m_MinimumDelaytime);
					}
				}
			}
			catch (ThreadAbortException)
			{
				return;
			}
			catch (Exception)
			{
				throw;
			}
		}

		/// <summary>
		/// リクエストコマンドをキューから取り出して送信を行います。
		/// </summary>
		/// <returns>送信を行ったかを返却します。</returns>
    private bool sendRequestCommand()
    {
      // 要求コマンドをキューから取り出す
      lock (m_SyncCommandQueueObject)
      {
        if (m_CommandQueue.Count <= 0)
          return false;

        // Taken off the queue under the lock but sent outside it, so callers can keep queuing
        // while the port write runs.
        m_CommandData = m_CommandQueue.Dequeue();
      }

      // 要求コマンドを送信
			m_DeviceSerialPort.Send(m_CommandData.QueryBuffer);

      return true;
    }

		/// <summary>
		/// 応答を受信します。
		/// </summary>
    private void receiveResponse()
    {
			ReceiveData recData = new ReceiveData();
			int receiveLength = 0;

			try
			{
				// ブロードキャストアドレスの場合は即応答処理（ダミーが帰ってくる）
				if (m_CommandData.Address == 0)
				{
					// Address 0 is a broadcast and no reply is read. A waiting caller gets SUCCESS
					// at once; a request without an event produces no result.
					if (m_CommandData.ResponseEvent != null)
					{
						m_CommandData.Response = CommandModbus.RESPONSE_CODE.SUCCESS;
						m_CommandData.ResponseEvent.Set();
					}

					return;
				}

				// The first read takes five bytes, the full length of an exception reply. The rest
				// of a normal reply is read once its byte count is known.
				byte[] buffer = new byte[255];

				// まず最初の5バイト受信
				receiveLength += m_DeviceSerialPort.Receive(buffer, 0, CommandModbus.RESPONSE_EXCEPTION_BYTE_LENGTH);

				// 要求と応答のFC（ファンクションコード）が一致しないとき
				if (!m_CommandModbus.CheckResponseMessage(m_CommandData.QueryBuffer, buffer))
				{
					// A function code that differs from the query's is treated as an exception
					// reply. The code at index 2 is reported if the CRC over the five bytes holds;
					// otherwise ERROR_CRC is reported.
					bool crc = m_CommandModbus.CheckResponseMessageCRC(buffer, CommandModbus.RESPONSE_EXCEPTION_BYTE_LENGTH);

					// 応答ありだった場合（応答待ちの時）
					if (m_CommandData.ResponseEvent != null)
					{
						if (crc)
						{
							m_CommandData.Response = m_CommandModbus.GetExceptionCode(buffer);
						}
						else
						{
							m_CommandData.Response = CommandModbus.RESPONSE_CODE.ERROR_CRC;
						}

						/// 応答待ちSet
						m_CommandData.ResponseEvent.Set();
					}
					// 応答なしだった場合
					else
					{
						if (crc)
						{
							recData.Response = m_CommandModbus.GetExceptionCode(buffer);
						}
						else
						{
							recData.Response = CommandModbus.RESPONSE_CODE.ERROR_CRC;
						}

						/// 受信キューにデータをつませる
						lock (m_SyncReceiveQueueObject)
						{
							m_ReceiveQueue.Enqueue(recData);
						}
					}

					return;
				}

				// For a read reply, byteCount is the count byte at index 2. The frame is 3 header
				// bytes + count + 2 CRC bytes = 5 + count, so count bytes remain. Write replies
				// are read as 5 + 3 = 8 bytes. Example: reading 2 registers gives count 4 and 9
				// bytes in all.
				uint byteCount = 0;
				
				// 残りのデータバイト数を取得
				byteCount = m_CommandModbus.GetDataByteCount(buffer);
				
				// 受信データバイト数を保存
				recData.ByteCount = byteCount;
				
				// 残りのデータを受信
				receiveLength += m_DeviceSerialPort.Receive(buffer, CommandModbus.RESPONSE_EXCEPTION_BYTE_LENGTH, byteCount);
				
				// CRCをチェック
				if (!m_CommandModbus.CheckResponseMessageCRC(buffer, CommandModbus.RESPONSE_EXCEPTION_BYTE_LENGTH + byteCount))
				{
					notifiResponse(recData, CommandModbus.RESPONSE_CODE.ERROR_CRC);
					return;
				}

				// 応答コマンドにコピー
				m_CommandData.ResponseBuffer = new byte[recData.ByteCount];
				// Copies byteCount bytes starting after the address, function code and count
				// bytes. For a write reply, the three bytes at index 3 to 5 are copied the same
				// way.
				Array.Copy(buffer, CommandModbus.RESPONSE_DATA_START_INDEX, m_CommandData.ResponseBuffer, 0, recData.ByteCount);

				// 応答メッセージを通知
				notifiResponse(recData, CommandModbus.RESPONSE_CODE.SUCCESS);
			}
			catch (TimeoutException)
			{
				// SerialPort.ReadByte throws TimeoutException when no byte arrives within
				// ReadTimeout. The TIMEOUT code goes to the waiter or the receive queue like any
				// other result.
				if (m_CommandData.ResponseEvent != null)
				{
					m_CommandData.Response = CommandModbus.RESPONSE_CODE.TIMEOUT;
					m_CommandData.ResponseEvent.Set();
				}
				else
				{
					recData.Response = CommandModbus.RESPONSE_CODE.TIMEOUT;
					/// 受信キューにデータをつませる
					lock (m_SyncReceiveQueueObject)
					{
						m_ReceiveQueue.Enqueue(recData);
					}
				}
			}
			catch (Exception)
			{
				// Any other exception during the exchange becomes the EXCEPTION code and does not
				// end the polling thread.
				notifiResponse(recData, CommandModbus.RESPONSE_CODE.EXCEPTION);
			}
    }

		/// <summary>
		/// Gives a result to a waiting caller through the request's event, or queues the
		/// ReceiveData when the request has no event.
		/// </summary>
		private void notifiResponse(ReceiveData data, CommandModbus.RESPONSE_CODE code)
    {
			// 応答クラスに値をセットして掲示する
      if (m_CommandData.ResponseEvent != null)
      {
        m_CommandData.Response = code;
        m_CommandData.ResponseEvent.Set();
      }
      else
      {
        data.Response = code;

        /// 受信キューにデータをつませる
        lock (m_SyncReceiveQueueObject)
        {
          m_ReceiveQueue.Enqueue(data);
        }
      }
    }

    /// <summary>
    /// One queued request: the frame to send, the address that decides broadcast handling, and an
    /// optional event. The polling thread writes Response and ResponseBuffer before setting the
    /// event, so callers read them only after their wait returns.
    /// </summary>
    public class CommandData
    {
      public byte Address;
      public System.Threading.AutoResetEvent ResponseEvent;
      public CommandModbus.RESPONSE_CODE Response = CommandModbus.RESPONSE_CODE.NONE;
      public byte[] QueryBuffer;
      public byte[] ResponseBuffer;
    }

    /// <summary>
    /// Result queued for requests sent without an event. It carries the reply's data byte count and
    /// the code, not the data itself.
    /// </summary>
    public class ReceiveData
    {
      public uint ByteCount;
      public CommandModbus.RESPONSE_CODE Response = CommandModbus.RESPONSE_CODE.NONE;
    }
  }
}
