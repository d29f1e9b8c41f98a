/*
 * Reduces a 32×32 grid of cell values, stored row by row, to a 4×4 grid of area maxima. Each area
 * is an 8×8 block of cells, and the result holds the areas in row order, so area (a, b) lands at
 * index a + b*4.
 */
using System;

namespace DrareTix
{
    class AreaSuport
    {
        private const int NOF_AREA_X = 4;
        private const int NOF_AREA_Y = 4;
        private const int CELL_OF_AREA_X = 8;
        private const int CELL_OF_AREA_Y = 8;
        private const int NOF_CELL_X = 32;
        private const int NOF_CELL_Y = 32;

        // セル位置→下位配列番号の変換
        private static int cell_index(int cx, int cy)
        {
            // Row-major index: cell (3, 2) maps to 3 + 2*32 = 67.
            return cx + (cy * NOF_CELL_X);
        }

        public static double[] Pickup( double[] temp )
        {
            int a, b;
            int x, y, end_x, end_y;
            int n;
            int cell;
            double max;
            double[] area_temp = new double[NOF_AREA_X * NOF_AREA_Y];

            // ---------- エリアのピックアップ----------
            n = 0;
            for (b = 0; b < NOF_AREA_Y; b++)
            {
                for (a = 0; a < NOF_AREA_X; a++)
                {
                    x = a * CELL_OF_AREA_X;
                    end_x = x + CELL_OF_AREA_X;
                    y = b * CELL_OF_AREA_Y;
                    end_y = y + CELL_OF_AREA_Y;

                    // セルの最大値を求める
                    max = Double.MinValue;
                    // y walks the 8 rows of this area. x has to be reset to the area's left edge
                    // on every row, because the inner loop leaves it at end_x.
                    for (; y < end_y; y++)
                    {
                        x = a * CELL_OF_AREA_X;
                        // cell starts at the first cell of the row and then advances by one per
                        // column, so it always matches (x, y) without recomputing the index.
                        cell = cell_index(x, y);
                        for (; x < end_x; x++)
                        {
                            if (temp[cell] > max)
                            {
                                max = temp[cell];
                            }
                            cell++;
                        }
                    }
                    // max starts at Double.MinValue, so any real cell value replaces it. The
                    // area's result is the largest of its 64 cells.
                    area_temp[n] = max;
                    n++;
                }
            }

            return area_temp;
        }
    }
}
