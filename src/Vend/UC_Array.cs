using System.Windows.Forms;

namespace DrareTix.Vend
{
    /// <summary>
    /// Array ページ。FormVend hands it the sender; the page shows nothing yet.
    /// </summary>
    public class UC_Array : UserControl
    {
        public SendCommand_modbus SendCommand { private get; set; }
    }
}
