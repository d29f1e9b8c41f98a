/*
 * Colour bar that paints one vertical line per pixel column, with colours from
 * UC_Thermography.TemperatureColor over the range 0 to width minus 1.
 */
using System.Drawing;
using System.Windows.Forms;

namespace DrareTix.User
{
    /// <summary>
    /// 温度カラースケール（左端＝下限、右端＝上限）。色は UC_Thermography と同じ関数で決める。
    /// </summary>
    public class UC_ThermoScale : UserControl
    {
        public UC_ThermoScale()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.DoubleBuffered = true;
            this.SetStyle(ControlStyles.ResizeRedraw, true);
            this.Name = "UC_ThermoScale";
            this.Paint += new PaintEventHandler(this.UC_ThermoScale_Paint);
            this.ResumeLayout(false);
        }

        private void UC_ThermoScale_Paint(object sender, PaintEventArgs e)
        {
            int width = ClientSize.Width;
            for (int x = 0; x < width; x++)
            {
                // With a width of 200, x runs from 0 to 199, and x = 199 meets the upper bound.
                using (Pen pen = new Pen(UC_Thermography.TemperatureColor(x, 0, width - 1)))
                {
                    e.Graphics.DrawLine(pen, x, 0, x, ClientSize.Height);
                }
            }
        }
    }
}
