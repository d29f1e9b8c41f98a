/*
 * Turns each Modbus operation into a blocking call. Each method builds the frame with
 * CommandModbus and wraps it in a CommandData with a new AutoResetEvent. It hands that to
 * CommController.RequestCommand and waits on the event until the polling thread has stored the
 * result. The returned code is whatever the controller set, and read methods pass the controller's
 * ResponseBuffer back through the out parameter. With no controller assigned, every method returns
 * NONE at once and read methods give null data.
 */
using System.Threading;

namespace DrareTix
{
	/// <summary>
	/// Modbus通信のコマンドを送信するクラスです。。
	/// </summary>
	public class CommandSender
	{
		private CommController m_CommController = null;
		/// <summary>コントローラを取得または設定するプロパティです。</summary>
		public CommController CommController
		{
			get
			{
				return m_CommController;
			}
			set
			{
				m_CommController = value;
			}
		}

		/// <summary>
		/// 保持レジスタに複数の値を書込みます。
		/// </summary>
		/// <param name="nodeAddress">ノードアドレス</param>
    /// <param name="offset">オフセット</param>
    /// <param name="length">データ長</param>
    /// <param name="data">データ</param>
    /// <returns>コマンドの応答値</returns>
		public CommandModbus.RESPONSE_CODE WriteMultipleRegisters(int nodeAddress, int offset, int length, byte[] data)
		{
			// Without a controller nothing is sent, and NONE is returned.
			if (m_CommController == null)
				return CommandModbus.RESPONSE_CODE.NONE;

			// The register offset goes up by 5000 when Globals.Endian is LITTLE and by another
			// 2000 when Globals.ByteOrder is LOW. With both settings, offset 100 becomes 7100.
			// Only the two holding-register methods do this.
			if (Globals.Endian == Globals.ENDIAN.LITTLE)
				offset += 5000;
			if (Globals.ByteOrder == Globals.FIRST_BYTE.LOW)
				offset += 2000;

			CommController.CommandData cd = new CommController.CommandData();
			cd.Address = (byte)nodeAddress;
			cd.QueryBuffer = CommandModbus.MakeWriteMultipleRegisters(nodeAddress, offset, length, data);
			// Created unsignaled, so WaitOne blocks until the polling thread or Terminate sets it.
			cd.ResponseEvent = new AutoResetEvent(false);
			cd.Response = CommandModbus.RESPONSE_CODE.NONE;

			/// コマンドをキューイングする
			m_CommController.RequestCommand(cd);

			/// レスポンスを待つ
			cd.ResponseEvent.WaitOne();

			// WaitOne has no timeout, so this call returns only after the controller sets the
			// event, including through Terminate.
			return cd.Response;
		}

		/// <summary>
		/// 保持レジスタの値をリードします。
		/// </summary>
		/// <param name="nodeAddress">ノードアドレス</param>
    /// <param name="offset">オフセット</param>
    /// <param name="length">データ長</param>
    /// <param name="data">データ</param>
		/// <returns>コマンドの応答値</returns>
		public CommandModbus.RESPONSE_CODE ReadHoldingRegisters(int nodeAddress, int offset, int length, out byte[] data)
		{
			if (m_CommController == null)
			{
				data = null;
				return CommandModbus.RESPONSE_CODE.NONE;
			}

			if (Globals.Endian == Globals.ENDIAN.LITTLE)
				offset += 5000;
			if (Globals.ByteOrder == Globals.FIRST_BYTE.LOW)
				offset += 2000;

			CommController.CommandData cd = new CommController.CommandData();
			cd.Address = (byte)nodeAddress;
			cd.QueryBuffer = CommandModbus.MakeReadHoldingRegisters(nodeAddress, offset, length);
			cd.ResponseEvent = new AutoResetEvent(false);
			cd.Response = CommandModbus.RESPONSE_CODE.NONE;

			/// コマンドをキューイングする
			m_CommController.RequestCommand(cd);

			/// レスポンスを待つ
			cd.ResponseEvent.WaitOne();
			// ResponseBuffer is assigned only after a reply passes its CRC check. For any other
			// code it stays null in this new CommandData.
			data = cd.ResponseBuffer;

			return cd.Response;
		}

		/// <summary>
		/// 入力レジスタの値をリードします。
		/// </summary>
		/// <param name="nodeAddress">ノードアドレス</param>
    /// <param name="offset">オフセット</param>
    /// <param name="length">データ長</param>
    /// <param name="data">データ</param>
    /// <returns>コマンドの応答値</returns>
    public CommandModbus.RESPONSE_CODE ReadInputRegisters(int nodeAddress, int offset, int length, out byte[] data)
    {
      if (m_CommController == null)
      {
        data = null;
        return CommandModbus.RESPONSE_CODE.NONE;
      }

      CommController.CommandData cd = new CommController.CommandData();
      cd.Address = (byte)nodeAddress;
      // Input registers, coils and input status use the caller's offset without the Globals
      // adjustments.
      cd.QueryBuffer = CommandModbus.MakeReadInputRegisters(nodeAddress, offset, length);
			cd.ResponseEvent = new AutoResetEvent(false);
      cd.Response = CommandModbus.RESPONSE_CODE.NONE;

      /// コマンドをキューイングする
      m_CommController.RequestCommand(cd);

      /// レスポンスを待つ
      cd.ResponseEvent.WaitOne();
      data = cd.ResponseBuffer;

      return cd.Response;
    }

		/// <summary>
		/// コイルの値1つ書込みます。
		/// </summary>
		/// <param name="nodeAddress">ノードアドレス</param>
    /// <param name="offset">オフセット</param>
    /// <param name="data">データ</param>
    /// <returns>コマンドの応答値</returns>
		public CommandModbus.RESPONSE_CODE WriteSingleCoil(int nodeAddress, int offset, bool data)
		{
			if (m_CommController == null)
				return CommandModbus.RESPONSE_CODE.NONE;

			CommController.CommandData cd = new CommController.CommandData();
			cd.Address = (byte)nodeAddress;
			cd.QueryBuffer = CommandModbus.MakeWriteSingleCoil(nodeAddress, offset, data);
			cd.ResponseEvent = new AutoResetEvent(false);
			cd.Response = CommandModbus.RESPONSE_CODE.NONE;

			/// コマンドをキューイングする
			m_CommController.RequestCommand(cd);

			/// レスポンスを待つ
			cd.ResponseEvent.WaitOne();

			return cd.Response;
		}

		/// <summary>
		/// 入力ステータスをリードします。
		/// </summary>
		/// <param name="nodeAddress">ノードアドレス</param>
    /// <param name="offset">オフセット</param>
    /// <param name="length">データ長</param>
    /// <param name="data">データ</param>
    /// <returns>コマンドの応答値</returns>
    public CommandModbus.RESPONSE_CODE ReadInputStatus(int nodeAddress, int offset, int length, out byte[] data)
    {
      if (m_CommController == null)
      {
        data = null;
        return CommandModbus.RESPONSE_CODE.NONE;
      }

      CommController.CommandData cd = new CommController.CommandData();
      cd.Address = (byte)nodeAddress;
      cd.QueryBuffer = CommandModbus.MakeReadInputStatus(nodeAddress, offset, length);
			cd.ResponseEvent = new AutoResetEvent(false);
      cd.Response = CommandModbus.RESPONSE_CODE.NONE;

      /// コマンドをキューイングする
      m_CommController.RequestCommand(cd);

      /// レスポンスを待つ
      cd.ResponseEvent.WaitOne();
      data = cd.ResponseBuffer;

      return cd.Response;
    }
	}
}
