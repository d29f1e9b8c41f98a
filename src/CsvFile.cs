/*
 * Writes logged sensor data to a CSV file named after the current time. FileOpen creates the file
 * and writes a header with either per-cell or per-area columns. FileSave appends one row per call
 * and flushes it, and FileClose closes the file. FileSave does nothing before FileOpen or after
 * FileClose. Rows line up with the header only when FileSave gets the same all flag, and the
 * controller's FastMode matches the fast flag, that FileOpen was given.
 */
using System;
using System.IO;

namespace DrareTix
{
    class CsvFile
    {
        /// <summary>
        /// Cell values at or below -99 are written as "---". Area values are written without this
        /// check.
        /// </summary>
        private const double INVALID_VALUE = -99;
        private string m_csvName;
        private StreamWriter m_fileWriter;

        public string FileOpen(string folder, bool fast, bool all)
        {
            // The name has one-second resolution. Two opens in the same second produce the same
            // name, and the StreamWriter overwrites the existing file.
            m_csvName = DateTime.Now.ToString("yyyy-MM-dd-HH-mm-ss") + ".csv";
            m_fileWriter = new StreamWriter(folder + @"\" + m_csvName);
            m_fileWriter.Write("Date, Time, Controller, Sensor");
            if (all)
            {
                // Fast mode gets 256 columns (Cell0–Cell255), one per 16×16 sample. Otherwise
                // there are 1024 columns, one per cell of the 32×32 grid.
                for (int i = 0; i < (fast ? 256 : 1024); i++)
                {
                    m_fileWriter.Write(string.Format(", Cell{0}", i));
                }
                m_fileWriter.WriteLine();
            }
            else
            {
                // Area columns are numbered Area1 to Area16, one per area value.
                for (int i = 1; i <= 16; i++)
                {
                    m_fileWriter.Write(string.Format(", Area{0}", i));
                }
                m_fileWriter.WriteLine();
            }
            return m_csvName;
        }

        public void FileClose()
        {
            if (m_fileWriter == null)
            {
                return;
            }
            m_fileWriter.Close();
            m_fileWriter = null;
        }

        public void FileSave(DateTime time, SensorVariable data, bool all)
        {
            if (m_fileWriter == null || data == null)
            {
                return;
            }
            // A '/' in a custom format string is replaced by the current culture's date separator,
            // so the date's appearance can vary by system.
            m_fileWriter.Write(time.ToString("yyyy/MM/dd, HH:mm:ss, "));
            m_fileWriter.Write(string.Format("{0}, {1}", data.Controller.Channel, data.Channel));
            if (all)
            {
                if (data.Controller.FastMode == false)
                {
                    foreach (var t in data.Temperature)
                    {
                        if (t <= INVALID_VALUE)
                        {
                            m_fileWriter.Write(", ---");
                        }
                        else
                        {
                            m_fileWriter.Write(string.Format(", {0}", t));
                        }
                    }
                }
                else
                {
                    int i, j;
                    // Fast mode keeps every second row and column of the 32×32 array: 16×16 = 256
                    // values, matching the fast header. For example, i = 2 and j = 4 reads index 4
                    // + 64 = 68.
                    for (i = 0; i < 32; i += 2)
                    {
                        for (j = 0; j < 32; j += 2)
                        {
                            if (data.Temperature[j + (i * 32)] <= INVALID_VALUE)
                            {
                                m_fileWriter.Write(", ---");
                            }
                            else
                            {
                                m_fileWriter.Write(string.Format(", {0}", data.Temperature[j + (i * 32)]));
                            }
                        }
                    }
                }
            }
            else
            {
                foreach (var t in data.AreaTemperature)
                {
                    // Area values are formatted with the current culture.
                    m_fileWriter.Write(string.Format(", {0}", t));
                }
            }
            m_fileWriter.WriteLine();
            // Flushing after each row puts the data on disk even if FileClose is never called.
            m_fileWriter.Flush();
        }
    }
}
