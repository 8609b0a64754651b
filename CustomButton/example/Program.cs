/*
 * Builds a 200×120 window holding one CustomButton whose three state images are plain color fills
 * made at run time, then runs the message loop until the window closes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace CustomButtonExample
{
    /// <summary>
    /// CustomButton の使用例：１つのウィンドウに１つのボタン
    /// </summary>
    static class Program
    {
        /// <summary>
        /// STAThread gives the UI thread the single-threaded apartment that Windows Forms expects.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Form form = new Form();
            form.Text = "CustomButton";
            form.ClientSize = new Size(200, 120);

            CustomButton.CustomButton button = new CustomButton.CustomButton();
            button.Location = new Point(50, 35);
            button.Size = new Size(100, 50);
            // The images are sized from button.Size, so they have to be created after Size is set
            // to come out 100×50.
            button.image_Nomal = makeImage(Color.SteelBlue, button.Size);
            button.image_MouseOver = makeImage(Color.Orange, button.Size);
            button.image_Push = makeImage(Color.Firebrick, button.Size);
            form.Controls.Add(button);

            Application.Run(form);
        }

        /// <summary>
        /// 単色のボタン画像を作る
        /// </summary>
        static Bitmap makeImage(Color color, Size size)
        {
            // The Graphics is disposed before the bitmap is returned, and the caller then owns the
            // Bitmap.
            Bitmap image = new Bitmap(size.Width, size.Height);
            using (Graphics g = Graphics.FromImage(image))
            {
                g.Clear(color);
            }
            return image;
        }
    }
}
