/*
 * Static helpers shared by the ValteLin projects cover MD5 password hashing, reversible DES string
 * encryption to and from hex, file loading, JPEG thumbnail resizing, Chinese relative-time labels,
 * SMTP mail sending and time differences. The methods hold no shared state and never call each
 * other, so each can be used on its own. DESEncrypt and DESDecrypt form a pair built on the same
 * key and IV, and DESDecrypt expects the uppercase hex text that DESEncrypt produces. Several
 * helpers catch exceptions and return "0" or false instead of throwing.
 */
using System;
using System.Text;
using System.Drawing;
using System.IO;
using System.Net;
using System.Net.Mail;
using System.Security.Cryptography;

namespace ValteLin.Common
{
    /// <summary>
    /// 公共函数类
    /// </summary>
    public static class PublicFunction
    {
        /// <summary>
        /// md5加密
        /// </summary>
        public static string MD5(string userPwd)
        {
            // The password is turned into bytes with Encoding.Default, so the hash of non-ASCII
            // input depends on that encoding.
            System.Security.Cryptography.MD5CryptoServiceProvider md5 = new System.Security.Cryptography.MD5CryptoServiceProvider();
            // Only bytes 4 through 11 of the 16-byte digest are formatted, so the value returned
            // after the dashes are stripped is always 16 hex characters.
            string strPwd = BitConverter.ToString(md5.ComputeHash(Encoding.Default.GetBytes(userPwd)), 4, 8);
            strPwd = strPwd.Replace("-", "");
            return strPwd;
        }

        /// <summary>
        /// 把图片以字节流返回
        /// </summary>
        /// <param name="fileName">图片文件的绝对路径</param>
        /// <returns>图片数据</returns>
        public static byte[] StreamFile(string fileName)
        {
            // The whole file is read into a buffer sized to its length in one Read call, and a
            // missing file throws to the caller.
            FileStream fs = new FileStream(fileName, FileMode.Open, FileAccess.Read);
            byte[] buffer = new byte[fs.Length];
            fs.Read(buffer, 0, Convert.ToInt32(fs.Length));
            fs.Close();
            return buffer;
        }

        /// <summary>
        /// 缩略图
        /// </summary>
        public static byte[] ResizeImage(byte[] b, int nWidth, int nHeight)
        {
            MemoryStream ms = new MemoryStream(b);
            // The target bitmap is exactly nWidth by nHeight and the source is stretched to fill
            // it, so the aspect ratio is not kept.
            Image tTargetImage = new Bitmap(nWidth, nHeight);
            Image myImage = Image.FromStream(ms);

            using (Graphics gr = Graphics.FromImage(tTargetImage))
            {
                gr.DrawImage(myImage, 0, 0, nWidth, nHeight);
            }
            MemoryStream newMs = new MemoryStream();
            // The output is JPEG whatever format the input bytes were in.
            tTargetImage.Save(newMs, System.Drawing.Imaging.ImageFormat.Jpeg);

            myImage.Dispose();
            tTargetImage.Dispose();
            ms.Close();

            return newMs.ToArray();
        }

        /// <summary>
        /// 生成发帖时间字符串
        /// </summary>
        public static string GenerateVisitTime(DateTime visitTime)
        {
            DateTime currentTime = DateTime.Now;
            string yearString = "";
            string monthString = "";
            string dayString = "";
            string timeString = "";

            // For example, a visit at 9:05 on day 10 viewed on day 11 of the same month gives
            // "昨天9:05". Viewed on day 14 it gives " <month>月10日" with no time, and a visit in
            // another year gets the year prefixed.
            if (visitTime.Year == currentTime.Year)
            {
                //年份相同,一定是过去的月份的数据或今天
                if (visitTime.Month == currentTime.Month)
                {
                    //月份和年份相同，时间取小时
                    timeString = visitTime.Hour + ":" + visitTime.Minute.ToString("00");

                    if (currentTime.Day == visitTime.Day)
                    {
                        //日期相同，表示今天
                        yearString = "";
                        monthString = "";
                        dayString = "今天";
                    }
                    else if (currentTime.Day - visitTime.Day == 1)
                    {
                        //表示昨天
                        yearString = "";
                        monthString = "";
                        dayString = "昨天";
                    }
                    else if (currentTime.Day - visitTime.Day == 2)
                    {
                        //表示前天
                        yearString = "";
                        monthString = "";
                        dayString = "前天";
                    }
                    else
                    {
                        //其他情况,时间不显示
                        timeString = "";
                        monthString = " " + visitTime.Month + "月";
                        dayString = visitTime.Day + "日";

                    }

                }
                else
                {
                    // Earlier months of the same year show the month and day but never a time.
                    monthString = " " + visitTime.Month + "月";
                    dayString = visitTime.Day + "日";
                }
            }
            else
            {
                yearString = visitTime.Year + "年";
                monthString = " " + visitTime.Month + "月";
                dayString = visitTime.Day + "日";
            }


            return yearString + monthString + dayString + timeString;
        }

        /// <summary>
        /// DES加密
        /// </summary>
        public static string DESEncrypt(string pToEncrypt)
        {
            try
            {
                //DES加密
                string strKey = "ValteLin";
                System.Security.Cryptography.DESCryptoServiceProvider des = new System.Security.Cryptography.DESCryptoServiceProvider();
                byte[] inputByteArray = Encoding.Default.GetBytes(pToEncrypt);
                // The key and IV are the same 8 ASCII bytes. DES needs an 8-byte key, so a literal
                // of another length makes this assignment throw and the method return "0".
                des.Key = System.Text.ASCIIEncoding.ASCII.GetBytes(strKey);
                des.IV = System.Text.ASCIIEncoding.ASCII.GetBytes(strKey);
                MemoryStream ms = new MemoryStream();
                CryptoStream cs = new CryptoStream(ms, des.CreateEncryptor(), CryptoStreamMode.Write);
                cs.Write(inputByteArray, 0, inputByteArray.Length);
                cs.FlushFinalBlock();
                StringBuilder ret = new StringBuilder();
                // Each cipher byte becomes two uppercase hex digits, which is the text DESDecrypt
                // parses back.
                foreach (byte b in ms.ToArray())
                {
                    ret.AppendFormat("{0:X2}", b);
                }

                return ret.ToString();
            }
            catch
            {
                // Any exception, such as null input, yields "0" instead of being thrown.
                return "0";
            }
        }


        /// <summary>
        /// DES解密
        /// </summary>
        public static string DESDecrypt(string pToDecrypt)
        {

            try
            {
                string strKey = "ValteLin";
                DESCryptoServiceProvider des = new DESCryptoServiceProvider();
                // Hex pairs become bytes again. An odd trailing character is ignored, and a
                // non-hex pair throws and leads to "0".
                byte[] inputByteArray = new byte[pToDecrypt.Length / 2];
                for (int x = 0; x < pToDecrypt.Length / 2; x++)
                {
                    int i = (Convert.ToInt32(pToDecrypt.Substring(x * 2, 2), 16));
                    inputByteArray[x] = (byte)i;
                }

                des.Key = ASCIIEncoding.ASCII.GetBytes(strKey);
                des.IV = ASCIIEncoding.ASCII.GetBytes(strKey);
                MemoryStream ms = new MemoryStream();
                CryptoStream cs = new CryptoStream(ms, des.CreateDecryptor(), CryptoStreamMode.Write);
                cs.Write(inputByteArray, 0, inputByteArray.Length);
                cs.FlushFinalBlock();

                // The bytes are decoded with Encoding.Default to mirror DESEncrypt. A wrong key or
                // bad padding makes FlushFinalBlock throw, which also gives "0".
                return System.Text.Encoding.Default.GetString(ms.ToArray());
            }
            catch
            {
                return "0";
            }
        }

        /// <summary>
        /// 给用户发送系统邮件
        /// </summary>
        public static bool SendMailToUser(string senderAddress, string receiverAddress, string subject, string body, string smtpHost,int smtpPort,string smtpPassword)
        {
            // The message is built outside the try, so an invalid address throws to the caller
            // rather than returning false.
            MailMessage mailMessage = new MailMessage(senderAddress, receiverAddress);
            mailMessage.Subject = subject;
            mailMessage.IsBodyHtml = true;
            mailMessage.Body = body;
            SmtpClient smtpClient = new SmtpClient(smtpHost, smtpPort);
            smtpClient.EnableSsl = true;
            // The sender address doubles as the SMTP login name, and SSL is always enabled.
            NetworkCredential nc = new NetworkCredential(senderAddress, smtpPassword);
            smtpClient.Credentials = nc;

            try
            {
                smtpClient.Send(mailMessage);
                return true;
            }
            catch
            {
                // Any send failure is reported only as false, with the exception discarded.
                return false;
            }
            finally
            {
                // Both objects are disposed whether sending succeeded or failed.
                mailMessage.Dispose();
                smtpClient.Dispose();
            }
        }

        /// <summary>
        /// 获取版权信息
        /// </summary>
        public static string GetCopyright()
        {
            return "吴慧锋ValteLin程序版权所有，未经许可请勿用于商业途径！";
        }

        /// <summary>
        /// 计算时隔多久
        /// </summary>
        public static double GetTimeSpanToSecond(DateTime dateEnded, DateTime dateStarted)
        {
            // The result is negative when dateEnded is before dateStarted and keeps fractions; for
            // example, one and a half minutes apart gives 90.
            TimeSpan ts = dateEnded - dateStarted;
            return ts.TotalSeconds;
        }
    }
}
