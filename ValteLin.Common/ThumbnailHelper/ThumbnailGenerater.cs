/*
 * Builds resized or text-stamped copies of an image file and saves them in the format given by the
 * target file's extension. Both public entry points check names, extensions and that the source
 * exists, load the source, then pass canvas and draw sizes to SaveImageToDisk. SaveImageToDisk
 * centres the source on a transparent 32-bit canvas and hands it to SaveImage for encoding at
 * quality 93. Canvases 500 pixels wide or more get a text stamp from GenerateWaterPrint unless the
 * caller has already drawn one, as CreateWatermarkImage has when it passes isMark true. Wrapping
 * exceptions keep the underlying failure as InnerException.
 */
using System;
using System.Text;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Drawing.Drawing2D;

namespace ValteLin.Common.ThumbnailHelper
{
    /// <summary>
    /// 缩略图处理类.
    /// </summary>
    public class ThumbnailGenerater
    {
        /// <summary>
        ///建立缩略图方法
        /// </summary>
        /// <param name="sourceImagePath">源文件路径。</param>
        /// <param name="sourceName">源文件同名称。</param>
        /// <param name="thumbnailImagePath">缩略图存路径。</param>
        /// <param name="thumbnailImageName">缩略图文件名称。</param>
        /// <param name="thumbnailImageWidth">缩略图宽度。</param>
        /// <param name="thumbnailImageHeight">缩略图高度。</param>
        /// <returns>bool</returns>
        public static bool CreateNewThumbnailImage(string sourceImagePath, string sourceName, string thumbnailImagePath, string thumbnailImageName, int thumbnailImageWidth, int thumbnailImageHeight, string waterstring)
        {
            // Passes false for isUsedThumbnailImageHeight, so the height argument is replaced by
            // one that keeps the source's aspect ratio.
            return CreateNewThumbnailImage(sourceImagePath, sourceName, thumbnailImagePath, thumbnailImageName, thumbnailImageWidth, thumbnailImageHeight, false, waterstring);
        }

        /// <summary>
        ///存在缩略图是否裁切方法
        /// </summary>
        /// <param name="sourceImagePath">源文件路径。</param>
        /// <param name="sourceName">源文件同名称。</param>
        /// <param name="thumbnailImagePath">缩略图存路径。</param>
        /// <param name="thumbnailImageName">缩略图文件名称。</param>
        /// <param name="thumbnailImageWidth">缩略图宽度。</param>
        /// <param name="thumbnailImageHeight">缩略图高度。</param>
        /// <param name="isUsedThumbnailImageHeight">是否使用设置高度而不裁剪。</param>
        /// <param name="waterstring">图片水印。</param>
        /// <returns>bool</returns>
        public static bool CreateNewThumbnailImage(string sourceImagePath, string sourceName, string thumbnailImagePath, string thumbnailImageName, int thumbnailImageWidth, int thumbnailImageHeight, bool isUsedThumbnailImageHeight, string waterstring)
        {
            // The name and extension checks run before the disk is touched; a name without an
            // extension makes GetFileTypeName throw ArgumentException.
            if (string.IsNullOrEmpty(sourceImagePath) || string.IsNullOrEmpty(sourceName))
            {
                throw new ArgumentNullException("源文件路径的是空，请检测");
            }
            string fileType = ImageExtensionHelper.GetFileTypeName(sourceName);

            if (!ImageExtensionHelper.ValidateSupportedFileType(fileType))
            {
                throw new ArgumentException("文件类型不被支持");
            }

            if (string.IsNullOrEmpty(thumbnailImagePath) || string.IsNullOrEmpty(thumbnailImageName))
            {
                throw new ArgumentNullException("目标文件路径的是空，请检测");
            }
            string thumbnailFileType = ImageExtensionHelper.GetFileTypeName(thumbnailImageName);

            if (!ImageExtensionHelper.ValidateSupportedFileType(thumbnailFileType))
            {
                throw new ArgumentException("文件类型不被支持");
            }

            string sourceFullName = Path.Combine(sourceImagePath, sourceName);

            if (!File.Exists(sourceFullName))
            {
                throw new ArgumentNullException("源地址图片不存在");
            }

            // The source stays loaded until the finally block below, after the save has finished.
            var sourceImage = Image.FromFile(sourceFullName);
            double imageWidth = sourceImage.Width;
            double imageHeight = sourceImage.Height;
            // preValue is the source's width/height ratio and aimValue the target's.
            double preValue = imageWidth / imageHeight;
            double aimValue = ((double)thumbnailImageWidth) / (double)thumbnailImageHeight;
            int compressWidth;
            int compressHeight;


            // Fill mode scales the source so it covers the target in both directions, and centring
            // cuts off the overflow. E.g. an 800×400 source (2.0) into 200×200 (1.0) gets a draw
            // size of 400×200, so 100 pixels fall off each side; a 400×800 source gives 200×400
            // instead.
            if (preValue > aimValue)
            {
                compressWidth = Convert.ToInt32(preValue * thumbnailImageHeight);
                compressHeight = thumbnailImageHeight;
            }
            else
            {
                compressWidth = thumbnailImageWidth;
                compressHeight = Convert.ToInt32(thumbnailImageWidth / preValue);
            }

            // Without the flag, the draw size is the target width with a proportional height, and
            // the canvas height is set to match, so nothing is cropped. E.g. 800×400 at width 200
            // gives a 200×100 canvas, and the fill-mode sizes above are discarded.
            if (!isUsedThumbnailImageHeight)
            {
                compressWidth = thumbnailImageWidth;
                compressHeight = Convert.ToInt32(thumbnailImageWidth * (imageHeight / imageWidth));
                thumbnailImageHeight = compressHeight;
            }

            // The target file's extension decides the saved format.
            var imageFormat = ImageExtensionHelper.GetSupportImageFormat(thumbnailFileType);

            try
            {
                SaveImageToDisk(compressWidth, compressHeight, thumbnailImageWidth, thumbnailImageHeight, sourceImage, imageFormat, thumbnailImagePath, thumbnailImageName, waterstring,false);
            }
            catch (Exception ex)
            {
                throw new Exception("保存缩略图失败", ex);
            }
            finally
            {
                if (sourceImage != null) sourceImage.Dispose();
            }

            return true;
        }

        /// <summary>
        ///Create the watermark to the picture
        /// </summary>
        /// <param name="inputString">to create the string</param>
        /// <param name="sourceImagePath">Picture origin path.</param>
        /// <param name="sourceName">Picture origin name.</param>
        /// <param name="thumbnailImagePath">After create Picture save path</param>
        /// <param name="thumbnailImageName">After create picture name</param>
        /// <param name="waterstring">after mark picture has the watermark</param>
        /// <returns>bool</returns>
        public static bool CreateWatermarkImage(string inputString, string sourceImagePath, string sourceName, string thumbnailImagePath, string thumbnailImageName, string waterstring)
        {
            if (string.IsNullOrEmpty(sourceImagePath) || string.IsNullOrEmpty(sourceName))
            {
                throw new ArgumentNullException("源文件路径的是空，请检测");
            }
            string fileType = ImageExtensionHelper.GetFileTypeName(sourceName);

            if (!ImageExtensionHelper.ValidateSupportedFileType(fileType))
            {
                throw new ArgumentException("文件类型不被支持");
            }


            if (string.IsNullOrEmpty(thumbnailImagePath) || string.IsNullOrEmpty(thumbnailImageName))
            {
                throw new ArgumentNullException("目标文件路径的是空，请检测");
            }
            string thumbnailFileType = ImageExtensionHelper.GetFileTypeName(thumbnailImageName);

            if (!ImageExtensionHelper.ValidateSupportedFileType(thumbnailFileType))
            {
                throw new ArgumentException("文件类型不被支持");
            }


            string sourceFullName = Path.Combine(sourceImagePath, sourceName);

            if (!File.Exists(sourceFullName))
            {
                throw new ArgumentNullException("源地址图片不存在");
            }

            // The text is drawn straight onto the loaded source, which is then saved at its own
            // size. Graphics.FromImage throws for sources with an indexed pixel format, and that
            // error is not wrapped because it happens outside the try.
            var thumbFile = Image.FromFile(sourceFullName);
            int compressWidth = thumbFile.Width;
            int compressHeight = thumbFile.Height;
            Font font = new Font("Verdana", 12, FontStyle.Regular, GraphicsUnit.Pixel, 134);

            float xpos = 10;
            float ypos = 8;
            float newsize_w = 0;
            float newsize_h = 0;

            StringFormat stringFormat = new StringFormat();
            stringFormat.Alignment = StringAlignment.Near;
            SizeF crSize = new SizeF();
            using (Graphics g = Graphics.FromImage(thumbFile))
            {
                crSize = g.MeasureString(inputString, font);//计算文字宽度
                // The second copy is placed 10 px from the right edge and 8 px from the bottom;
                // e.g. 800×600 with text measuring 100×14 starts at (690, 578), while the first
                // copy sits at (10, 8).
                newsize_w = (float)compressWidth - crSize.Width - 10;//计算图片放水印文字的起始x坐标
                newsize_h = (float)compressHeight - crSize.Height - 8;//计算图片放水印文字的起始Y坐标
                g.DrawString(inputString, font, Brushes.Black, xpos, ypos, stringFormat);//定义一个阴影文本                       
                g.DrawString(inputString, font, Brushes.White, newsize_w, newsize_h, stringFormat);//定义白色文本
            }
            font.Dispose();
            stringFormat.Dispose();
            var imageFormat = ImageExtensionHelper.GetSupportImageFormat(thumbnailFileType);
            try
            {
                // isMark true stops SaveImageToDisk from stamping a second time; the draw size
                // equals the canvas size, so the centring offset is zero.
                SaveImageToDisk(compressWidth, compressHeight, compressWidth, compressHeight, thumbFile, imageFormat, thumbnailImagePath, thumbnailImageName, waterstring,true);
            }
            catch (Exception ex)
            {
                throw new Exception("保存缩略图失败", ex);
            }
            finally
            {
                if (thumbFile != null) thumbFile.Dispose();
            }

            return true;
        }


        /// <summary>
        ///保存缩略图到磁盘
        /// </summary>
        /// <param name="imageWidth"></param>
        /// <param name="imageHeight"></param>
        /// <param name="thumbnailImageWidth"></param>
        /// <param name="thumbnailImageHeight"></param>
        /// <param name="sourceImage"></param>
        /// <param name="imageFormat"></param>
        /// <param name="thumbnailImagePath"></param>
        /// <param name="thumbnailImageName"></param>
        /// <returns></returns>
        private static bool SaveImageToDisk(int imageWidth, int imageHeight, int thumbnailImageWidth, int thumbnailImageHeight, Image sourceImage, ImageFormat imageFormat, string thumbnailImagePath, string thumbnailImageName, string waterstring,bool isMark)
        {
            bool isSaved = false;
            Bitmap thumbnailImage = null;
            Graphics thumbnailGraph = null;

            try
            {
                // The transparent clear keeps any canvas area left uncovered by the draw
                // transparent, where the output format supports alpha.
                thumbnailImage = new Bitmap(thumbnailImageWidth, thumbnailImageHeight, PixelFormat.Format32bppArgb);
                thumbnailGraph = Graphics.FromImage(thumbnailImage);
                thumbnailGraph.Clear(Color.Transparent);
                thumbnailGraph.InterpolationMode = InterpolationMode.High;
                thumbnailGraph.SmoothingMode = SmoothingMode.HighQuality;
                // Negative offsets centre an oversized draw: a canvas of 200 with a draw width of
                // 400 gives x = -100, trimming 100 pixels from each side. Convert.ToInt32 rounds
                // halves to even, so -0.5 becomes 0.
                int startDrawImageX = Convert.ToInt32((thumbnailImageWidth - imageWidth) / 2d);
                int startDrawImageY = Convert.ToInt32((thumbnailImageHeight - imageHeight) / 2d);
                thumbnailGraph.DrawImage(sourceImage, new Rectangle(startDrawImageX, startDrawImageY, imageWidth, imageHeight));


                //保存缩略图
                if (thumbnailImageWidth < 500)
                {
                    // Canvases narrower than 500 px are saved without a stamp.
                    SaveImage(thumbnailImage, imageFormat, thumbnailImagePath, thumbnailImageName);
                }
                else
                {
                    // isMark means the text is already on the image.
                    if (isMark)
                    {
                        SaveImage(thumbnailImage, imageFormat, thumbnailImagePath, thumbnailImageName);
                    }
                    else
                    {
                        // GenerateWaterPrint draws on thumbnailImage itself and returns it, so
                        // markedImage is the same bitmap and is released by the finally block.
                        Image markedImage = GenerateWaterPrint(thumbnailImage, waterstring, thumbnailImageWidth, thumbnailImageHeight);
                        SaveImage(markedImage, imageFormat, thumbnailImagePath, thumbnailImageName);
                    }
                }
                isSaved = true;
            }
            catch (Exception ex)
            {
                throw new Exception("不能复制文件，并伸缩处理", ex);
            }
            finally
            {
                if (thumbnailImage != null) thumbnailImage.Dispose();
                if (thumbnailGraph != null) thumbnailGraph.Dispose();
            }

            return isSaved;
        }

        /// <summary>
        /// Creates the directory if it is missing and deletes any existing target, clearing a
        /// read-only attribute first, then encodes with the installed encoder for imgFormat.
        /// </summary>
        public static void SaveImage(Image image,ImageFormat imgFormat, string thumbnailImagePath,string thumbnailImageName)
        {
            ImageExtensionHelper.ValidateSavePathAndCreate(thumbnailImagePath);
            // The path and name are joined by plain concatenation, so thumbnailImagePath needs its
            // own trailing separator for the file to land inside that directory.
            string thumbnailFullName = thumbnailImagePath + thumbnailImageName;
            if (File.Exists(thumbnailFullName))
            {
                File.SetAttributes(thumbnailFullName, FileAttributes.Normal);
                File.Delete(thumbnailFullName);
            }
            // A parameterless EncoderParameters holds exactly one slot, which is filled below.
            EncoderParameters ep = new EncoderParameters();
            long[] quality = new long[1];
            // The JPEG encoder reads this quality value on a 0–100 scale.
            quality[0] = 93; //质量90以下提高压缩比例
            EncoderParameter eParam = new EncoderParameter(System.Drawing.Imaging.Encoder.Quality, quality);
            ep.Param[0] = eParam;
            ImageCodecInfo[] imageEncoders = ImageCodecInfo.GetImageEncoders();
            ImageCodecInfo imageEncoder = null;
            // Picks the installed encoder whose FormatID equals the requested format's Guid, e.g.
            // ImageFormat.Png selects the PNG encoder.
            for (int x = 0; x < imageEncoders.Length; x++)
            {
                if (imageEncoders[x].FormatID == imgFormat.Guid)
                {
                    imageEncoder = imageEncoders[x];
                    break;
                }
            }
            image.Save(thumbnailFullName, imageEncoder, ep); //保存图片
            ep.Dispose();
       
        }

        /// <summary>
        /// Draws WaterString twice onto thumbFile in place, in black at (10, 8) and in white inset
        /// from the bottom-right corner, and returns the same object, so the caller still owns a
        /// single bitmap.
        /// </summary>
        private static  Image GenerateWaterPrint(Bitmap thumbFile, string WaterString, int thumbnailImageWidth, int thumbnailImageHeight)
        {
            Image myImg = thumbFile;
            Font font = new Font("Verdana", 12, FontStyle.Regular, GraphicsUnit.Pixel, 134);

            float xpos = 10;
            float ypos = 8;
            float newsize_w = 0;
            float newsize_h = 0;

            StringFormat stringFormat = new StringFormat();
            stringFormat.Alignment = StringAlignment.Near;
            SizeF crSize = new SizeF();
            using (Graphics g = Graphics.FromImage(myImg))
            {
                crSize = g.MeasureString(WaterString, font);//计算文字宽度
                // The position uses the passed canvas size, which SaveImageToDisk sets to
                // thumbFile's own size; e.g. a 600×400 canvas with text measuring 90×14 puts the
                // white copy at (500, 378).
                newsize_w = (float)thumbnailImageWidth - crSize.Width - 10;//计算图片放水印文字的起始x坐标
                newsize_h = (float)thumbnailImageHeight - crSize.Height - 8;//计算图片放水印文字的起始Y坐标
                g.DrawString(WaterString, font, Brushes.Black, xpos, ypos, stringFormat);//定义一个阴影文本                       
                g.DrawString(WaterString, font, Brushes.White, newsize_w, newsize_h, stringFormat);//定义白色文本
            }
            font.Dispose();
            stringFormat.Dispose();
            return myImg;

        }
    }
}
