using System.Drawing;
using System.Windows.Forms;
using Xunit;

namespace Tests
{
    public class CustomButtonTests
    {
        class TestButton : CustomButton.CustomButton
        {
            public void enter() { OnMouseEnter(System.EventArgs.Empty); }
            public void leave() { OnMouseLeave(System.EventArgs.Empty); }
            public void down() { OnMouseDown(new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0)); }
            public void up() { OnMouseUp(new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0)); }
        }

        static Bitmap plain(Color color)
        {
            Bitmap image = new Bitmap(40, 20);
            using (Graphics g = Graphics.FromImage(image)) g.Clear(color);
            return image;
        }

        static Color drawn(Control button, int x, int y)
        {
            Bitmap bitmap = new Bitmap(button.Width, button.Height);
            button.DrawToBitmap(bitmap, new Rectangle(0, 0, button.Width, button.Height));
            return bitmap.GetPixel(x, y);
        }

        [Fact]
        public void DrawsTheImageOfEachMouseState()
        {
            using (Form form = new Form())
            {
                TestButton button = new TestButton();
                button.Size = new Size(40, 20);
                form.Controls.Add(button);
                button.image_Nomal = plain(Color.Blue);
                button.image_MouseOver = plain(Color.Lime);
                button.image_Push = plain(Color.Red);
                form.Location = new Point(0, 0);
                form.Show();

                Assert.Equal(Color.Blue.ToArgb(), drawn(button, 10, 10).ToArgb());
                button.enter();
                Assert.Equal(Color.Lime.ToArgb(), drawn(button, 10, 10).ToArgb());
                button.down();
                Assert.Equal(Color.Red.ToArgb(), drawn(button, 10, 10).ToArgb());

                // 離した位置がボタンの上ならマウスオーバー、外なら通常に戻る
                Cursor.Position = button.PointToScreen(new Point(10, 10));
                button.up();
                Assert.Equal(Color.Lime.ToArgb(), drawn(button, 10, 10).ToArgb());
                button.down();
                Cursor.Position = button.PointToScreen(new Point(200, 200));
                button.up();
                Assert.Equal(Color.Blue.ToArgb(), drawn(button, 10, 10).ToArgb());

                button.image_Nomal = plain(Color.Yellow);
                Assert.Equal(Color.Yellow.ToArgb(), drawn(button, 10, 10).ToArgb());
            }
        }

        [Fact]
        public void DrawsAGreyOutlineWithoutANormalImage()
        {
            using (Form form = new Form())
            {
                TestButton button = new TestButton();
                button.Size = new Size(40, 20);
                form.Controls.Add(button);
                form.Show();

                Assert.Equal(SystemColors.GrayText.ToArgb(), drawn(button, 0, 10).ToArgb());
                Assert.Equal(SystemColors.Control.ToArgb(), drawn(button, 10, 10).ToArgb());
            }
        }
    }
}
