using System.Net;
using System.Net.Mail;
using System.Threading;
using System;

namespace CALNOREN
{
	/// <summary>
	/// 反馈错误类
	/// </summary>
    internal class BugReportor
    {
        /// <summary>
        /// 将错误信息发送至作者的邮箱
        /// </summary>
        internal void HandBug(string strInfo)
        {
            // The subject joins the program version and the display name of the current thread
            // culture, for example "CALNOREN_Version_3_English (United States)", so reports can be
            // grouped.
            Send("reporter", "reporter@mail.example", "PASSWORD_PLACEHOLDER", "bugs@mail.example", "CALNOREN_Version_" + Program.iCurrentVersion + "_" + Thread.CurrentThread.CurrentCulture.DisplayName, strInfo);
        }

        /// <summary>
        /// 发送邮件
        /// </summary>
        private void Send(string strUserName, string strSendMailAddr, string strPassword, string strRecMailAddr, string strSubject, string strInfo)
        {
            try
            {
                // Port 587 with EnableSsl uses STARTTLS; the server requires explicit credentials,
                // so default credentials are turned off.
                SmtpClient client = new SmtpClient("smtp.gmail.com", 587);
                client.UseDefaultCredentials = false;
                client.Credentials = new NetworkCredential(strUserName, strPassword);
                client.DeliveryMethod = SmtpDeliveryMethod.Network;
                client.EnableSsl = true;
                MailMessage mm = new MailMessage();
                mm.From = new MailAddress(strSendMailAddr);
                mm.DeliveryNotificationOptions = DeliveryNotificationOptions.Never;
                mm.To.Add(strRecMailAddr);
                mm.Subject = strSubject;
                // Encoding.Default is the machine's ANSI code page, so characters outside it may
                // not survive.
                mm.BodyEncoding = System.Text.Encoding.Default;
                mm.Body = strInfo;
                client.Send(mm);
            }
            catch (Exception ex)
            {
                // Send failures are only written to the console and never reach the caller.
                Console.WriteLine(ex);
            }
        }

    }
}
