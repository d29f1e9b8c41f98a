/*
 * Builds Modbus request frames and checks reply frames for CommController. Each static Make method
 * writes the node address, the function code, a 16-bit start offset, and a 16-bit count or value,
 * high byte first. It then appends a CRC-16 from modbusRTU_CRC, stored in BitConverter order.
 * MakeWriteMultipleRegisters is the only builder that reads ModbusASCII and can emit an ASCII
 * frame with an LRC instead. The instance methods read fixed positions of a received frame: the
 * function code at index 1, the exception code or data byte count at index 2, and data from index
 * 3.
 */
using System;
using System.Text;


namespace DrareTix
{
	/// <summary>
	/// 計測ユニットモジュール上で実行するプロトコルを定義します。
	/// Modbusプロトコル用のコマンドのみを実装します。
	/// </summary>
	public class CommandModbus
	{
		/// <summary>
		/// Process-wide switch read only by MakeWriteMultipleRegisters. When it is set, that
		/// builder returns colon-prefixed hex text instead of a binary frame.
		/// </summary>
		public static bool ModbusASCII = false;
    /// <summary>レスポンスの例外の場合の全長</summary>
    public const uint RESPONSE_EXCEPTION_BYTE_LENGTH      = 5;

		/// <summary>レスポンスの例外コード位置</summary>
		private const uint RESPONSE_EXCEPTION_CODE_INDEX =  2;

		/// <summary>レスポンスのファンクションコード位置</summary>
    private const uint RESPONSE_FUNCTION_CODE_INDEX  =  1;

		/// <summary>レスポンスのデータ長位置</summary>
    private const uint RESPONSE_DATABYTE_LENGTH_INDEX = 2;

		/// <summary>レスポンスの読込みデータ開始位置</summary>
    public const uint RESPONSE_DATA_START_INDEX       = 3;

    /// <summary>ステータスのコイルのモニター用マスク</summary>
    public const byte STATUS_MONITOR_BITMASK = 0xff;
    /// <summary>ステータスのコイルの転送用マスク</summary>
    public const byte STATUS_TRANSFER_BITMASK = 0x4f;

		/// <summary>
		/// Modbusの応答コードの列挙型です。
		/// </summary>
		public enum RESPONSE_CODE : byte
		{
			/// <summary>不明な応答コード</summary>
			UNKNOWN = 0x00,
			/// <summary>不許可の関数コード</summary>
			ILLEGAL_FUNCTION = 0x01,
			/// <summary>不許可のアドレス</summary>
			ILLEGAL_DATA_ADDRESS = 0x02,
			/// <summary>不許可のデータ値</summary>
			ILLEGAL_DATA_VALUE = 0x03,
			/// <summary>スレーブデバイスの故障</summary>
			SLAVE_DEVICE_FAILURE = 0x04,
			/// <summary>応答なし</summary>
			ERROR_RECEIVE_DATA = 0xfa,
			/// <summary>CRCエラー</summary>
			ERROR_CRC = 0xfb,
			/// <summary>タイムアウト</summary>
			TIMEOUT = 0xfc,
			/// <summary>通信モジュール内で例外発生</summary>
			EXCEPTION = 0xfd,
			/// <summary>成功</summary>
			SUCCESS = 0xfe,
			/// <summary>受信待ち</summary>
			NONE = 0xff,
		}

		/// <summary>
		/// Modbusのファンクションコードの列挙型です。
		/// </summary>
		private enum FUNCTION_CODE : byte
		{
			/// <summary>
			/// Function codes placed in the frames by the Make methods and matched in
			/// GetDataByteCount.
			/// </summary>
			READ_DISCRETE_INPUTS = 0x02,
			READ_HOLDING_REGISTERS = 0x03,
			READ_INPUT_REGISTERS = 0x04,
			WRITE_SINGLE_COIL = 0x05,
			WRITE_MULTIPLE_REGISTERS = 0x10,
		}

		/// <summary>
		/// 入力のステータスをリードするコマンドを作成します。
		/// </summary>
		/// <param name="address">ノードアドレス</param>
		/// <param name="offset">読込み開始オフセット</param>
		/// <param name="length">読込み数</param>
		public static byte[] MakeReadInputStatus(int address, int offset, int length)
		{
			// Eight-byte frame: address, function code, offset high and low, count high and low,
			// then two CRC bytes.
			byte[] query = new byte[]{ (byte)address,
													(byte)FUNCTION_CODE.READ_DISCRETE_INPUTS,
													0x00, 0x00,
													0x00, 0x00,
													0x00, 0x00,
			};

			/// オフセット
			byte[] addr = BitConverter.GetBytes((ushort)offset);
			// BitConverter gives host byte order, and reversing puts the high byte first on a
			// little-endian host. Example: offset 0x0123 becomes 0x01, 0x23.
			Array.Reverse(addr);
			query[2] = addr[0];
			query[3] = addr[1];

			/// モジュール内での読込み数
			addr = BitConverter.GetBytes((ushort)length);
			Array.Reverse(addr);
			query[4] = addr[0];
			query[5] = addr[1];

			/// CRCの計算
			byte[] crc = BitConverter.GetBytes(modbusRTU_CRC(query, 6));
			// The CRC covers the first six bytes and is stored in BitConverter order, low byte
			// first on a little-endian host.
			query[6] = crc[0];
			query[7] = crc[1];

			return query;
		}

		/// <summary>
		/// 保持レジスタに複数の値を書込むコマンドを作成します。
		/// </summary>
		/// <param name="address">ノードアドレス</param>
		/// <param name="offset">書込み開始オフセット</param>
		/// <param name="length">書込み数</param>
		/// <param name="data">書き込みデータ</param>
		public static byte[] MakeWriteMultipleRegisters(int address, int offset, int length, byte[] data)
		{
			// Convert.ToByte throws OverflowException for more than 255 data bytes. The frame
			// holds 7 header bytes, the data and 2 CRC bytes.
			byte byteCount = Convert.ToByte(data.Length);
			byte[] query = new byte[9 + byteCount];
			query[0] = (byte)address;
			query[1] = (byte)FUNCTION_CODE.WRITE_MULTIPLE_REGISTERS;

			/// オフセット
			byte[] addr = BitConverter.GetBytes((ushort)offset);
			Array.Reverse(addr);
			query[2] = addr[0];
			query[3] = addr[1];

			/// モジュール内での読込み数
			addr = BitConverter.GetBytes((ushort)length);
			Array.Reverse(addr);
			query[4] = addr[0];
			query[5] = addr[1];

			// The byte count comes from length, not data.Length, and the CRC position qidx is also
			// 7 + length × 2. So data must hold exactly length × 2 bytes for the frame to line up.
			// Example: length 2 with 4 data bytes gives a 13-byte frame with the CRC at indexes 11
			// and 12.
			query[6] = (byte)(length * 2);

			/// 書き込むデータ
			Array.Copy(data, 0, query, 7, data.Length);

			uint qidx = (uint)(7 + length * 2);
			if (ModbusASCII)
			{
				// ASCII form: ':' followed by two uppercase hex digits per frame byte up to qidx,
				// then the LRC as two hex digits, then CR LF, all encoded as ASCII bytes.
				StringBuilder str = new StringBuilder();
				str.Append(':');
				for (int i = 0; i < qidx; i++)
				{
					str.AppendFormat("{0:X02}", query[i]);
				}
				int crc = modbusASCII_LRC(query, qidx);
				str.AppendFormat("{0:X02}\r\n", crc);
				return Encoding.ASCII.GetBytes(str.ToString());
			}
			else
			{
				/// CRCの計算
				byte[] crc = BitConverter.GetBytes(modbusRTU_CRC(query, qidx));
				query[qidx++] = crc[0];
				query[qidx] = crc[1];

				return query;
			}
		}

		/// <summary>
		/// 保持レジスタの値をリードするコマンドを作成します。
		/// </summary>
		/// <param name="address">ノードアドレス</param>
		/// <param name="offset">読込み開始オフセット</param>
		/// <param name="length">読込み数</param>
		public static byte[] MakeReadHoldingRegisters(int address, int offset, int length)
		{
      byte[] query = new byte[]{ (byte)address,
                                 (byte)FUNCTION_CODE.READ_HOLDING_REGISTERS,
                                 0x00, 0x00,
                                 0x00, 0x00,
                                 0x00, 0x00,
      };

      /// オフセット
      byte[] addr = BitConverter.GetBytes((ushort)offset);
			Array.Reverse(addr);
      query[2] = addr[0];
      query[3] = addr[1];

      /// モジュール内での読込み数
      addr = BitConverter.GetBytes((ushort)length);
			Array.Reverse(addr);
      query[4] = addr[0];
      query[5] = addr[1];

      /// CRCの計算
      byte[] crc = BitConverter.GetBytes(modbusRTU_CRC(query, 6));
      query[6] = crc[0];
      query[7] = crc[1];

      return query;
    }

		/// <summary>
		/// 読込みレジスタの値をリードするコマンドを作成します。
		/// </summary>
		/// <param name="address">ノードアドレス</param>
		/// <param name="offset">読込み開始オフセット</param>
		/// <param name="length">読込み数</param>
		public static byte[] MakeReadInputRegisters(int address, int offset, int length)
		{
			byte[] query = new byte[]{ (byte)address,
													(byte)FUNCTION_CODE.READ_INPUT_REGISTERS,
													0x00, 0x00,
													0x00, 0x00,
													0x00, 0x00,
			};

			/// オフセット
			byte[] addr = BitConverter.GetBytes((ushort)offset);
			// Taking addr[1] before addr[0] puts the high byte first on a little-endian host, the
			// same as Array.Reverse does in the other builders.
			query[2] = addr[1];
			query[3] = addr[0];

			/// モジュール内での読込み数
			addr = BitConverter.GetBytes((ushort)length);
			query[4] = addr[1];
			query[5] = addr[0];

			/// CRCの計算
			byte[] crc = BitConverter.GetBytes(modbusRTU_CRC(query, 6));
			query[6] = crc[0];
			query[7] = crc[1];

			return query;
		}

		/// <summary>
		/// コイルに値を書き込むコマンドを作成します。
		/// </summary>
		/// <param name="address">ノードアドレス</param>
		/// <param name="offset">書込みアドレス</param>
		/// <param name="data">書込みデータ</param>
		public static byte[] MakeWriteSingleCoil(int address, int offset, bool data)
		{
			byte[] query = new byte[]{ (byte)address,
													(byte)FUNCTION_CODE.WRITE_SINGLE_COIL,
													0x00, 0x00,
													0x00, 0x00,
													0x00, 0x00,
			};

			/// オフセット
			byte[] addr = BitConverter.GetBytes((ushort)offset);
			query[2] = addr[1];
			query[3] = addr[0];

			/// ON/OFFデータ
			byte value = (byte)((data == true) ? 0xff : 0x00);
			// Coil ON is sent as 0xFF00 and OFF as 0x0000 in bytes 4 and 5.
			query[4] = value;
			query[5] = 0x00;

			/// CRCの計算
			byte[] crc = BitConverter.GetBytes(modbusRTU_CRC(query, 6));
			query[6] = crc[0];
			query[7] = crc[1];

			return query;
		}

		/// <summary>
		/// 応答メッセージの関数コードのチェックを行います。
		/// </summary>
		/// <returns>チェック結果</returns>
    public bool CheckResponseMessage(byte[] query, byte[] buffer)
    {
			// Only the function code is compared, not the address. A mismatch makes CommController
			// treat the reply as an exception reply.
			if (query[RESPONSE_FUNCTION_CODE_INDEX] == buffer[RESPONSE_FUNCTION_CODE_INDEX])
			{
				return true;
			}
			else
			{
				return false;
			}
    }

		/// <summary>
		/// 応答メッセージのCRCチェックを行います。
		/// </summary>
		/// <returns>チェック結果</returns>
		public bool CheckResponseMessageCRC(byte[] buffer, uint length)
    {
			// The last two bytes of the range are read as the stored CRC in BitConverter order,
			// the order the builders write it; length includes those two bytes.
			ushort crc0 = BitConverter.ToUInt16(buffer, Convert.ToInt32(length - 2));
			ushort crc1 = modbusRTU_CRC(buffer, length - 2);
			if (crc0 != crc1)
				return false;

			return true;
    }

		/// <summary>
		/// 応答メッセージのデータ部分の長さを取得します。
		/// </summary>
		/// <returns>データ部分の長さ</returns>
		public uint GetDataByteCount(byte[] buffer)
    {
			FUNCTION_CODE function = (FUNCTION_CODE)buffer[RESPONSE_FUNCTION_CODE_INDEX];
			// Write replies echo the address and value and have no count byte. Three bytes of
			// their fixed 8-byte frame remain after the first five are read.
			if (function == FUNCTION_CODE.WRITE_SINGLE_COIL
				|| function == FUNCTION_CODE.WRITE_MULTIPLE_REGISTERS)
			{
				return 3;
			}

      return Convert.ToUInt32(buffer[RESPONSE_DATABYTE_LENGTH_INDEX]);
    }

		/// <summary>
		/// 応答メッセージの例外のコードを取得します。
		/// </summary>
		/// <returns>応答コード</returns>
    public RESPONSE_CODE GetExceptionCode(byte[] buffer)
    {
      // A byte with no name in the enum is still cast and returned as an unnamed value.
      return (RESPONSE_CODE)buffer[RESPONSE_EXCEPTION_CODE_INDEX];
    }

		/// <summary>
		/// CRC値を計算します。
		/// </summary>
		/// <param name="buffer">計算範囲</param>
		/// <param name="length">計算範囲長さ</param>
		/// <returns>CRC値</returns>
    private static ushort modbusRTU_CRC(byte[] buffer, uint length)
    {
      // Modbus RTU CRC-16: start at 0xFFFF, XOR in each byte, then do eight right shifts, XORing
      // 0xA001 whenever the bit shifted out was 1.
      ushort crc = 0xffff;
      for (int i = 0; i < length; i++)
      {
				crc ^= Convert.ToUInt16(buffer[i]);
				for (int j = 8; j > 0; j--)
				{
					if ((crc & 1) != 0)
					{
						crc >>= 1;
						crc ^= 0xA001;
					}
					else
					{
						crc >>= 1;
					}
				}
      }
      return crc;
    }

		/// <summary>
		/// LRC値を計算します。
		/// </summary>
		/// <param name="buffer">計算範囲</param>
		/// <param name="length">計算範囲長さ</param>
		/// <returns>LRC値</returns>
		private static int modbusASCII_LRC(byte[] buffer, uint length)
		{
			// Sums the bytes, keeps the low 8 bits and takes the two's complement. Example: sum
			// 0x1A3 gives 0xA3, then −0xA3, then 0x5D.
			int checksum = 0;

			for (int i = 0; i < length; i++)
			{
				checksum += buffer[i];
			}
			checksum &= 0xff;
			checksum *= -1;
			checksum &= 0xff;

			return checksum;
		}
  }
}
