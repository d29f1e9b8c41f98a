/*
 * Drives the user window's save buttons against a temporary folder and checks the files they leave
 * behind. The settings are written before the form is built. The test then waits for the browsing
 * control's textBox_ContCh to fill and clicks 連続 twice, with a 単発 in between. Lines reads the
 * files while the program may still hold them open. The folder is deleted in finally whether or
 * not an assertion failed.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DrareTix.User;
using Xunit;

namespace DrareTix.Tests
{
    /// <summary>
    /// xUnit never runs tests of the windows collection in parallel with each other.
    /// </summary>
    [Collection("windows")]
    public class CsvSaveJobTest
    {
        /// <summary>
        /// 連続 into a missing folder shows the error and leaves saving off, so once the folder is
        /// there the next 連続 starts it; a 単発 meanwhile writes a file of its own while the
        /// continuous file goes on growing; 連続 again stops it.
        /// </summary>
        [Fact]
        public void ContinuousSaveStartsOnlyWithAnOpenFileAndKeepsItAcrossAOneShot()
        {
            // The name is unique per run and the folder is not created here, so the first click
            // meets a missing folder.
            string folder = Path.Combine(Path.GetTempPath(), "dtx-csv-" + Guid.NewGuid().ToString("N").Substring(0, 8));
            using (var standIn = new StandIn())
            {
                Properties.Settings.Default.PortName = standIn.Port;
                Properties.Settings.Default.ContAddress = new List<int> { 1 };
                Properties.Settings.Default.ViewInterval = 100;
                Properties.Settings.Default.CsvFileFolder = folder;
                try
                {
                    Ui.Window(() => new FormUser(), form =>
                    {
                        var continuous = Ui.Get<Button>(form, "button_DataSave");
                        var state = Ui.Get<TextBox>(form, "textBox_SaveState");
                        var console = Ui.Get<TextBox>(form, "textBox_Console");
                        Assert.True(Ui.Until(() => Ui.Get<TextBox>(Ui.Get<UC_Browsing>(form, "uC_Browsing"), "textBox_ContCh").Text != ""));

                        string before = console.Text;
                        Ui.Click(continuous);
                        // The changed console text is the only sign of the error, and the empty
                        // state box shows that saving stayed off.
                        Assert.NotEqual(before, console.Text);
                        Assert.Equal("", state.Text);

                        Directory.CreateDirectory(folder);
                        Ui.Click(continuous);
                        Assert.Equal("保存中", state.Text);
                        string file = Path.Combine(folder, Ui.Get<TextBox>(form, "textBox_Name").Text);
                        // The one-shot file is named by the next second.
                        Ui.Until(() => false, 1100);
                        Ui.Click(Ui.Get<Button>(form, "button_SaveOneShot"));
                        int rows = Lines(file);
                        // The continuous file must gain at least one newline within 5000 ms after
                        // the one-shot, which shows it is still being written.
                        Assert.True(Ui.Until(() => Lines(file) > rows, 5000));
                        Ui.Click(continuous);
                        Assert.Equal("", state.Text);
                        // Single fails unless exactly one other file exists: the one-shot file,
                        // which must hold two newline characters.
                        Assert.Equal(2, Lines(Directory.GetFiles(folder).Single(f => f != file)));
                    });
                }
                finally
                {
                    if (Directory.Exists(folder)) { Directory.Delete(folder, true); }
                }
            }
        }

        private static int Lines(string path)
        {
            // FileShare.ReadWrite lets the file be read while the program still has it open for
            // writing. Only '\n' characters are counted, so a last line without one is not
            // included.
            using (var reader = new StreamReader(new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite)))
            {
                return reader.ReadToEnd().Count(c => c == '\n');
            }
        }
    }
}
