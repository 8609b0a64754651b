using System.Collections.Generic;
using System.Drawing;
using System.IO;
using CompLib;
using Xunit;

namespace Tests
{
    public class CompLibTests
    {
        [Fact]
        public void IsMoneyTakesHalfWidthDigitsWithSignAndCommas()
        {
            foreach (string money in new[] { "0", "1234567", "-1234", "1,000", "-12,345,678" })
                Assert.True(StrCheck.isMoney(money), money);
            foreach (string notMoney in new[] { "", "-", "1.5", "１０", "12a", "1,00", ",100", "1,", "--1", null })
                Assert.False(StrCheck.isMoney(notMoney), notMoney);
        }

        [Fact]
        public void IsDateTakesOnlyRealEightDigitDates()
        {
            Assert.True(StrCheck.isDate("20240229"));
            Assert.True(StrCheck.isDate("20231231"));
            foreach (string notDate in new[] { "20230229", "20231301", "20230431", "2023011", "202301011", "２０２３0101", "2023-1-1" })
                Assert.False(StrCheck.isDate(notDate), notDate);
        }

        [Fact]
        public void ToCommaMoneyGroupsAmountsAndLeavesOtherText()
        {
            Assert.Equal("1,234,567", StrConv.toCommaMoney("1234567"));
            Assert.Equal("-1,234", StrConv.toCommaMoney("-1234"));
            Assert.Equal("1,234", StrConv.toCommaMoney("1,234"));
            Assert.Equal("999", StrConv.toCommaMoney("999"));
            Assert.Equal("", StrConv.toCommaMoney(""));
            Assert.Equal("-", StrConv.toCommaMoney("-"));
            Assert.Equal("abc", StrConv.toCommaMoney("abc"));
        }

        [Fact]
        public void EncryptionXorHidesTextAndComesBackThroughAFile()
        {
            string text = "テスト商店 2024年 𠮷野家";
            Assert.NotEqual(text, StrConv.encryptionXor(text));

            MemoryStream stream = new MemoryStream();
            new BinaryWriter(stream).Write(StrConv.encryptionXor(text));
            stream.Position = 0;
            Assert.Equal(text, StrConv.encryptionXor(new BinaryReader(stream).ReadString()));
        }

        static Bitmap whiteBitmap(int width, int height, out Graphics g)
        {
            Bitmap bitmap = new Bitmap(width, height);
            g = Graphics.FromImage(bitmap);
            g.Clear(Color.White);
            return bitmap;
        }

        static int countColor(Bitmap bitmap, Color color)
        {
            int count = 0;
            for (int x = 0; x < bitmap.Width; x++)
                for (int y = 0; y < bitmap.Height; y++)
                    if (bitmap.GetPixel(x, y).ToArgb() == color.ToArgb()) count++;
            return count;
        }

        [Fact]
        public void PieSlicesFollowTheirShareClockwiseFromTwelve()
        {
            List<CircularChartData> data = new List<CircularChartData>();
            data.Add(new CircularChartData { label = "売上", num = 300 });
            data.Add(new CircularChartData { label = "雑収入", num = -100 });
            Graphics g;
            Bitmap bitmap = whiteBitmap(400, 300, out g);
            new CircularChart(data, "円").drawChart(50, 50, 300, 150, 30, Pens.Black, g);

            // 1件目は12時から9時まで（右半分と左下）、2件目は左上
            Color first = bitmap.GetPixel(280, 125), second = bitmap.GetPixel(150, 95);
            Assert.Equal(first.ToArgb(), bitmap.GetPixel(130, 150).ToArgb());
            Assert.NotEqual(first.ToArgb(), second.ToArgb());
            Assert.NotEqual(Color.White.ToArgb(), second.ToArgb());
            double ratio = (double)countColor(bitmap, first) / countColor(bitmap, second);
            Assert.InRange(ratio, 2.8, 3.2);
            // 手前の側面は楕円の下に描かれる
            Assert.NotEqual(Color.White.ToArgb(), bitmap.GetPixel(200, 215).ToArgb());
            Assert.Equal(Color.White.ToArgb(), bitmap.GetPixel(200, 235).ToArgb());
        }

        [Fact]
        public void LegendHasOneLineOfFontHeightPerItem()
        {
            List<CircularChartData> data = new List<CircularChartData>();
            foreach (int num in new[] { 500, 300, 200 })
                data.Add(new CircularChartData { label = "費目" + num, num = num });
            Graphics g;
            Bitmap bitmap = whiteBitmap(400, 300, out g);
            Font font = new Font(FontFamily.GenericSansSerif, 12);
            float line = font.GetHeight(g);
            new CircularChart(data, "円").drawExNote(10, 20, font, Pens.Black, g);

            List<int> boxes = new List<int>();
            for (int i = 0; i < 4; i++)
                boxes.Add(bitmap.GetPixel(10 + (int)(line * 0.35f), 20 + (int)(line * (i + 0.5f))).ToArgb());
            Assert.Equal(3, new HashSet<int>(boxes.GetRange(0, 3)).Count);
            Assert.DoesNotContain(Color.White.ToArgb(), boxes.GetRange(0, 3));
            Assert.Equal(Color.White.ToArgb(), boxes[3]);
        }

        [Fact]
        public void LineChartJoinsTheValuesFromZeroUpAndDrawsFlatZeroData()
        {
            List<LineChartData> data = new List<LineChartData>();
            data.Add(new LineChartData { labelX = "2024/04", num = 0 });
            data.Add(new LineChartData { labelX = "2024/05", num = 10 });
            Graphics g;
            Bitmap bitmap = whiteBitmap(500, 300, out g);
            Pen penBlue = new Pen(Color.Blue, 3);
            new LineChart(data).drawChart(100, 50, 300, 200, SystemFonts.DefaultFont, Pens.Black, Pens.Gray, penBlue, g);
            // 0は下端、最大値の10は上端
            Assert.Equal(Color.Blue.ToArgb(), bitmap.GetPixel(178, 246).ToArgb());
            Assert.Equal(Color.Blue.ToArgb(), bitmap.GetPixel(322, 54).ToArgb());

            data[1] = new LineChartData { labelX = "2024/05", num = 0 };
            bitmap = whiteBitmap(500, 300, out g);
            new LineChart(data).drawChart(100, 50, 300, 200, SystemFonts.DefaultFont, Pens.Black, Pens.Gray, penBlue, g);
            Assert.Equal(Color.Blue.ToArgb(), bitmap.GetPixel(250, 250).ToArgb());
        }
    }
}
