/*
 * Crops, scales and frame-splits image files on disk with System.Drawing, then writes the results
 * back as JPEG or PNG. The crop methods share one pattern. Each loads the source and may rescale
 * it, using MakeThumbnail for a fixed size or GetThumbnailImage for a factor. It copies one
 * rectangle onto a fresh white bitmap, deletes any existing target file and saves. Each SaveCutPic
 * and GetPart pair has a general overload that hands off to the simpler one when no rescale is
 * needed. MakeSmallImg shrinks an image to fit a template box, GetSmaller wraps it with a fixed
 * output name, and ImageInformation carries the size that GetImageInfo reads.
 */
using System;
using System.IO;
using System.Drawing;
using System.Drawing.Imaging;

namespace ValteLin.Common.ThumbnailHelper
{
    /// <summary>
    /// Static members can be called without an instance, while GetFrames, GetSmaller, GetPart and
    /// GetImageInfo need one; the class has no fields, so calls share no state.
    /// </summary>
    public class ImageCropHelp  //图片操作类
    {



        /// <summary>
        /// imageWidth and imageHeight give the image size that the caller's crop coordinates refer
        /// to. The source is stretched to that size before the rectangle is copied, and only the
        /// generated file name, not the full path, is returned.
        /// </summary>
        public static string SaveCutPic(string pPath, string pSavedPath,
              int pPartStartPointX, int pPartStartPointY, int pPartWidth, int pPartHeight, int pOrigStartPointX, int pOrigStartPointY, int imageWidth, int imageHeight)
        {
            using (Image image = Image.FromFile(pPath))
            {

                // When the file already has the requested size, no rescale is needed and the
                // eight-argument overload crops the file directly.
                if (image.Width == imageWidth && image.Height == imageHeight)
                {
                    return SaveCutPic(pPath, pSavedPath,
                      pPartStartPointX, pPartStartPointY, pPartWidth, pPartHeight, pOrigStartPointX, pOrigStartPointY);

                }
                // The name is a 14-digit local timestamp followed by the current tick count, which
                // adds sub-second variation to names made within the same second.
                string filename = DateTime.Now.ToString("yyyyMMddHHmmss") + DateTime.Now.Ticks.ToString() + ".jpg";
                string savedPath = Path.Combine(pSavedPath, filename);
                // Stretches the whole source to imageWidth × imageHeight without keeping the
                // aspect ratio; e.g. a 1000×500 source with 500×500 requested is squeezed to half
                // its width.
                Bitmap ImgThumbnail = MakeThumbnail(image, imageWidth, imageHeight);

                Bitmap image1 = new Bitmap(pPartWidth, pPartHeight);
                Graphics g1 = System.Drawing.Graphics.FromImage(image1);
                // resultRec is where the piece lands in the output, and originalRec is the
                // same-sized area read from the scaled image; e.g. origin (50,40), size 100×100
                // and part start (0,0) copy scaled pixels x 50–149, y 40–139 into the whole
                // output.
                System.Drawing.Rectangle resultRec = new System.Drawing.Rectangle(new System.Drawing.Point(pPartStartPointX, pPartStartPointY), new System.Drawing.Size(pPartWidth, pPartHeight));
                System.Drawing.Rectangle originalRec = new System.Drawing.Rectangle(new System.Drawing.Point(pOrigStartPointX, pOrigStartPointY), new System.Drawing.Size(pPartWidth, pPartHeight));
                Graphics g2 = System.Drawing.Graphics.FromImage(image1);
                // Both Graphics objects draw on image1, so this white fill is the background
                // wherever the copied rectangle does not reach, such as when the origin extends
                // past the scaled image's edge.
                g2.Clear(System.Drawing.Color.White);
                g2.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic; //设置插值模式
                g2.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality; //预设呈现模式以获得更高质量的呈现
                g1.DrawImage(ImgThumbnail, resultRec, originalRec, System.Drawing.GraphicsUnit.Pixel);

                g1.Dispose();
                g2.Dispose();
                image.Dispose();
                // File.Delete refuses a read-only file, so the attributes are reset first and the
                // target is then written fresh.
                if (File.Exists(savedPath))
                {
                    File.SetAttributes(savedPath, FileAttributes.Normal);//设置为非只读读属性
                    File.Delete(savedPath);
                }

                image1.Save(savedPath, ImageFormat.Jpeg);
                image1.Dispose();
                ImgThumbnail.Dispose();

                return filename;
            }

        }
        /// <summary>
        /// Returns a new width × height bitmap with the full source drawn stretched into it. The
        /// aspect ratio is not kept, and the caller owns the result and must dispose it.
        /// </summary>
        public static Bitmap MakeThumbnail(Image fromImg, int width, int height)
        {
            Bitmap bmp = new System.Drawing.Bitmap(width, height);
            int towidth = width;
            int toheight = height;
            int x = 0;
            int y = 0;
            int ow = fromImg.Width;
            int oh = fromImg.Height;
            System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(bmp);
            g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.High;
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
            // The transparent fill only shows where the draw leaves gaps; the draw below, using
            // the whole source rectangle at offset 0,0, covers the full bitmap.
            g.Clear(Color.Transparent);
            g.DrawImage(fromImg, new Rectangle(0, 0, towidth, toheight),
                new Rectangle(x, y, ow, oh), System.Drawing.GraphicsUnit.Pixel);
            g.Dispose();

            return bmp;
        }
        /// <summary>
        /// Copies a pPartWidth × pPartHeight rectangle from the source at its own pixel scale into
        /// a new JPEG in directory pSavedPath, and returns the generated file name.
        /// </summary>
        public static string SaveCutPic(string pPath, string pSavedPath,
              int pPartStartPointX, int pPartStartPointY, int pPartWidth, int pPartHeight, int pOrigStartPointX, int pOrigStartPointY)
        {

            // The name is built before the image is opened, in the same timestamp-plus-ticks form
            // as the scaling overload.
            string filename = DateTime.Now.ToString("yyyyMMddHHmmss") + DateTime.Now.Ticks.ToString() + ".jpg";
            string savedPath = Path.Combine(pSavedPath, filename);

            using (System.Drawing.Image image = System.Drawing.Image.FromFile(pPath))
            {
                Bitmap image1 = new Bitmap(pPartWidth, pPartHeight);
                Graphics g1 = System.Drawing.Graphics.FromImage(image1);
                System.Drawing.Rectangle resultRec = new System.Drawing.Rectangle(new System.Drawing.Point(pPartStartPointX, pPartStartPointY), new System.Drawing.Size(pPartWidth, pPartHeight));
                System.Drawing.Rectangle originalRec = new System.Drawing.Rectangle(new System.Drawing.Point(pOrigStartPointX, pOrigStartPointY), new System.Drawing.Size(pPartWidth, pPartHeight));
                Graphics g2 = System.Drawing.Graphics.FromImage(image1);
                g2.Clear(System.Drawing.Color.White);
                g2.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic; //设置插值模式
                g2.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality; //预设呈现模式以获得更高质量的呈现
                g1.DrawImage(image, resultRec, originalRec, System.Drawing.GraphicsUnit.Pixel);
                g1.Dispose();
                g2.Dispose();
                image.Dispose();
                if (File.Exists(savedPath))
                {
                    File.SetAttributes(savedPath, FileAttributes.Normal);//设置为非只读读属性
                    File.Delete(savedPath);
                }
                image1.Save(savedPath, ImageFormat.Jpeg);
                image1.Dispose();
            }

            return filename;

        }
        /// <summary>
        /// 获取动画图片的各帧
        /// </summary>
        /// <param name="pPath">原图路径</param>
        /// <param name="pSavedPath">保存路径</param>
        public void GetFrames(string pPath, string pSavedPath)
        {
            // FrameDimensionsList[0] is the image's first frame dimension, which for an animated
            // GIF is its time dimension. Frame names depend only on the index, so a still image
            // yields just frame_0.jpg and repeated runs into the same folder reuse the same names.
            using (Image gif = Image.FromFile(pPath))
            {
                FrameDimension fd = new FrameDimension(gif.FrameDimensionsList[0]);
                int count = gif.GetFrameCount(fd);
                for (int i = 0; i < count; i++)
                {
                    // The frame must be selected before Save, because the selected frame is what
                    // gets encoded; JPEG output keeps no transparency.
                    gif.SelectActiveFrame(fd, i);
                    gif.Save(Path.Combine(pSavedPath, "frame_" + i + ".jpg"), ImageFormat.Jpeg);
                }
            }
        }
        /// <summary>
        /// 生成小图
        /// </summary>
        /// <param name="pPath">原图路径</param>
        /// <param name="pSavedPath">保存路径</param>
        /// <param name="pWidth">宽度</param>
        /// <param name="pHeight">高度</param>
        public void GetSmaller(string pPath, string pSavedPath, int pWidth, int pHeight)
        {

            // The output name is fixed, so every call targets smaller.jpg in pSavedPath and
            // replaces the previous result.
            string savedPath = Path.Combine(pSavedPath, "smaller.jpg");

            // The stream stays open for the whole MakeSmallImg call because an Image created from
            // a stream needs that stream while it is in use; FileMode.Open throws if pPath does
            // not exist.
            using (FileStream fs = new FileStream(pPath, FileMode.Open))
            {

                MakeSmallImg(fs, savedPath, pWidth, pHeight);
            }
        }

        /// <summary>
        /// Shrinks the image to fit one bound of the template, draws a small gray SampleSite stamp
        /// at the top-left and saves the result as JPEG at fileSaveUrl. Images already within the
        /// relevant bound keep their size.
        /// </summary>
        public static void MakeSmallImg(Stream fromFileStream, string fileSaveUrl, double templateWidth, double templateHeight)
        {

            System.Drawing.Image image = System.Drawing.Image.FromStream(fromFileStream, true);
            double towidth = image.Width;
            double toheight = image.Height;
            // Landscape and square images are limited by width only; e.g. 1200×800 with template
            // 300×300 gives width 300 and height 800 × 300/1200 = 200, while 1200×1000 with
            // template 300×100 gives 300×250 because height is not checked here.
            if (image.Width > image.Height || image.Width == image.Height)
            {
                if (image.Width > templateWidth)
                {
                    //按模版宽度限定高宽值 
                    towidth = templateWidth;
                    toheight = image.Height * (towidth / image.Width);
                }
            }
            else
            {
                // Portrait images are limited by height only; e.g. 600×900 with template 300×300
                // gives height 300 and width 600 × 300/900 = 200.
                if (image.Height > templateHeight)
                {
                    //按模版高度限定高宽值
                    toheight = templateHeight;
                    towidth = image.Width * (toheight / image.Height);
                }
            }

            // The casts truncate, so 1000×333 scaled to width 300 becomes 300×99 rather than
            // 300×99.9.
            System.Drawing.Size ResultSize = new System.Drawing.Size((int)towidth, (int)toheight);
            Image bitmap = new System.Drawing.Bitmap(ResultSize.Width, ResultSize.Height);

            System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(bitmap);
            g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.High;
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
            // The white fill sits behind any transparent source pixels, since JPEG keeps no alpha.
            g.Clear(System.Drawing.Color.White);
            g.DrawImage(image, new System.Drawing.Rectangle(0, 0, bitmap.Width, bitmap.Height),
                          new System.Drawing.Rectangle(0, 0, image.Width, image.Height),
                          System.Drawing.GraphicsUnit.Pixel);
            // A second Graphics on the same bitmap draws the stamp over the already scaled image.
            Graphics graphicsWatermarking = System.Drawing.Graphics.FromImage(bitmap);
            System.Drawing.Font smallfont = new System.Drawing.Font("Lucida Grande", 6);
            System.Drawing.Brush sbrush = new SolidBrush(System.Drawing.Color.Gray);
            graphicsWatermarking.DrawString("SampleSite", smallfont, sbrush, 0, 0);
            graphicsWatermarking.Dispose();
            smallfont.Dispose();
            sbrush.Dispose();

            if (File.Exists(fileSaveUrl))
            {
                File.SetAttributes(fileSaveUrl, FileAttributes.Normal);//设置为非只读读属性
                File.Delete(fileSaveUrl);
            }
            bitmap.Save(fileSaveUrl, ImageFormat.Jpeg);
            g.Dispose();
            image.Dispose();
            bitmap.Dispose();
        }
        /// <summary>
        /// Performs the same crop as the eight-argument SaveCutPic, but pSavedPath is the full
        /// target file path, nothing is returned, and a gray SampleSite stamp is drawn at the
        /// output's top-left.
        /// </summary>
        public void GetPart(string pPath, string pSavedPath,
            int pPartStartPointX, int pPartStartPointY, int pPartWidth, int pPartHeight, int pOrigStartPointX, int pOrigStartPointY)
        {

            string savedPath = pSavedPath;
            using (Image image = Image.FromFile(pPath))
            {
                Bitmap image1 = new Bitmap(pPartWidth, pPartHeight);
                Graphics g1 = System.Drawing.Graphics.FromImage(image1);
                System.Drawing.Rectangle resultRec = new System.Drawing.Rectangle(new System.Drawing.Point(pPartStartPointX, pPartStartPointY), new System.Drawing.Size(pPartWidth, pPartHeight));
                System.Drawing.Rectangle originalRec = new System.Drawing.Rectangle(new System.Drawing.Point(pOrigStartPointX, pOrigStartPointY), new System.Drawing.Size(pPartWidth, pPartHeight));
                Graphics g2 = System.Drawing.Graphics.FromImage(image1);
                System.Drawing.Font smallfont = new System.Drawing.Font("Lucida Grande", 6);
                System.Drawing.Brush sbrush = new SolidBrush(System.Drawing.Color.Gray);
                g2.Clear(System.Drawing.Color.White);
                g1.DrawImage(image, resultRec, originalRec, System.Drawing.GraphicsUnit.Pixel);


                // The stamp is drawn after the image copy so that it sits on top; drawing it first
                // would let the copied pixels cover it.
                g2.DrawString("SampleSite", smallfont, sbrush, 0, 0);

                g1.Dispose();
                g2.Dispose();
                smallfont.Dispose();
                sbrush.Dispose();
                image.Dispose();

                if (File.Exists(savedPath))
                {
                    File.SetAttributes(savedPath, FileAttributes.Normal);//设置为非只读读属性
                    File.Delete(savedPath);
                }
                image1.Save(savedPath, ImageFormat.Jpeg);
                image1.Dispose();
            }
        }
        /// <summary>
        /// Scales the source by scale before cropping and saves PNG pixel data at pSavedPath
        /// whatever its extension; crop coordinates refer to the scaled image.
        /// </summary>
        public void GetPart(string pPath, string pSavedPath,
               int pPartStartPointX, int pPartStartPointY, int pPartWidth, int pPartHeight, int pOrigStartPointX, int pOrigStartPointY, double scale)
        {

            string savedPath = pSavedPath;

            using (Image image = Image.FromFile(pPath))
            {
                // A factor of exactly 1 needs no scaling, so the unscaled overload does the work,
                // and that overload writes JPEG rather than PNG.
                if (scale == 1)
                {
                    GetPart(pPath, pSavedPath, pPartStartPointX, pPartStartPointY, pPartWidth, pPartHeight, pOrigStartPointX, pOrigStartPointY);

                    return;
                }



                // GetThumbnailImage requires an abort delegate; ThumbnailCallback returns false.
                System.Drawing.Image.GetThumbnailImageAbort callback = new System.Drawing.Image.GetThumbnailImageAbort(ThumbnailCallback);
                // The scaled size is rounded with Convert.ToInt32, e.g. 800×600 at 0.5 gives
                // 400×300, and 3×3 at 0.5 gives 2×2 because 1.5 rounds to even. GetThumbnailImage
                // may scale an embedded thumbnail instead of the full image when the file carries
                // one.
                Image bitmap = image.GetThumbnailImage(Convert.ToInt32(image.Width * scale), Convert.ToInt32(image.Height * scale), callback, IntPtr.Zero);

                Bitmap image1 = new Bitmap(pPartWidth, pPartHeight);
                Graphics g1 = System.Drawing.Graphics.FromImage(image1);
                System.Drawing.Rectangle resultRec = new System.Drawing.Rectangle(new System.Drawing.Point(pPartStartPointX, pPartStartPointY), new System.Drawing.Size(pPartWidth, pPartHeight));
                System.Drawing.Rectangle originalRec = new System.Drawing.Rectangle(new System.Drawing.Point(pOrigStartPointX, pOrigStartPointY), new System.Drawing.Size(pPartWidth, pPartHeight));
                Graphics g2 = System.Drawing.Graphics.FromImage(image1);
                System.Drawing.Font smallfont = new System.Drawing.Font("Lucida Grande", 6);
                System.Drawing.Brush sbrush = new SolidBrush(System.Drawing.Color.Gray);
                g2.Clear(System.Drawing.Color.White);
                g1.DrawImage(bitmap, resultRec, originalRec, System.Drawing.GraphicsUnit.Pixel);


                g2.DrawString("SampleSite", smallfont, sbrush, 0, 0);

                g1.Dispose();
                g2.Dispose();
                smallfont.Dispose();
                sbrush.Dispose();
                image.Dispose();

                if (File.Exists(savedPath))
                {
                    File.SetAttributes(savedPath, FileAttributes.Normal);//设置为非只读读属性
                    File.Delete(savedPath);
                }
                // Saved as PNG, unlike the other crop methods, which write JPEG.
                image1.Save(savedPath, ImageFormat.Png);
                image1.Dispose();
                bitmap.Dispose();
            }
        }

        /// <summary>
        /// 获取图片相关信息
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        public ImageInformation GetImageInfo(string path)
        {
            // Only the pixel size is copied into the struct, so the image can be released when the
            // using block ends.
            using (Image image = Image.FromFile(path))
            {
                ImageInformation info = new ImageInformation();
                info.Width = image.Width;
                info.Height = image.Height;

                return info;
            }

        }

        /// <summary>
        /// Serves as the abort callback for GetThumbnailImage; returning false never requests an
        /// abort.
        /// </summary>
        public bool ThumbnailCallback()
        {
            return false;
        }
    }

    /// <summary>
    /// A plain holder for a pixel size; as a struct it is copied on assignment, so changing a copy
    /// leaves the original value unchanged.
    /// </summary>
    public struct ImageInformation
    {
        private int width;

        public int Width
        {
            get { return width; }
            set { width = value; }
        }
        private int height;

        public int Height
        {
            get { return height; }
            set { height = value; }
        }

    }
}
