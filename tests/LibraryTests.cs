/*
 * Exercises the image helpers and PublicFunction of ValteLin.Common on files in a temporary
 * folder, without starting the site. The constructor makes a new folder and an 800x600 JPEG whose
 * left half is red and right half blue, so tests can check both sizes and where each colour ends
 * up. xUnit builds a new instance for every test, so each test gets its own folder, and Dispose
 * deletes it with everything written into it.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using ValteLin.Common;
using ValteLin.Common.ThumbnailHelper;
using Xunit;

namespace ValteLin.Tests
{
    /// <summary>
    /// ValteLin.Common：图片处理与 PublicFunction
    /// </summary>
    public class LibraryTests : IDisposable
    {
        private readonly string folder = Path.Combine(Path.GetTempPath(), "valtelin-" + Guid.NewGuid().ToString("N"));

        public LibraryTests()
        {
            Directory.CreateDirectory(folder);
            using (Bitmap picture = new Bitmap(800, 600))
            {
                using (Graphics g = Graphics.FromImage(picture))
                {
                    g.Clear(Color.Blue);
                    g.FillRectangle(Brushes.Red, 0, 0, 400, 600);
                }
                picture.Save(Path.Combine(folder, "picture.jpg"), ImageFormat.Jpeg);
            }
        }

        public void Dispose()
        {
            Directory.Delete(folder, true);
        }

        /// <summary>
        /// Hides System.IO.File inside this class, which is why the tests write System.IO.File when
        /// they need the framework type.
        /// </summary>
        private string File(string name)
        {
            return Path.Combine(folder, name);
        }

        /// <summary>
        /// The image is disposed before returning because Image.FromFile keeps the file open until
        /// then, and Dispose must be able to delete the folder.
        /// </summary>
        private static Size SizeOf(string path)
        {
            using (Image image = Image.FromFile(path))
            {
                return image.Size;
            }
        }

        [Fact]
        public void ThumbnailFollowsTheAspectRatioOrTheGivenHeight()
        {
            Assert.True(ThumbnailGenerater.CreateNewThumbnailImage(folder, "picture.jpg", folder + "/", "thumb.jpg", 200, 100, "ValteLin"));
            // Without the fixed-size flag the height argument gives way to the aspect ratio:
            // 800x600 scaled to width 200 is 600x200/800 = 150 high.
            Assert.Equal(new Size(200, 150), SizeOf(File("thumb.jpg")));

            ThumbnailGenerater.CreateNewThumbnailImage(folder, "picture.jpg", folder + "/", "fixed.png", 200, 100, true, "ValteLin");
            Assert.Equal(new Size(200, 100), SizeOf(File("fixed.png")));
            // With the flag the result is exactly 200x100, and the .png name yields a PNG file,
            // whose signature holds the letters PNG in bytes 1 to 3.
            Assert.Equal("PNG", System.Text.Encoding.ASCII.GetString(System.IO.File.ReadAllBytes(File("fixed.png")), 1, 3));

            //比目标更宽的图：整幅缩到目标宽度，不变形也不裁切（左边的绿条仍在左边）
            using (Bitmap wide = new Bitmap(800, 400))
            {
                using (Graphics g = Graphics.FromImage(wide))
                {
                    g.Clear(Color.Blue);
                    g.FillRectangle(Brushes.Lime, 0, 0, 100, 400);
                }
                wide.Save(File("wide.jpg"), ImageFormat.Jpeg);
            }
            ThumbnailGenerater.CreateNewThumbnailImage(folder, "wide.jpg", folder + "/", "wide-thumb.jpg", 200, 200, "ValteLin");
            using (Bitmap thumb = new Bitmap(File("wide-thumb.jpg")))
            {
                Assert.Equal(new Size(200, 100), thumb.Size);
                // The 100-pixel strip shrinks by 800/200 to 25 pixels, so x 10 is still green only
                // if the picture was scaled whole and not cropped.
                Assert.True(thumb.GetPixel(10, 50).G > 200 && thumb.GetPixel(10, 50).B < 100);
            }
        }

        [Fact]
        public void WatermarkedCopyKeepsTheSizeAndCarriesTheText()
        {
            Assert.True(ThumbnailGenerater.CreateWatermarkImage("ValteLin", folder, "picture.jpg", folder + "/", "marked.jpg", "ValteLin"));

            using (Bitmap marked = new Bitmap(File("marked.jpg")))
            {
                Assert.Equal(new Size(800, 600), marked.Size);
                bool drawn = false;
                for (int x = 10; x < 60; x++)
                {
                    // Row 15 from x 10 to 59 lies in the red half, so any pixel there with little
                    // red must have been drawn by the watermark.
                    drawn |= marked.GetPixel(x, 15).R < 100;
                }
                Assert.True(drawn);
            }
        }

        [Fact]
        public void UnsupportedTypeAndMissingSourceRaiseTheirErrors()
        {
            Assert.Equal("文件类型不被支持", Assert.Throws<ArgumentException>(() =>
                ThumbnailGenerater.CreateNewThumbnailImage(folder, "picture.tif", folder + "/", "thumb.jpg", 200, 100, "ValteLin")).Message);
            // Checked with Contains instead of Equal, so extra text around this message is
            // allowed.
            Assert.Contains("源地址图片不存在", Assert.Throws<ArgumentNullException>(() =>
                ThumbnailGenerater.CreateWatermarkImage("ValteLin", folder, "missing.jpg", folder + "/", "marked.jpg", "ValteLin")).Message);
        }

        [Fact]
        public void SaveCutPicCutsThePartWithAndWithoutAScale()
        {
            string cut = ImageCropHelp.SaveCutPic(File("picture.jpg"), folder, 0, 0, 100, 80, 350, 0);
            using (Bitmap part = new Bitmap(File(cut)))
            {
                Assert.Equal(new Size(100, 80), part.Size);
                // Reading the trailing 400, 300 as the size the picture is shown at, the red-blue
                // edge lies at x 400 full size and x 200 at half size, so cuts starting at 350 and
                // at 150 both straddle it; that is why pixel 10 is red and pixel 90 blue in either
                // result.
                Assert.True(part.GetPixel(10, 40).R > 200 && part.GetPixel(90, 40).B > 200);
            }

            string scaled = ImageCropHelp.SaveCutPic(File("picture.jpg"), folder, 0, 0, 100, 80, 150, 0, 400, 300);
            using (Bitmap part = new Bitmap(File(scaled)))
            {
                Assert.Equal(new Size(100, 80), part.Size);
                Assert.True(part.GetPixel(10, 40).R > 200 && part.GetPixel(90, 40).B > 200);
            }
        }

        [Fact]
        public void MakeSmallImgFitsTheTemplateAndGetImageInfoReadsTheSize()
        {
            using (FileStream source = new FileStream(File("picture.jpg"), FileMode.Open))
            {
                // The stream is closed before the output is read back; 800x600 fitted into a
                // 100x100 box keeps its ratio and gives 100x75.
                ImageCropHelp.MakeSmallImg(source, File("small.jpg"), 100, 100);
            }

            ImageInformation info = new ImageCropHelp().GetImageInfo(File("small.jpg"));
            Assert.Equal(100, info.Width);
            Assert.Equal(75, info.Height);
        }

        [Fact]
        public void GetFramesSavesEachFrameOfAGif()
        {
            //两帧 1x1 的 GIF：第一帧黑，第二帧白
            byte[] frame = { 0x21, 0xF9, 0x04, 0x00, 0x0A, 0x00, 0x00, 0x00, 0x2C, 0, 0, 0, 0, 1, 0, 1, 0, 0, 0x02, 0x02, 0x44, 0x01, 0x00 };
            // Room for a 19-byte header, two copies of the frame bytes and one closing byte.
            byte[] gif = new byte[19 + frame.Length * 2 + 1];
            new byte[] { 0x47, 0x49, 0x46, 0x38, 0x39, 0x61, 1, 0, 1, 0, 0x80, 0, 0, 0, 0, 0, 0xFF, 0xFF, 0xFF }.CopyTo(gif, 0);
            frame.CopyTo(gif, 19);
            // Changing this byte before the second copy is what makes the second frame differ from
            // the first.
            frame[20] = 0x4C;
            frame.CopyTo(gif, 19 + frame.Length);
            gif[gif.Length - 1] = 0x3B;
            System.IO.File.WriteAllBytes(File("two.gif"), gif);

            // Each frame is expected in the given folder as frame_ followed by its index and .jpg.
            new ImageCropHelp().GetFrames(File("two.gif"), folder);

            using (Bitmap first = new Bitmap(File("frame_0.jpg")))
            using (Bitmap second = new Bitmap(File("frame_1.jpg")))
            {
                Assert.True(first.GetPixel(0, 0).R < 50);
                Assert.True(second.GetPixel(0, 0).R > 200);
            }
        }

        [Fact]
        public void PublicFunctionHashesEncryptsAndMeasures()
        {
            Assert.Equal("469E80D32C0559F8", PublicFunction.MD5("admin888"));

            string encrypted = PublicFunction.DESEncrypt("双人火锅套餐 42");
            Assert.Matches("^[0-9A-F]{16,}$", encrypted);
            Assert.Equal("双人火锅套餐 42", PublicFunction.DESDecrypt(encrypted));
            // Text that is not hex, or hex shorter than one 8-byte DES block, is expected to
            // decrypt to "0" instead of throwing.
            Assert.Equal("0", PublicFunction.DESDecrypt("not hex"));
            Assert.Equal("0", PublicFunction.DESDecrypt("00112233445566"));

            // The later time comes first: 10:01:30 minus 10:00:00 on the same day is 90 seconds.
            Assert.Equal(90, PublicFunction.GetTimeSpanToSecond(new DateTime(2026, 1, 1, 10, 1, 30), new DateTime(2026, 1, 1, 10, 0, 0)));

            using (Image small = Image.FromStream(new MemoryStream(PublicFunction.ResizeImage(PublicFunction.StreamFile(File("picture.jpg")), 100, 50))))
            {
                // ResizeImage must give exactly the asked size, even though 100x50 does not keep
                // the picture's 4:3 ratio.
                Assert.Equal(new Size(100, 50), small.Size);
            }
        }

        [Fact]
        public void GenerateVisitTimeSaysTodayYesterdayOrTheDate()
        {
            DateTime now = DateTime.Now;
            // The hour is not padded but the minutes are, as in 9:05.
            Assert.Equal("今天9:05", PublicFunction.GenerateVisitTime(now.Date.AddHours(9).AddMinutes(5)));
            // Skipped on the first day of a month, when yesterday falls in the previous month.
            if (now.Day > 1)
            {
                Assert.Equal("昨天8:30", PublicFunction.GenerateVisitTime(now.Date.AddDays(-1).AddHours(8).AddMinutes(30)));
            }
            // Picks another month of this year, the previous one or February in January, so it is
            // never today or yesterday; such dates print with a leading space and no year.
            int otherMonth = now.Month == 1 ? 2 : now.Month - 1;
            Assert.Equal(" " + otherMonth + "月15日", PublicFunction.GenerateVisitTime(new DateTime(now.Year, otherMonth, 15, 8, 0, 0)));
            // A date in another year puts the year before the month and day.
            Assert.Equal("2001年 3月5日", PublicFunction.GenerateVisitTime(new DateTime(2001, 3, 5, 8, 0, 0)));
        }
    }
}
