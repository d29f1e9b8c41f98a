using System.Collections.Generic;
using System.Windows.Forms;
using DrareTix.User;
using Xunit;

namespace DrareTix.Tests
{
    [Collection("windows")]
    public class NameJobTest
    {
        /// <summary>
        /// The data view shows one row per sensor of the scan with its values; after the scan is
        /// stopped, 名称編集 with an edited name and Cancel changes nothing, and with OK the name
        /// reaches the sensor, the data view and the saved name list.
        /// </summary>
        [Fact]
        public void DataViewShowsTheScanAndAnEditedNameIsTakenOnOkOnly()
        {
            using (var standIn = new StandIn())
            {
                Properties.Settings.Default.PortName = standIn.Port;
                Properties.Settings.Default.ContAddress = new List<int> { 1 };
                Properties.Settings.Default.ViewInterval = 100;
                Properties.Settings.Default.SensorNameList = new SensorNameList();
                Ui.Window(() => new FormUser(), form =>
                {
                    var textView = Ui.Get<UC_TextView>(form, "uC_TextView");
                    var rows = Ui.Get<DataGridView>(textView, "dataGridView_Data").Rows;
                    var scan = Ui.Get<SensorScan>(form, "m_sensorScan");

                    // Controller 1 has two sensors; their hot spots are 62.5 and 45.0 °C.
                    Assert.True(Ui.Until(() => rows.Count == 2 && rows[1].Cells[3].Value != null));
                    Assert.Equal(new object[] { 1, 1 }, new[] { rows[0].Cells[0].Value, rows[0].Cells[1].Value });
                    Assert.Equal(new object[] { 1, 2 }, new[] { rows[1].Cells[0].Value, rows[1].Cells[1].Value });
                    Assert.InRange((double)rows[0].Cells[3].Value, 62, 63);
                    Assert.InRange((double)rows[1].Cells[3].Value, 44.5, 45.5);

                    Ui.Click(Ui.Get<Button>(Ui.Get<UC_Browsing>(form, "uC_Browsing"), "button_StartStop"));
                    Assert.False(scan.Scanning);
                    // Stopping the scan frees device setup, the log and the name editor.
                    Assert.True(Ui.Get<Button>(form, "button_DeviceSetup").Enabled);
                    Assert.True(Ui.Get<Button>(form, "button_LogViewer").Enabled);
                    Assert.True(Ui.Get<Button>(textView, "button_EditName").Enabled);

                    foreach (string button in new[] { "button_Cancel", "button_OK" })
                    {
                        Ui.WhenOpen(f => f is FormEditName, dialog =>
                        {
                            var grid = Ui.Get<DataGridView>(dialog, "dataGridView_Name");
                            grid.CurrentCell = grid.Rows[0].Cells[2];
                            grid.BeginEdit(true);
                            grid.EditingControl.Text = "炉A";
                            Ui.Click(Ui.Get<Button>(dialog, button));
                        });
                        Ui.Click(Ui.Get<Button>(textView, "button_EditName"));
                        string expected = button == "button_OK" ? "炉A" : null;
                        Assert.Equal(expected, scan.VariableList[0].Name);
                        Assert.Equal(expected, rows[0].Cells[2].Value);
                        Assert.Equal(expected, Properties.Settings.Default.SensorNameList.GetName(1, 1));
                    }
                    Assert.True(string.IsNullOrEmpty(scan.VariableList[1].Name));
                });
            }
        }
    }
}
