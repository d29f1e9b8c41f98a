/*
 * Builds ASCII text commands and writes them to a serial port. Each Send or Reply method fills a
 * MsgCommand with a command name and an optional parameter string, usually a comma-joined list of
 * its arguments, and passes it to Send. Send writes the name, then a comma and the parameters if
 * there are any, then a single 0x0D byte. Leaving an optional argument null sends the bare command
 * name. SetPort must supply a port first, or Send returns without writing.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Text;
using System.IO;
using System.IO.Ports;

namespace DrareTix
{
    public class MsgCommand
    {
        public string adrs = "";
        public string cmd = "";
        public string @params = "";
        public byte[] buf;
        public string[] tokens;
    }

    public class SendCommand_native
    {
        /// <summary>
        /// Set by SetPort. While it is null, every command is dropped silently.
        /// </summary>
        private SerialPort m_port;

        public void SetPort(SerialPort port)
        {
            m_port = port;
        }

        /// <summary>
        /// オフセットリセット命令送信
        /// </summary>
        /// <param name="values"></param>
        public void SendVendOffset(int[] values = null)
        {
            // Null values sends "#vend_offset" alone. {1, -2, 3} sends "#vend_offset,1,-2,3"
            // followed by 0x0D.
            var cmd = new MsgCommand();
            cmd.cmd = "#vend_offset";
            var sb = new StringBuilder();
            if (values != null)
            {
                // n marks whether the first element has been written, so commas go only between
                // values and never lead or trail.
                int n = 0;
                foreach (var v in values)
                {
                    if (n == 0)
                    {
                        n++;
                    }
                    else
                    {
                        sb.Append(',');
                    }
                    sb.Append(v.ToString());
                }
                // An empty array gives an empty parameter string, so Send writes the name with no
                // comma, the same as passing null.
                cmd.@params = sb.ToString();
            }
            Send(cmd);
        }

        /// <summary>
        /// ビデオ増幅率設定命令送信
        /// </summary>
        /// <param name="values"></param>
        public void SendVendVGain(float[] values = null)
        {
            var cmd = new MsgCommand();
            cmd.cmd = "#vend_v_gain";
            var sb = new StringBuilder();
            if (values != null)
            {
                int n = 0;
                foreach (var v in values)
                {
                    if (n == 0)
                    {
                        n++;
                    }
                    else
                    {
                        sb.Append(',');
                    }
                    // "G8" with the invariant culture always uses '.' and keeps at most 8
                    // significant digits. 1.23456789f becomes "1.2345679", and 0.5f becomes "0.5".
                    sb.Append(v.ToString("G8", CultureInfo.InvariantCulture));
                }
                cmd.@params = sb.ToString();
            }
            Send(cmd);
        }

        /// <summary>
        /// 電流増幅率設定命令送信
        /// </summary>
        /// <param name="values"></param>
        public void SendVendIGain(float[] values = null)
        {
            var cmd = new MsgCommand();
            cmd.cmd = "#vend_i_gain";
            var sb = new StringBuilder();
            if (values != null)
            {
                int n = 0;
                foreach (var v in values)
                {
                    if (n == 0)
                    {
                        n++;
                    }
                    else
                    {
                        sb.Append(',');
                    }
                    sb.Append(v.ToString("G8", CultureInfo.InvariantCulture));
                }
                cmd.@params = sb.ToString();
            }
            Send(cmd);
        }

        /// <summary>
        /// ユーザ定義オフセット送信
        /// </summary>
        /// <param name="values"></param>
        public void SendUserOffset(float[] values = null, int ch = 0, int n_ch = 4)
        {
            var cmd = new MsgCommand();
            cmd.cmd = "#offset";
            var sb = new StringBuilder();
            if (values != null)
            {
                int n = 0;

                // Each float is converted to float?, so the null check below passes for every
                // element and all values are written.
                foreach (float? v in values)
                {
                    if (n == 0)
                    {
                        n++;
                    }
                    else
                    {
                        sb.Append(',');
                    }
                    if (v != null)
                    {
                        sb.Append(((float)v).ToString("G8", CultureInfo.InvariantCulture));
                    }
                }
                // Values are joined the same way as for #vend_offset, but formatted with "G8"
                // invariant. {1.5f, 2f} gives "#offset,1.5,2".
                cmd.@params = sb.ToString();
            }
            Send(cmd);
        }

        /// <summary>
        /// ユーザ定義ゲイン設定
        /// </summary>
        /// <param name="values"></param>
        public void SendUserGain(float[] values = null, int ch = 0, int n_ch = 4)
        {
            var cmd = new MsgCommand();
            cmd.cmd = "#gain";
            var sb = new StringBuilder();
            if (values != null)
            {
                int n = 0;
                foreach (float? v in values)
                {
                    if (n == 0)
                    {
                        n++;
                    }
                    else
                    {
                        sb.Append(',');
                    }
                    if (v != null)
                    {
                        // Same G8 invariant format as the offset command. Null values sends
                        // "#gain" alone.
                        sb.Append(((float)v).ToString("G8", CultureInfo.InvariantCulture));
                    }
                }
                cmd.@params = sb.ToString();
            }
            Send(cmd);
        }


        /// <summary>
        /// スルー設定
        /// </summary>
        /// <param name="value"></param>
        public void SendThrough(bool? value=null)
        {
            var cmd = new MsgCommand();
            cmd.cmd = "#vend_through";
            if (value != null)
            {
                var sb = new StringBuilder();
                // true is sent as "1" and false as "0". Null sends "#vend_through" with no
                // parameter.
                sb.Append(((bool)value) ? 1 : 0);
                cmd.@params = sb.ToString();
            }

            Send(cmd);
        }

        /// <summary>
        /// DIPSW設定内容送信
        /// </summary>
        /// <param name="value"></param>
        public void SendDipsw(bool? value = null)
        {
            var cmd = new MsgCommand();
            cmd.cmd = "#vend_dipsw";
            if (value != null)
            {
                var sb = new StringBuilder();
                // Same 1/0 encoding as the through setting.
                sb.Append(((bool)value) ? 1 : 0);
                cmd.@params = sb.ToString();
            }
            Send(cmd);
        }

        /// <summary>
        /// 電流モード設定
        /// </summary>
        /// <param name="value"></param>
        public void SendVend4_20mA(bool? value = null)
        {
            var cmd = new MsgCommand();
            cmd.cmd = "#vend_4_20mA";
            if (value != null)
            {
                var sb = new StringBuilder();
                // Same 1/0 encoding. true gives "#vend_4_20mA,1".
                sb.Append(((bool)value) ? 1 : 0);
                cmd.@params = sb.ToString();
            }
            Send(cmd);
        }

        /// <summary>
        /// スレーブアドレスの設定
        /// </summary>
        /// <param name="address"></param>
        public void SendSlaveAddress(int? address = null)
        {
            var cmd = new MsgCommand();
            cmd.cmd = "#slv_adrs";
            var sb = new StringBuilder();

            if (address != null)
            {
                // The address is written in decimal. 5 gives "#slv_adrs,5".
                sb.Append(((int)address).ToString());
                cmd.@params = sb.ToString();
            }
            Send(cmd);
        }

        /// <summary>
        /// インターバルタイマ設定
        /// </summary>
        /// <param name="mode"></param>
        /// <param name="interval"></param>
        /// <param name="unit"></param>
        public void SendInterval(string mode = null, int? interval = null, string unit = null)
        {
            var cmd = new MsgCommand();
            cmd.cmd = "#interval";
            var sb = new StringBuilder();
            if (interval != null)
            {
                // mode, number and unit are joined with no separator, and a null mode or unit
                // formats as an empty string. Interval 5 with no mode or unit sends "#interval,5".
                // The mode and unit are ignored whenever interval is null.
                sb.Append(string.Format("{0}{1}{2}", mode, ((int)interval).ToString(), unit));
                cmd.@params = sb.ToString();
            }
            Send(cmd);
        }

        /// <summary>
        /// EEPROMセーブ(Venderセーブ)命令
        /// </summary>
        public void SendVendSave()
        {
            var cmd = new MsgCommand();
            // Sent with no parameters.
            cmd.cmd = "#vend_save";
            Send(cmd);
        }

        /// <summary>
        /// EEPROMセーブ(ユーザセーブ)命令
        /// </summary>
        public void SendSaveUser()
        {
            var cmd = new MsgCommand();
            // Sent with no parameters. It differs from SendVendSave only in the command name.
            cmd.cmd = "#save";
            Send(cmd);
        }

        /// <summary>
        /// 測定開始命令送信
        /// </summary>
        /// <param name="count">測定回数(0の時は無限)</param>
        public void SendStart(int? count = null)
        {
            var cmd = new MsgCommand();
            cmd.cmd = "#start";
            if (count != null)
            {
                // A count of 10 sends "#start,10". Null sends "#start" with no count.
                cmd.@params = ((int)count).ToString();
            }
            Send(cmd);
        }

        /// <summary>
        /// 測定停止命令送
        /// </summary>
        public void SendStop()
        {
            var cmd = new MsgCommand();
            cmd.cmd = "#stop";
            // Sent with no parameters.
            Send(cmd);
        }

        /// <summary>
        /// ボーレートの設定
        /// </summary>
        /// <param name="bitrate"></param>
        public void SendBitrate(int? bitrate = null)
        {
            var cmd = new MsgCommand();
            cmd.cmd = "#bitrate";
            if (bitrate != null)
            {
                // The rate is written in decimal. 9600 gives "#bitrate,9600".
                cmd.@params = ((int)bitrate).ToString();
            }
            Send(cmd);
        }

        /// <summary>
        /// 信号レベルモード設定
        /// </summary>
        /// <param name="mode"></param>
        public void SendSignalMode(string[] mode = null)
        {
            var cmd = new MsgCommand();
            cmd.cmd = "#signal_mode";
            var sb = new StringBuilder();
            if (mode != null)
            {
                int n = 0;
                foreach (var v in mode)
                {
                    if (n == 0)
                    {
                        n++;
                    }
                    else
                    {
                        sb.Append(',');
                    }
                    // Strings are written as given, so a comma inside an element becomes an extra
                    // field on the wire.
                    sb.Append(v);
                }
                cmd.@params = sb.ToString();
            }
            Send(cmd);
        }

        /// <summary>
        /// リターンなし設定送信
        /// </summary>
        /// <param name="values"></param>
        public void SendData(float[] values)
        {
            var cmd = new MsgCommand();
            // With an empty name, Send still adds the comma before non-empty parameters. {1.5f,
            // 2f} goes out as ",1.5,2" followed by 0x0D. values must not be null here, because the
            // loop reads it directly.
            cmd.cmd = "";
            var sb = new StringBuilder();
            int n = 0;
            foreach (var v in values)
            {
                if (n == 0)
                {
                    n++;
                }
                else
                {
                    sb.Append(',');
                }
                // The invariant culture keeps '.' as the decimal separator regardless of system
                // settings.
                sb.Append(v.ToString(CultureInfo.InvariantCulture));
            }
            cmd.@params = sb.ToString();
            Send(cmd);
        }

        /// <summary>
        /// オフセットリターン値送信
        /// </summary>
        /// <param name="values"></param>
        public void ReplyVendOffset(float[] values)
        {
            var cmd = new MsgCommand();
            // Uses a '$' prefix instead of '#'. The values are formatted the same way as in
            // SendData.
            cmd.cmd = "$vend_offset";
            var sb = new StringBuilder();
            int n = 0;
            foreach (var v in values)
            {
                if (n == 0)
                {
                    n++;
                }
                else
                {
                    sb.Append(',');
                }
                sb.Append(v.ToString(CultureInfo.InvariantCulture));
            }
            cmd.@params = sb.ToString();
            Send(cmd);
        }

        public void Send(MsgCommand cmd)
        {
            if (m_port == null)
            {
                return;
            }

            // コマンドの生成
            var ms = new MemoryStream();
            // The bytes are collected in memory so the whole command goes to the port in one Write
            // call.
            var bw = new BinaryWriter(ms);

            // 文字列の書き込み
            foreach (var c in cmd.cmd)
            {
                // Each UTF-16 char is cast to a byte, keeping its low 8 bits. Only characters up
                // to 0xFF are written unchanged.
                bw.Write((byte)c);
            }

            // The comma separator is added only when there are parameters, so a bare command is
            // just its name plus the terminator.
            if (!String.IsNullOrEmpty(cmd.@params))
            {
                bw.Write((byte)',');
                foreach (var c in cmd.@params)
                {
                    bw.Write((byte)c);
                }
            }
            // Every command ends with the single byte 0x0D.
            bw.Write((byte)0x0D);   //ETX
            bw.Close();
            // Closing the writer flushes it. MemoryStream.ToArray still returns the contents after
            // the stream is closed.
            var buf = ms.ToArray();

            // コマンドの送信
            m_port.Write(buf, 0, buf.Length);
        }
    }
}
