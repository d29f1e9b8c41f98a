/*
 * Checks that UC_Thermography draws a 32-cell-wide temperature frame turned 90° (optionally
 * mirrored) at a size set by its magnitude, and maps a click on the drawn cell back to the source
 * cell. The view sits on a shown 800×800 form inside Ui.Run. It is rendered to a bitmap for pixel
 * checks, then clicked through its protected handler.
 */
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using static DrareTix.UC_Thermography;

namespace DrareTix.Tests
{
    [Collection("windows")]
    public class ThermographyJobTest
    {
        /// <summary>
        /// Stored as ARGB ints so they compare directly with GetPixel(...).ToArgb().
        /// </summary>
        private static readonly int Red = Color.FromArgb(255, 0, 0).ToArgb();
        private static readonly int Blue = Color.FromArgb(0, 0, 255).ToArgb();

        /// <summary>
        /// The hot cell (3, 1) of a frame turned 90° clockwise is drawn at (30, 3), mirrored
        /// after that at (1, 3); a click on the drawn cell selects (3, 1) again. The magnitude
        /// sets the side: 384 px at x1, 768 px at x2.
        /// </summary>
        [Theory]
        [InlineData(MAGNITUDE.m_1, false, 384, 30, 3)]
        [InlineData(MAGNITUDE.m_2, true, 768, 1, 3)]
        public void HotCellIsDrawnTurnedAndAClickOnItSelectsIt(MAGNITUDE magnitude, bool mirror, int side, int col, int row)
        {
            Ui.Run(() =>
            {
                using (var form = new Form { ClientSize = new Size(800, 800) })
                {
                    var view = new UC_Thermography { Magnitude = magnitude };
                    form.Controls.Add(view);
                    form.Show();
                    var sensor = new SensorVariable { Rotate = new ROTATE { Angle = ANGLE.deg_90, Mirror = mirror } };
                    // Row-major index with 32 cells per row, so this sets column 3, row 1.
                    sensor.Temperature[3 + 1 * 32] = 100;
                    view.Draw(sensor);
                    Assert.Equal(new Size(side, side), view.Size);

                    // Pixels per cell: 384 / 32 = 12 at x1, 768 / 32 = 24 at x2.
                    int cell = side / 32;
                    using (var bitmap = new Bitmap(side, side))
                    {
                        view.DrawToBitmap(bitmap, new Rectangle(0, 0, side, side));
                        // Samples the cell centre; at x1 the hot cell (30, 3) gives (30·12+6,
                        // 3·12+6) = (366, 42).
                        Assert.Equal(Red, bitmap.GetPixel(col * cell + cell / 2, row * cell + cell / 2).ToArgb());
                        // The unturned position must read blue, so the hot value cannot also have
                        // been drawn without rotation.
                        Assert.Equal(Blue, bitmap.GetPixel(3 * cell + cell / 2, 1 * cell + cell / 2).ToArgb());
                    }

                    Point? selected = null;
                    view.evSelectedPixel += (x, y) => selected = new Point(x, y);
                    var click = new MouseEventArgs(MouseButtons.Left, 1, col * cell + cell / 2, row * cell + cell / 2, 0);
                    // OnMouseClick is protected on Control, so reflection raises it with the
                    // synthetic left click.
                    typeof(Control).GetMethod("OnMouseClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(view, new object[] { click });
                    Assert.Equal(new Point(3, 1), selected);
                    form.Close();
                }
            });
        }
    }
}
