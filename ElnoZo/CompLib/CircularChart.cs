/*
 * Draws a pseudo-3D pie chart and its legend from a list of labeled amounts. The constructor sums
 * the absolute amounts into total once. Both drawing methods take each item's share as
 * abs(amount)/total, so a negative amount gets a slice by its size, and a zero total makes
 * drawChart draw nothing. Slices run clockwise from 12 o'clock. color(index) gives each item the
 * same color in pie and legend, so the two stay matched when drawn from one instance.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace CompLib
{
    /// <summary>
    /// 円グラフの１項目
    /// </summary>
    public struct CircularChartData
    {
        public string label;        // 項目名
        public decimal num;         // 金額
    }

    /// <summary>
    /// 立体円グラフ（単位は Graphics の PageUnit に従う）
    /// </summary>
    public class CircularChart
    {
        /// <summary>
        /// Holds the caller's list itself. total is computed once in the constructor, so the list
        /// is expected to stay unchanged afterwards.
        /// </summary>
        private List<CircularChartData> data;
        private string unit;
        private decimal total = 0;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="chartData">表示データ（この順に12時から時計回り）</param>
        /// <param name="unitName">金額の単位</param>
        public CircularChart(List<CircularChartData> chartData, string unitName)
        {
            data = chartData;
            unit = unitName;
            foreach (CircularChartData item in data)
            {
                total += Math.Abs(item.num);
            }
        }

        /// <summary>
        /// 項目ごとの塗り色（色相をずらして作る）
        /// </summary>
        private static Color color(int index)
        {
            // Steps the hue by 137.5° per item, so consecutive items land far apart on the hue
            // wheel. It then maps the hue to six sectors with channels between 90 and 230.
            // Example: index 1 gives hue 2.29, sector 2, up 130 and down 190, so RGB (90, 230,
            // 130). Index 0 gives (230, 90, 90).
            double hue = (index * 137.5) % 360 / 60;
            int sector = (int)hue;
            int up = (int)(90 + 140 * (hue - sector));
            int down = 230 - (up - 90);
            int[][] rgb = {
                new int[] { 230, up, 90 }, new int[] { down, 230, 90 }, new int[] { 90, 230, up },
                new int[] { 90, down, 230 }, new int[] { up, 90, 230 }, new int[] { 230, 90, down } };
            return Color.FromArgb(rgb[sector][0], rgb[sector][1], rgb[sector][2]);
        }

        /// <summary>
        /// 項目の角度
        /// </summary>
        private float sweep(int index)
        {
            // Example: amounts 300 and −100 give total 400, so sweeps of 270° and 90°.
            return (float)(Math.Abs(data[index].num) / total * 360);
        }

        /// <summary>
        /// 円グラフ描画
        /// </summary>
        /// <param name="x">左上Ｘ</param>
        /// <param name="y">左上Ｙ</param>
        /// <param name="width">楕円の幅</param>
        /// <param name="height">楕円の高さ</param>
        /// <param name="depth">側面の厚み</param>
        /// <param name="pen">輪郭線</param>
        /// <param name="g">描画先</param>
        public void drawChart(float x, float y, float width, float height, float depth, Pen pen, Graphics g)
        {
            // Returning here keeps sweep from dividing by zero when the list is empty or every
            // amount is 0.
            if (total == 0) return;
            // GDI+ angles run clockwise from 3 o'clock, so −90 starts the first slice at 12
            // o'clock.
            float start = -90;

            for (int i = 0; i < data.Count; i++)
            {
                // 側面は手前（0～180度）の部分だけ見える
                float sideStart = Math.Max(start, 0);
                // Example: a slice from −90° spanning 270° clips to 0–180°, the whole front. The
                // next slice, from 180°, clips to an empty range and is skipped.
                float sideEnd = Math.Min(start + sweep(i), 180);
                if (sideEnd > sideStart)
                {
                    // The side brush takes each channel of this color times 2/3, darkening it;
                    // (230, 90, 90) becomes (153, 60, 60).
                    Color fill = color(i);
                    using (GraphicsPath side = new GraphicsPath())
                    using (SolidBrush brush = new SolidBrush(Color.FromArgb(fill.R * 2 / 3, fill.G * 2 / 3, fill.B * 2 / 3)))
                    {
                        // The outline runs forward along the lower ellipse (shifted down by
                        // depth), then back along the top ellipse, so closing the figure joins the
                        // ends into the visible side band.
                        side.AddArc(x, y + depth, width, height, sideStart, sideEnd - sideStart);
                        side.AddArc(x, y, width, height, sideEnd, sideStart - sideEnd);
                        side.CloseFigure();
                        g.FillPath(brush, side);
                        g.DrawPath(pen, side);
                    }
                }
                start += sweep(i);
            }
            // Tops are drawn in a second pass so every pie face covers the side edges drawn before
            // it.
            start = -90;
            for (int i = 0; i < data.Count; i++)
            {
                using (SolidBrush brush = new SolidBrush(color(i)))
                {
                    g.FillPie(brush, x, y, width, height, start, sweep(i));
                }
                // The outline is drawn after the fill so boundary lines stay on top.
                g.DrawPie(pen, x, y, width, height, start, sweep(i));
                start += sweep(i);
            }
        }

        /// <summary>
        /// 凡例描画（１項目１行、行の高さは font.GetHeight(g)）
        /// </summary>
        /// <param name="x">左上Ｘ</param>
        /// <param name="y">左上Ｙ</param>
        /// <param name="font">文字のフォント</param>
        /// <param name="pen">色見本の輪郭線</param>
        /// <param name="g">描画先</param>
        public void drawExNote(float x, float y, Font font, Pen pen, Graphics g)
        {
            // Every row and column is measured in multiples of the font's line height, so the
            // legend scales with the font and page unit.
            float line = font.GetHeight(g);
            StringFormat left = new StringFormat(StringFormatFlags.NoWrap);
            StringFormat right = new StringFormat(StringFormatFlags.NoWrap);
            right.Alignment = StringAlignment.Far;

            for (int i = 0; i < data.Count; i++)
            {
                float top = y + line * i;
                using (SolidBrush brush = new SolidBrush(color(i)))
                {
                    // The swatch is a 0.7-line square inset 0.15 line from the row top, which
                    // centers it vertically in the row.
                    g.FillRectangle(brush, x, top + line * 0.15f, line * 0.7f, line * 0.7f);
                }
                g.DrawRectangle(pen, x, top + line * 0.15f, line * 0.7f, line * 0.7f);
                // The label starts one line right of x in a 7-line box. The amount is
                // right-aligned to x+13 lines and the percentage to x+17 lines, both boxes
                // starting at x.
                StrDraw.drawString(data[i].label, font, Brushes.Black, new RectangleF(x + line, top, line * 7, line), left, g);
                // The amount keeps its sign here, while the percentage below uses the absolute
                // value, matching the slice size.
                StrDraw.drawString(data[i].num.ToString("#,0") + unit, font, Brushes.Black, new RectangleF(x, top, line * 13, line), right, g);
                StrDraw.drawString((Math.Abs(data[i].num) / total * 100).ToString("0.0") + "%", font, Brushes.Black, new RectangleF(x, top, line * 17, line), right, g);
            }
            left.Dispose();
            right.Dispose();
        }
    }
}
