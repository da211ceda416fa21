using System.Drawing.Imaging;
using System.Collections;

namespace ValteLin.Common.ThumbnailHelper
{
    internal class ImageDefinition
    {
        public static string[] SupperFileTypes = { ".jpe", ".jpeg", ".jpg", ".png", ".bmp", ".gif" };
        public static Hashtable SupperImageFormatHashtable = new Hashtable();

        static ImageDefinition()
        {
            SupperImageFormatHashtable[SupperFileTypes[0]] = ImageFormat.Jpeg;
            SupperImageFormatHashtable[SupperFileTypes[1]] = ImageFormat.Jpeg;
            SupperImageFormatHashtable[SupperFileTypes[2]] = ImageFormat.Jpeg;
            SupperImageFormatHashtable[SupperFileTypes[3]] = ImageFormat.Png;
            SupperImageFormatHashtable[SupperFileTypes[4]] = ImageFormat.Bmp;
            SupperImageFormatHashtable[SupperFileTypes[5]] = ImageFormat.Gif;
        }
    }
}
