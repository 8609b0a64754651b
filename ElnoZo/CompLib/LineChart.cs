/*
 * Draws a line chart with a value axis that always includes zero, gridlines, and one point per
 * data item. drawChart first widens the value range to include 0 and rounds it out to a tick step
 * of 1, 2 or 5 times a power of ten. posY then maps values to Y inside the area, and each item
 * sits at the center of an equal-width column with its label below.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

namespace CompLib
{
    /// <summary>
    /// 折線グラフの１点
    /// </summary>
    public struct LineChartData
    {
        public string labelX;      // Ｘ軸の見出し
        public decimal num;        // 値
    }

    /// <summary>
    /// 折線グラフ（単位は Graphics の PageUnit に従う）
    /// </summary>
    public class LineChart
    {
        private List<LineChartData> data;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="chartData">表示データ（左から順に）</param>
        public LineChart(List<LineChartData> chartData)
        {
            data = chartData;
        }

        /// <summary>
        /// 折線グラフ描画
        /// </summary>
        /// <param name="x">グラフ領域の左上Ｘ</param>
        /// <param name="y">グラフ領域の左上Ｙ</param>
        /// <param name="width">グラフ領域の幅</param>
        /// <param name="height">グラフ領域の高さ</param>
        /// <param name="font">目盛と見出しのフォント</param>
        /// <param name="pen">軸の線</param>
        /// <param name="penGray">目盛線</param>
        /// <param name="penBlue">折線</param>
        /// <param name="g">描画先</param>
        public void drawChart(float x, float y, float width, float height, Font font, Pen pen, Pen penGray, Pen penBlue, Graphics g)
        {
            // 値の範囲（0を含む、全て0なら0～1）
            decimal max = 0, min = 0;
            foreach (LineChartData item in data)
            {
                max = Math.Max(max, item.num);
                min = Math.Min(min, item.num);
            }
            // With all-zero or empty data, posY would divide by max − min = 0, so the range
            // becomes 0–1 instead.
            if (max == min) max = 1;

            // 目盛間隔は 1,2,5×10^n で５本前後
            decimal step = 1;
            // The step runs 1, 2, 5, 10, 20, 50 …, doubling unless the leading digit is 2, in
            // which case it is multiplied by 2.5. Example: a range of 0–1230 stops at step 500,
            // where 1230/500 = 2.46 ≤ 5. The range then rounds out to 0–1500, with ticks 0, 500,
            // 1000, 1500.
            while ((max - min) / step > 5)
            {
                step *= (step.ToString()[0] == '2') ? 2.5m : 2;
            }
            max = Math.Ceiling(max / step) * step;
            min = Math.Floor(min / step) * step;

            float line = font.GetHeight(g);
            StringFormat right = new StringFormat(StringFormatFlags.NoWrap);
            right.Alignment = StringAlignment.Far;
            right.LineAlignment = StringAlignment.Center;
            // min and max are multiples of step and decimal addition is exact, so the last tick
            // lands on max and is included.
            for (decimal value = min; value <= max; value += step)
            {
                float valueY = posY(value, min, max, y, height);
                g.DrawLine(penGray, x, valueY, x + width, valueY);
                // Tick labels are right-aligned in a box ending half a line left of the axis,
                // vertically centered on the gridline.
                StrDraw.drawString(value.ToString("#,0"), font, Brushes.Black, new RectangleF(x - line * 8, valueY - line / 2, line * 7.5f, line), right, g);
            }
            g.DrawLine(pen, x, y, x, y + height);
            // min ≤ 0 ≤ max holds here, so the zero line falls inside the area.
            g.DrawLine(pen, x, posY(0, min, max, y, height), x + width, posY(0, min, max, y, height));

            // 各点の見出しと折線
            StringFormat center = new StringFormat(StringFormatFlags.NoWrap);
            center.Alignment = StringAlignment.Center;
            PointF[] points = new PointF[data.Count];
            for (int i = 0; i < data.Count; i++)
            {
                // Example: 4 items in width 400 put X at x+50, 150, 250 and 350. Each label gets a
                // column-wide box one third of a line below the area.
                points[i] = new PointF(x + width * (i + 0.5f) / data.Count, posY(data[i].num, min, max, y, height));
                StrDraw.drawString(data[i].labelX, font, Brushes.Black, new RectangleF(points[i].X - width / data.Count / 2, y + height + line / 3, width / data.Count, line), center, g);
            }
            // A single point has no segment to draw, so DrawLines is called only with two or more
            // points.
            if (points.Length >= 2)
            {
                g.DrawLines(penBlue, points);
            }
        }

        /// <summary>
        /// 値の描画位置Ｙ
        /// </summary>
        private static float posY(decimal value, decimal min, decimal max, float y, float height)
        {
            // Linear map that puts min on the bottom edge and max on the top. Example: y 10,
            // height 300, range 0–1500 and value 500 give 10+300−100 = 210.
            return y + height - (float)((value - min) / (max - min)) * height;
        }
    }
}
