using System.Windows.Forms;

namespace DrareTix.Vend
{
    /// <summary>
    /// Sensor ページ。FormVend hands it the sender; the page shows nothing yet.
    /// </summary>
    public class UC_Sensor : UserControl
    {
        public SendCommand_modbus SendCommand { private get; set; }
    }
}
