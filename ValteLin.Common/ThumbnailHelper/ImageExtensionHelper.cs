/*
 * Extension and path utilities for the thumbnail code. They extract a file's extension, check it
 * against ImageDefinition's list, turn it into an ImageFormat, make timestamped random file names
 * and make sure an output directory exists. The checking methods return bools, while the
 * extraction and format methods throw on bad input.
 */
using System;
using System.Drawing.Imaging;
using System.IO;

namespace ValteLin.Common.ThumbnailHelper
{
    internal class ImageExtensionHelper
    {
        /// <summary>
        ///获取文件的类型扩展名
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        public static string GetFileTypeName(string fileName)
        {
            // Throws rather than returning an empty extension. The result is lowercased so it
            // matches ImageDefinition's keys, e.g. "Photo.JPG" gives ".jpg".
            if (!CheckIsExistFileTypeName(fileName))
            {
                throw new ArgumentException("文件没有扩展名");
            }

            return Path.GetExtension(fileName).ToLower();
        }

        /// <summary>
        ///检查文件是否存在扩展名
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        public static bool CheckIsExistFileTypeName(string fileName)
        {
            // A dot at index 0 does not count, so ".png" has no extension while "a.png", with its
            // dot at index 1, does.
            if (fileName.LastIndexOf('.') > 0)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        ///验证是否支持的文件类型
        /// </summary>
        public static bool ValidateSupportedFileType(string fileExt)
        {
            bool isSupported = false;
            foreach (var supportedType in ImageDefinition.SupportedFileTypes)
            {
                // The comparison ignores case, so ".PNG" passes here as well.
                if (supportedType.Equals(fileExt, StringComparison.OrdinalIgnoreCase))
                {
                    isSupported = true;
                    break;
                }
            }

            return isSupported;
        }

        /// <summary>
        ///获取支持的图片格式
        /// </summary>
        /// <param name="fileType"></param>
        /// <returns></returns>
        public static ImageFormat GetSupportImageFormat(string fileType)
        {
            if (!ValidateSupportedFileType(fileType))
            {
                throw new Exception("当前图片格式不被支持");
            }

            // The Hashtable lookup is case-sensitive, so fileType must be lowercase as
            // GetFileTypeName returns it; only the check above ignores case.
            return (ImageFormat)ImageDefinition.SupportedImageFormatHashtable[fileType];
        }

        /// <summary>
        ///创建新文件名
        /// </summary>
        /// <param name="fileType"></param>
        /// <returns></returns>
        public static string CreateNewFileName(string fileType)
        {
            string fileName = MakeRandomName() + fileType;
            return fileName;
        }

        /// <summary>
        ///验证源图片的保存路径并自动创建
        /// </summary>
        /// <param name="fileSavePath"></param>
        public static void ValidateSavePathAndCreate(string fileSavePath)
        {
            if (!Directory.Exists(fileSavePath))
            {
                Directory.CreateDirectory(fileSavePath);
            }
        }

        private static string MakeRandomName()
        {
            // Guid.ToString() gives five hyphen-separated hex groups, and index 4 is the last
            // group of 12 characters. The name is a 14-character timestamp using the 12-hour "hh"
            // followed by those 12 hex characters.
            string random = Guid.NewGuid().ToString().Split('-')[4];
            return DateTime.Now.ToString("yyyyMMddhhmmss") + random;
        }

    }
}
