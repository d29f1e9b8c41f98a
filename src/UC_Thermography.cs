/*
 * Draws a 32x32 temperature frame as colored cells scaled to the largest square in the client
 * area, optionally rotated and mirrored per sensor, and reports clicked cells. Draw copies the
 * frame and the sensor's ROTATE, and Invalidate then triggers Paint, which colors each source cell
 * with TemperatureColor and places it through Turn. MouseClick maps a click back through Unturn.
 * The selected cell is kept in source-frame coordinates, so it stays on the same sensor cell under
 * any rotation, and evSelectedPixel also receives source coordinates.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DrareTix
{
    /// <summary>
    /// 熱画像（32x32）の表示。Draw で受けたフレームを回転・ミラーして、クライアント領域に拡大して描く。
    /// </summary>
    public partial class UC_Thermography : UserControl
    {
        [Serializable()]
        public class ROTATE { public ANGLE Angle = ANGLE.deg_0; public bool Mirror = false; }
        /// <summary>
        /// Each value's number is its count of clockwise quarter turns, which Turn and Unturn use
        /// directly.
        /// </summary>
        public enum ANGLE { deg_0, deg_90, deg_180, deg_270 }
        public enum MAGNITUDE { m_1, m_1p5, m_2 }
        public delegate void dgtSelectedPixel(int x, int y);
        public event dgtSelectedPixel evSelectedPixel;

        private const int PIXEL_WIDTH = 32;
        /// <summary>これ以下の温度は無効セル</summary>
        private const double INVALID_TEMP = -99;
        private const int SIZE_X1 = 384;

        private MAGNITUDE m_magnitude = MAGNITUDE.m_1;
        private double m_temp_min = 0;
        private double m_temp_max = 100;
        private bool m_vend = false;
        private double[] m_temperature = null;
        private ROTATE m_rotate = null;
        /// <summary>
        /// -1 means no cell is selected; only a click sets these.
        /// </summary>
        private int m_sel_x = -1;
        private int m_sel_y = -1;

        public IF_StatusConsole StatusConsole { private get; set; }

        public UC_Thermography()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.DoubleBuffered = true;
            this.SetStyle(ControlStyles.ResizeRedraw, true);
            this.Name = "UC_Thermography";
            this.Paint += new PaintEventHandler(this.UC_Thermography_Paint);
            this.MouseClick += new MouseEventHandler(this.UC_Thermography_MouseClick);
            this.ResumeLayout(false);
        }

        /// <summary>表示倍率。x1 = 384px 角、x1.5 = 576px、x2 = 768px。</summary>
        public MAGNITUDE Magnitude
        {
            get { return m_magnitude; }
            set
            {
                m_magnitude = value;
                int side = value == MAGNITUDE.m_2 ? SIZE_X1 * 2 : value == MAGNITUDE.m_1p5 ? SIZE_X1 * 3 / 2 : SIZE_X1;
                // TableLayoutPanel の列が追従するよう最小サイズも合わせる
                this.MinimumSize = new Size(side, side);
                this.Size = new Size(side, side);
            }
        }

        public double TemperatureMin { get { return m_temp_min; } set { m_temp_min = value; Invalidate(); } }
        public double TemperatureMax { get { return m_temp_max; } set { m_temp_max = value; Invalidate(); } }

        /// <summary>true: ベンダーモード（フレーム毎の最低～最高温度で色付け）</summary>
        public void SetMode(bool vend)
        {
            m_vend = vend;
            Invalidate();
        }

        public void Draw(SensorVariable sensor)
        {
            // The array is copied so that later writes to sensor.Temperature do not change the
            // frame being painted.
            m_temperature = (double[])sensor.Temperature.Clone();
            m_rotate = sensor.Rotate;
            Invalidate();
        }

        /// <summary>ベンダーモニタのフレーム（高速モードでも 32x32 に展開済み）</summary>
        public void Draw(double[] temperature, bool fast)
        {
            m_temperature = (double[])temperature.Clone();
            // No rotation or mirroring is applied to these frames.
            m_rotate = null;
            Invalidate();
        }

        /// <summary>
        /// 温度→色（青→水色→緑→黄→赤）。無効セルは灰色。UC_ThermoScale も使う。
        /// </summary>
        internal static Color TemperatureColor(double t, double min, double max)
        {
            if (t <= INVALID_TEMP) return Color.Gray;
            // Normalizes t to 0..1 within min..max. When max is not above min, every valid cell
            // maps to 0, the blue end.
            double r = max > min ? (t - min) / (max - min) : 0;
            r = Math.Max(0, Math.Min(1, r));
            // v runs from 0 to 1020 over four bands of 255. With min 0 and max 100, t = 50 gives v
            // = 510, pure green, and t = 75 gives 765, yellow.
            int v = (int)(r * 4 * 255);
            if (v < 255) return Color.FromArgb(0, v, 255);            // 青→水色
            if (v < 510) return Color.FromArgb(0, 255, 510 - v);      // 水色→緑
            if (v < 765) return Color.FromArgb(v - 510, 255, 0);      // 緑→黄
            return Color.FromArgb(255, Math.Max(0, 1020 - v), 0);     // 黄→赤
        }

        /// <summary>時計回りに 90°×steps 回転</summary>
        private static Point Rotate90(Point p, int steps)
        {
            for (int i = 0; i < steps % 4; i++)
            {
                // One clockwise step maps (x, y) to (31 - y, x), so the top-left cell (0, 0) moves
                // to the top-right (31, 0).
                p = new Point(PIXEL_WIDTH - 1 - p.Y, p.X);
            }
            return p;
        }

        /// <summary>元フレームのセル→表示セル（回転の後に左右反転）</summary>
        private Point Turn(int x, int y)
        {
            if (m_rotate == null) return new Point(x, y);
            Point p = Rotate90(new Point(x, y), (int)m_rotate.Angle);
            if (m_rotate.Mirror) p.X = PIXEL_WIDTH - 1 - p.X;
            return p;
        }

        /// <summary>表示セル→元フレームのセル</summary>
        private Point Unturn(int x, int y)
        {
            if (m_rotate == null) return new Point(x, y);
            if (m_rotate.Mirror) x = PIXEL_WIDTH - 1 - x;
            // Undoes Turn in reverse order: mirror first, then 4 - Angle quarter turns, which for
            // deg_0 is four and so none.
            return Rotate90(new Point(x, y), 4 - (int)m_rotate.Angle);
        }

        /// <summary>表示セル i の左（上）端。画像はクライアント領域の短辺の正方形に拡大する。</summary>
        private int Edge(int i)
        {
            // Multiplying before dividing spreads the rounding over the cells. With a 400-pixel
            // side, edges fall at 0, 12, 25 and 37, and neighbouring cells share an edge, so no
            // gaps appear.
            return i * Math.Min(ClientSize.Width, ClientSize.Height) / PIXEL_WIDTH;
        }

        private Rectangle CellRect(Point p)
        {
            return Rectangle.FromLTRB(Edge(p.X), Edge(p.Y), Edge(p.X + 1), Edge(p.Y + 1));
        }

        private void UC_Thermography_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                if (m_temperature == null) return;

                double min = m_temp_min;
                double max = m_temp_max;
                if (m_vend)
                {
                    // フレーム内の有効セルの最低～最高
                    min = double.MaxValue;
                    max = double.MinValue;
                    // With no valid cell, min stays above max and TemperatureColor falls back to
                    // 0, though every cell is then grey anyway. A single valid value makes min
                    // equal max.
                    foreach (double t in m_temperature)
                    {
                        if (t <= INVALID_TEMP) continue;
                        min = Math.Min(min, t);
                        max = Math.Max(max, t);
                    }
                }

                using (SolidBrush brush = new SolidBrush(Color.Gray))
                {
                    for (int y = 0; y < PIXEL_WIDTH; y++)
                    {
                        for (int x = 0; x < PIXEL_WIDTH; x++)
                        {
                            Point p = Turn(x, y);
                            // Colors come from the source index x + y × 32 and are drawn at the
                            // turned position.
                            brush.Color = TemperatureColor(m_temperature[x + y * PIXEL_WIDTH], min, max);
                            e.Graphics.FillRectangle(brush, CellRect(p));
                        }
                    }
                }

                if (m_sel_x >= 0)
                {
                    Rectangle r = CellRect(Turn(m_sel_x, m_sel_y));
                    // A black frame with a white frame one pixel inside keeps the selection
                    // visible on any cell color.
                    e.Graphics.DrawRectangle(Pens.Black, r.X, r.Y, r.Width - 1, r.Height - 1);
                    e.Graphics.DrawRectangle(Pens.White, r.X + 1, r.Y + 1, r.Width - 3, r.Height - 3);
                }
            }
            catch (Exception ex)
            {
                ShowMessage(ex.Message);
            }
        }

        private void UC_Thermography_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                int side = Math.Min(ClientSize.Width, ClientSize.Height);
                // Clicks are scaled by the same square side as Edge. A click in the strip beyond
                // the square on the longer side gives 32 or more and is ignored.
                int dx = e.X * PIXEL_WIDTH / side;
                int dy = e.Y * PIXEL_WIDTH / side;
                if (dx < 0 || dx >= PIXEL_WIDTH || dy < 0 || dy >= PIXEL_WIDTH) return;

                Point p = Unturn(dx, dy);
                m_sel_x = p.X;
                m_sel_y = p.Y;
                Invalidate();

                evSelectedPixel?.Invoke(p.X, p.Y);
            }
            catch (Exception ex)
            {
                ShowMessage(ex.Message);
            }
        }

        private void ShowMessage(string msg)
        {
            // コンソール未設定ならメッセージボックス
            if (StatusConsole == null) MessageBox.Show(msg);
            else StatusConsole.ShowMessage(msg, "\r\n");
        }
    }
}
