/*
 * Converts between plain arrays and the byte buffers that CommandSender exchanges. Read registers
 * become 16-bit values, input status bytes become bool arrays, and writes pack each int into two
 * bytes. Every operation returns true only for SUCCESS. A CommandSender must be set before use.
 * Overloads without a node address use NodeAddress, which starts at 1.
 */
using System;
using System.Windows.Forms;

namespace DrareTix
{
	/// <summary>
	/// Modbusプロトコルのリード/ライトを行うクラスです。
	/// </summary>
	public class SendCommand_modbus
	{
		/// <summary>コマンド送信用のインターフェースクラスを格納しています。</summary>
		private CommandSender m_commandSender = null;

		/// <summary>
		/// Bytes per Modbus register, used to step through the buffers.
		/// </summary>
		private const int REGISTER_BYTES = 2;
		private const int FLOAT_BYTES = 4;
		private const int INT32_BYTES = 4;
		private const int INT16_BYTES = 2;
		private const int UINT16_BYTES = 2;

		/// <summary>ノードアドレス</summary>
		private int m_nodeAddress = 1;

    /// <summary>ノードアドレスの設定</summary>
    public int NodeAddress
    {
      set
      {
        m_nodeAddress = value;
      }
    }

		/// <summary>
		/// コマンド送信オブジェクトのセット
		/// </summary>
		public CommandSender CommandSender
		{
			set
			{
				m_commandSender = value;
			}
		}

    /// <summary>
    /// ノードアドレスm_nodeAddressの指定でGET
    /// </summary>
    public bool GetHoldingRegisters(int offset, int nof, out int[] values, bool big = false)
    {
      return GetHoldingRegisters(m_nodeAddress, offset, nof, out values, big);
    }

    public bool GetHoldingRegisters(int nodeAddress, int offset, int nof, out int[] values, bool big = false)
    {
      // Allocated before the request, so callers get a zero-filled array of nof entries even when
      // false is returned.
      values = new int[nof];

			byte[] buffer;
			CommandModbus.RESPONSE_CODE response = m_commandSender.ReadHoldingRegisters(nodeAddress, offset, nof, out buffer);
			if (response != CommandModbus.RESPONSE_CODE.SUCCESS)
			{
				return false;
			}
			if (buffer == null)
			{
				return false;
			}

			byte wk;
			// With big set, each byte pair is swapped in place, since i advances twice per pass;
			// an odd last byte stays put. Example: wire bytes 0x01, 0x02 give 0x0201 = 513 without
			// the swap and 0x0102 = 258 with it, on a little-endian host.
			if (big)
			{
				for (int i = 0; i < buffer.Length - 1; i++)
				{
					wk = buffer[i];
					buffer[i] = buffer[++i];
					buffer[i] = wk;
				}
			}
			for (int i = 0; i < nof; i++)
			{
				// ToInt16 sign-extends, so register 0xFFFF becomes -1. The buffer must hold at
				// least nof × 2 bytes.
				values[i] = BitConverter.ToInt16(buffer, i * REGISTER_BYTES);
			}
			return true;
		}

		public bool SetHoldingRegisters(int offset, int nof, int[] values, bool big = false)
		{
			return SetHoldingRegisters(m_nodeAddress, offset, nof, values, big);
		}

		public bool SetHoldingRegisters(int nodeAddress, int offset, int nof, int[] values, bool big = false)
		{
			byte[] buffer = new byte[nof * REGISTER_BYTES];
			int curByte = 0;
			// Each int gives the first two bytes from BitConverter, its low 16 bits on a
			// little-endian host. Values beyond nof are ignored, and missing ones leave zero
			// bytes.
			foreach (int i in values)
			{
				if (curByte + REGISTER_BYTES > buffer.Length)
					break;
				Array.Copy(BitConverter.GetBytes(i), 0, buffer, curByte, REGISTER_BYTES);
				curByte += REGISTER_BYTES;
			}
			if (big)
			{
				byte wk;
				for (int i = 0; i < buffer.Length - 1; i++)
				{
					wk = buffer[i];
					buffer[i] = buffer[++i];
					buffer[i] = wk;
				}
			}

			CommandModbus.RESPONSE_CODE response = m_commandSender.WriteMultipleRegisters(nodeAddress, offset, nof, buffer);
			if (response != CommandModbus.RESPONSE_CODE.SUCCESS)
			{
				return false;
			}
			return true;
		}

    /// <summary>
    /// ノードアドレスm_nodeAddressの指定でGET
    /// </summary>
    public bool GetInputRegisters(int offset, int nof, out int[] values, bool big = false)
    {
      return GetInputRegisters(m_nodeAddress, offset, nof, out values, big);
    }

    /// <summary>
    /// ノードアドレスの指定でGET
    /// </summary>
    public bool GetInputRegisters(int nodeAddress, int offset, int nof, out int[] values, bool big = false)
    {
			values = new int[nof];

      byte[] buffer;
      CommandModbus.RESPONSE_CODE response = m_commandSender.ReadInputRegisters(nodeAddress, offset, nof, out buffer);
      if (response != CommandModbus.RESPONSE_CODE.SUCCESS)
      {
          return false;
      }
      if (buffer == null)
      {
          return false;
      }

      byte wk = 0;
			if (big)
			{
				for (int i = 0; i < buffer.Length - 1; i++)
				{
					wk = buffer[i];
					buffer[i] = buffer[++i];
					buffer[i] = wk;
				}
			}
      for (int i = 0; i < nof; i++)
      {
        values[i] = BitConverter.ToInt16(buffer, i * REGISTER_BYTES);
      }
      return true;
    }

    /// <summary>
    /// ノードアドレスの指定でGET
    /// </summary>
    public bool GetInputRegisters(int nodeAddress, int offset, int nof, out uint[] values, bool big = false)
    {
      values = new uint[nof];

      byte[] buffer;
      CommandModbus.RESPONSE_CODE response = m_commandSender.ReadInputRegisters(nodeAddress, offset, nof, out buffer);
      if (response != CommandModbus.RESPONSE_CODE.SUCCESS)
      {
        return false;
      }
      if (buffer == null)
      {
        return false;
      }

      byte wk = 0;
      if (big)
      {
        for (int i = 0; i < buffer.Length - 1; i++)
        {
          wk = buffer[i];
          buffer[i] = buffer[++i];
          buffer[i] = wk;
        }
      }
      for (int i = 0; i < nof; i++)
      {
        // The unsigned overload keeps 0xFFFF as 65535.
        values[i] = BitConverter.ToUInt16(buffer, i * REGISTER_BYTES);
      }
      return true;
    }

		public void SendStop()
		{
			// Writes ON to coil offset 1 of the default node; AlarmClear sends the same frame.
			m_commandSender.WriteSingleCoil(m_nodeAddress, 1, true);
		}

    /// <summary>
    /// コイルaddressに値valueを書き込む
    /// </summary>
    /// <param name="address"></param>
    /// <param name="value"></param>
    public bool WriteSingleCoil(int address, bool value)
    {
			// address counts from one here and becomes the zero-based coil offset. ReadInputStatus
			// passes its offset through unchanged.
			CommandModbus.RESPONSE_CODE response = m_commandSender.WriteSingleCoil(m_nodeAddress, address - 1, value);
			if (response != CommandModbus.RESPONSE_CODE.SUCCESS)
      {
        return false;
      }

      return true;
    }

    /// <summary>
    /// アドレスの指定はWriteSingleCoil(ch-1)だが引数はREADINPUTSTATUS(ch)とする
    /// </summary>
    public bool ReadInputStatus(int offset, int nof, out bool[] values)
    {
      values = new bool[nof];

      byte[] buffer;
      CommandModbus.RESPONSE_CODE response = m_commandSender.ReadInputStatus(m_nodeAddress, offset, nof, out buffer);
      if (response != CommandModbus.RESPONSE_CODE.SUCCESS)
      {
        return false;
      }
      if (buffer == null)
      {
        return false;
      }

      // Bits are read least significant first. After eight shifts the byte mask overflows to 0 and
      // the next byte is used. Example: nof 10 reads bits 0 to 7 of buffer[0] and bits 0 to 1 of
      // buffer[1].
      byte mask = 0x01;
			int index = 0;
      for (int i = 0; i < nof; i++)
      {
        // マスクが0なら次のバイトへ
        if (mask == 0)
				{
					mask = 1;
					index++;
        }

				values[i] = (buffer[index] & mask) != 0;

				mask = (byte)(mask << 1);
			}

			return true;
    }

		public void AlarmClear()
		{
			m_commandSender.WriteSingleCoil(m_nodeAddress, 1, true);
		}
	}
}
