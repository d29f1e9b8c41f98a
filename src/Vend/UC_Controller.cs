using System.Windows.Forms;

namespace DrareTix.Vend
{
    /// <summary>
    /// Controller ページ。FormVend hands it the sender; the page shows nothing yet.
    /// </summary>
    public class UC_Controller : UserControl
    {
        public SendCommand_modbus SendCommand { private get; set; }
    }
}
