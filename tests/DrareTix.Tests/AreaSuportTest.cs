/*
 * Unit tests for the data helpers, each building its input in memory and checking the results by
 * value. The grid tests treat a frame as 1024 temperatures in row-major 32 x 32 order, split into
 * 16 blocks of 8 x 8 numbered row by row. The CSV test writes one row through CsvFile and reads it
 * back with WriteCsv.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using Xunit;

namespace DrareTix.Tests
{
    /// <summary>The data helpers: areas, CSV log, lookup lists, controller list and ASyncWait.</summary>
    public class AreaSuportTest
    {
        [Fact]
        public void PickupTakesTheMaximumOfEach8x8BlockInRowOrder()
        {
            var t = new double[1024];
            for (int i = 0; i < t.Length; i++) { t[i] = -50; }
            for (int n = 0; n < 16; n++)
            {
                // Block n starts at column n % 4 * 8 and row n / 4 * 8; for n = 5 that is (8, 8),
                // so its corners are cells 264 and 495.
                int x = n % 4 * 8, y = n / 4 * 8;
                t[x + y * 32] = -20 - n;            // top left corner
                t[x + 7 + (y + 7) * 32] = -10 - n;  // bottom right corner, the maximum
            }
            double[] areas = AreaSuport.Pickup(t);
            // Each block's maximum is its bottom-right value, -10 - n, which is above both the
            // top-left corner and the -50 background.
            for (int n = 0; n < 16; n++) { Assert.Equal(-10 - n, areas[n]); }
        }

        [Fact]
        public void CsvFileWritesHeaderAndRowsForEachMode()
        {
            var culture = Thread.CurrentThread.CurrentCulture;
            try
            {
                // The invariant culture fixes the decimal point, so expected texts such as "0.1"
                // hold on any machine; the finally block restores the caller's culture.
                Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
                // Cell k holds k / 10; cell 0 is at the invalid limit, cell 68 just above it.
                var sensor = new SensorVariable { Controller = new ControllerVariable { Channel = 2 }, Channel = 3 };
                for (int k = 0; k < 1024; k++) { sensor.Temperature[k] = k / 10.0; }
                sensor.Temperature[0] = -99;
                sensor.Temperature[68] = -98.5;

                string[][] csv = WriteCsv(sensor, false, true);
                // The header has Date, Time, Controller and Sensor before one column per cell, 4 +
                // 1024 columns in all.
                Assert.Equal(4 + 1024, csv[0].Length);
                Assert.Equal(new[] { "Date", "Time", "Controller", "Sensor", "Cell0" }, Head(csv[0], 5));
                Assert.Equal("Cell1023", csv[0][1027]);
                Assert.Equal(1028, csv[1].Length);
                // Cell 0, at -99, is written as ---, and cell 1 holds 0.1.
                Assert.Equal(new[] { "2024/01/02", "03:04:05", "2", "3", "---", "0.1" }, Head(csv[1], 6));
                Assert.Equal("-98.5", csv[1][4 + 68]);
                Assert.Equal("102.3", csv[1][1027]);

                // Fast mode: every second cell of every second row, 16 x 16.
                sensor.Controller.FastMode = true;
                csv = WriteCsv(sensor, true, true);
                Assert.Equal(4 + 256, csv[0].Length);
                Assert.Equal("Cell255", csv[0][259]);
                Assert.Equal(260, csv[1].Length);
                // Fast cell j comes from grid row 2 * (j / 16) and column 2 * (j % 16): cell 1 is
                // grid cell 2 (0.2), cell 16 is 64 (6.4), cell 18 is 68 (-98.5) and cell 255 is
                // 990 (99).
                Assert.Equal(new[] { "---", "0.2" }, new[] { csv[1][4], csv[1][5] });
                Assert.Equal("6.4", csv[1][4 + 16]);
                Assert.Equal("-98.5", csv[1][4 + 18]);
                Assert.Equal("99", csv[1][259]);

                // Areas: the maxima of the 8x8 blocks, cells 7 + 7 * 32 and 1023 for the first and last.
                csv = WriteCsv(sensor, true, false);
                Assert.Equal(new[] { "Sensor", "Area1" }, new[] { csv[0][3], csv[0][4] });
                Assert.Equal("Area16", csv[0][19]);
                Assert.Equal(20, csv[1].Length);
                // Values grow with the index, so each block's maximum is its bottom-right cell,
                // and the area output keeps 16 columns even though fast is passed.
                Assert.Equal(new[] { "23.1", "102.3" }, new[] { csv[1][4], csv[1][19] });
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = culture;
            }
        }

        private static string[] Head(string[] fields, int n)
        {
            var head = new string[n];
            Array.Copy(fields, head, n);
            return head;
        }

        /// <summary>Logs one row in a new folder and reads the file back, split into fields.</summary>
        private static string[][] WriteCsv(SensorVariable sensor, bool fast, bool all)
        {
            // A fresh folder per call keeps one run from meeting a file left by another.
            string folder = Path.Combine(Path.GetTempPath(), "csv-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            var csv = new CsvFile();
            string name = csv.FileOpen(folder, fast, all);
            csv.FileSave(new DateTime(2024, 1, 2, 3, 4, 5), sensor, all);
            csv.FileClose();
            // The program joins folder and name with a backslash; find the file where it landed.
            string path = File.Exists(Path.Combine(folder, name)) ? Path.Combine(folder, name) : folder + @"\" + name;
            string[] lines = File.ReadAllLines(path);
            // The file is deleted first because Directory.Delete fails on a folder that is not
            // empty.
            File.Delete(path);
            Directory.Delete(folder);
            Assert.Equal(2, lines.Length);
            return new[] { lines[0].Split(new[] { ", " }, StringSplitOptions.None), lines[1].Split(new[] { ", " }, StringSplitOptions.None) };
        }

        [Fact]
        public void RotateListKeepsOneSettingPerControllerAndSensor()
        {
            var list = new RotateList();
            // Get returns the same object for a repeated pair and a new one for each new pair, so
            // three distinct pairs give a Count of 3.
            var r12 = list.Get(1, 2);
            Assert.Same(r12, list.Get(1, 2));
            Assert.NotSame(r12, list.Get(1, 3));
            Assert.NotSame(r12, list.Get(3, 2));
            Assert.Equal(3, list.Count);
        }

        [Fact]
        public void GetNameMatchesControllerAndSensorFirstEntryWins()
        {
            var c1 = new ControllerVariable { Channel = 1 };
            var c2 = new ControllerVariable { Channel = 2 };
            var names = new SensorNameList(new List<SensorVariable>
            {
                new SensorVariable { Controller = c1, Channel = 2, Name = "A" },
                new SensorVariable { Controller = c2, Channel = 1, Name = "B" },
                new SensorVariable { Controller = c1, Channel = 2, Name = "C" },
            });
            // Lookup is by controller channel, then sensor channel; of the two (1, 2) entries the
            // first, A, wins, and (1, 1) gives null.
            Assert.Equal("A", names.GetName(1, 2));
            Assert.Equal("B", names.GetName(2, 1));
            Assert.Null(names.GetName(1, 1));
        }

        [Fact]
        public void CreateListNumbersChannelsAndDefaultsToAddressOne()
        {
            var host = new ControllerHost(null);
            host.CreateList(new List<int> { 5, 9 });
            // The second call replaces the first list and numbers the channels from 1 in address
            // order.
            host.CreateList(new List<int> { 7, 3 });
            Assert.Equal(new[] { "1:7", "2:3" }, host.VariableList.ConvertAll(v => v.Channel + ":" + v.Address));
            // null yields one controller, channel 1 at address 1.
            host.CreateList(null);
            Assert.Equal(new[] { "1:1" }, host.VariableList.ConvertAll(v => v.Channel + ":" + v.Address));
        }

        [Fact]
        public async Task ASyncWaitTimesOutUnlessRisen()
        {
            var wait = new ASyncWait();
            Assert.False(wait.Rise());
            wait.Create();
            // Without a Rise, the wait throws TimeoutException after 50 ms.
            await Assert.ThrowsAsync<TimeoutException>(() => wait.Wait(50));

            wait.Create();
            Task waiting = wait.Wait(5000);
            Assert.True(wait.Rise());
            // The risen wait must finish within the 1000 ms delay, long before its 5000 ms
            // timeout; a second Rise afterwards returns false.
            Assert.Same(waiting, await Task.WhenAny(waiting, Task.Delay(1000)));
            await waiting;
            Assert.False(wait.Rise());
        }
    }
}
