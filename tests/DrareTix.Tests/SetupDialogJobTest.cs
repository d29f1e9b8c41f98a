using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Linq;
using System.Windows.Forms;
using DrareTix.User;
using Xunit;

namespace DrareTix.Tests
{
    [Collection("windows")]
    public class SetupDialogJobTest
    {
        /// <summary>Types the text in a grid cell and leaves the cell, as the user does.</summary>
        internal static void Type(DataGridView grid, int row, int column, string text)
        {
            grid.CurrentCell = grid.Rows[row].Cells[column];
            grid.BeginEdit(true);
            grid.EditingControl.Text = text;
            grid.EndEdit();
        }

        /// <summary>
        /// The user adds the address typed in the new row and types the interval. A valid entry
        /// closes the dialog with OK and the lists; a wrong one shows a message box naming what
        /// is wrong and leaves the dialog open (Cancel closes it then).
        /// </summary>
        [Theory]
        [InlineData("2", "500", null)]
        [InlineData("248", "500", "アドレス")]
        [InlineData("0", "500", "アドレス")]
        [InlineData("x", "500", "アドレス")]
        [InlineData("2", "0", "スキャン間隔")]
        public void ScanSetupTakesOnlyValidAddressesAndInterval(string address, string interval, string refusal)
        {
            Ui.Run(() =>
            {
                var dialog = new FormScanSetup(new List<ControllerVariable> { new ControllerVariable { Address = 1 } }, 1000);
                var boxes = new MessageBoxes();
                bool openAfterOk = false;
                Ui.WhenOpen(f => f == dialog, f =>
                {
                    var grid = Ui.Get<DataGridView>(dialog, "dataGridView_Address");
                    Type(grid, grid.NewRowIndex, 0, address);
                    Ui.Get<TextBox>(dialog, "textBox_Interval").Text = interval;
                    Ui.Click(Ui.Get<Button>(dialog, "button_OK"));
                    openAfterOk = dialog.Visible && dialog.DialogResult != DialogResult.OK;
                    if (openAfterOk) { Ui.Click(Ui.Get<Button>(dialog, "button_Cancel")); }
                });
                DialogResult result = dialog.ShowDialog();
                boxes.Dispose();

                if (refusal == null)
                {
                    Assert.Equal(DialogResult.OK, result);
                    Assert.Empty(boxes.Texts);
                    Assert.Equal(new List<int> { 1, 2 }, dialog.AddressList);
                    Assert.Equal(500, dialog.Interval);
                }
                else
                {
                    Assert.True(openAfterOk);
                    Assert.Equal(DialogResult.Cancel, result);
                    Assert.Contains(refusal, Assert.Single(boxes.Texts));
                }
            });
        }

        /// <summary>Cancel leaves the configuration; OK takes the chosen rate and keeps the rest.</summary>
        [Fact]
        public void CommSetupOkTakesTheChosenRateAndCancelLeavesIt()
        {
            var config = new CommPort.COMM_PORT_CONFIGURATION { BaudRate = 19200, Parity = Parity.Even, DataBits = 7, StopBits = StopBits.Two };
            Ui.Run(() =>
            {
                foreach (string button in new[] { "button_Cancel", "button_OK" })
                {
                    var dialog = new FormCommSetup(config, 1);
                    Ui.WhenOpen(f => f == dialog, f =>
                    {
                        Ui.Get<ComboBox>(dialog, "comboBox_BaudRate").SelectedItem = 9600;
                        Ui.Click(Ui.Get<Button>(dialog, button));
                    });
                    DialogResult result = dialog.ShowDialog();
                    Assert.Equal(button == "button_OK" ? DialogResult.OK : DialogResult.Cancel, result);
                    Assert.Equal(button == "button_OK" ? 9600 : 19200, config.BaudRate);
                }
            });
            Assert.Equal(Parity.Even, config.Parity);
            Assert.Equal(7, config.DataBits);
            Assert.Equal(StopBits.Two, config.StopBits);
        }
    }
}
