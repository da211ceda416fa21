/*
 * Lists the image extensions the thumbnail helpers accept and maps each one to the ImageFormat
 * used to save it. The static constructor fills the map before either field is first used through
 * the class. Keys are lowercase extensions with their leading dot, so lookups must use that form.
 */
using System.Drawing.Imaging;
using System.Collections;

namespace ValteLin.Common.ThumbnailHelper
{
    internal class ImageDefinition
    {
        public static string[] SupportedFileTypes = { ".jpe", ".jpeg", ".jpg", ".png", ".bmp", ".gif" };
        public static Hashtable SupportedImageFormatHashtable = new Hashtable();

        static ImageDefinition()
        {
            SupportedImageFormatHashtable[SupportedFileTypes[0]] = ImageFormat.Jpeg;
            SupportedImageFormatHashtable[SupportedFileTypes[1]] = ImageFormat.Jpeg;
            SupportedImageFormatHashtable[SupportedFileTypes[2]] = ImageFormat.Jpeg;
            SupportedImageFormatHashtable[SupportedFileTypes[3]] = ImageFormat.Png;
            SupportedImageFormatHashtable[SupportedFileTypes[4]] = ImageFormat.Bmp;
            SupportedImageFormatHashtable[SupportedFileTypes[5]] = ImageFormat.Gif;
        }
    }
}
