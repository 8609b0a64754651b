/*
 * Draws text with DrawString when the page unit is pixels. For any other page unit it fills the
 * glyph outlines as a path built in the current page unit.
 */
using System.Drawing;
using System.Drawing.Drawing2D;

namespace CompLib
{
    /// <summary>
    /// 文字列描画
    /// </summary>
    public static class StrDraw
    {
        /// <summary>
        /// 文字列を描く。ピクセル以外のページ単位（印刷のミリメートルなど）では輪郭で描く
        /// （Mono の DrawString はピクセル以外のページ単位で文字の位置がずれるため）
        /// </summary>
        /// <param name="str">文字列</param>
        /// <param name="font">フォント</param>
        /// <param name="brush">塗り</param>
        /// <param name="layout">配置する枠</param>
        /// <param name="format">書式（揃え位置など）</param>
        /// <param name="g">描画先</param>
        public static void drawString(string str, Font font, Brush brush, RectangleF layout, StringFormat format, Graphics g)
        {
            if (g.PageUnit == GraphicsUnit.Pixel)
            {
                g.DrawString(str, font, brush, layout, format);
                return;
            }
            // GetHeight gives the line spacing in page units. Scaling it by em height over line
            // spacing (both in design units) converts it to the em size in page units.
            float emSize = font.GetHeight(g) * font.FontFamily.GetEmHeight(font.Style) / font.FontFamily.GetLineSpacing(font.Style);
            // 小さな文字の輪郭は太って崩れるため、大きく作ってから縮める
            float scale = 100 / emSize;
            GraphicsPath path = new GraphicsPath();
            path.AddString(str, font.FontFamily, (int)font.Style, emSize * scale, new RectangleF(layout.X * scale, layout.Y * scale, layout.Width * scale, layout.Height * scale), format);
            Matrix shrink = new Matrix();
            shrink.Scale(1 / scale, 1 / scale);
            path.Transform(shrink);
            // The caller's smoothing mode is saved and restored, so antialiasing the text leaves
            // later drawing unchanged.
            SmoothingMode smoothingMode = g.SmoothingMode;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            g.FillPath(brush, path);
            g.SmoothingMode = smoothingMode;
        }
    }
}
