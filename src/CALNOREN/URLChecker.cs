/*
 * Tests whether an HTTP request gets a response with a positive Content-Length. The one-argument
 * Check runs StartCheck on a background thread and reports through the Finished event on that
 * thread. The two-argument Check blocks and returns the result after a HEAD request that carries
 * the given cookie header.
 */
using System.Net;
using System.Threading;

namespace CALNOREN
{
	/// <summary>
	/// 检查URL状态
	/// </summary>
    internal class URLChecker
    {
        public delegate void FinishedDelegate(bool bSuccess);

        /// <summary>
        /// 检查完成后触发事件
        /// </summary>
        public event FinishedDelegate Finished;

        /// <summary>
        /// 检查URL
        /// </summary>
        public void Check(string strUrl)
        {
            new Thread(new ParameterizedThreadStart(this.StartCheck))
            {
                // A background thread does not keep the process alive if the program exits while
                // the request is still pending.
                IsBackground = true
            }.Start(strUrl);
        }

        /// <summary>
        /// 开始检查URL
        /// </summary>
        private void StartCheck(object objUrl)
        {
            long length = 0L;
            bool result = false;
            WebRequest webRequest = null;
            try
            {
                string url = "http://bing.com/";
                webRequest = WebRequest.Create(url);
                HttpWebRequest httpWebRequest = (HttpWebRequest)webRequest;
                length = httpWebRequest.GetResponse().ContentLength;
                // A response with no Content-Length reports -1, and an empty one reports 0; both
                // count as failure.
                if (length > 0L)
                {
                    result = true;
                }
                webRequest.Abort();
            }
            catch
            {
            }
            // Handlers run on the worker thread, not the thread that called Check.
            if (Finished != null)
            {
                Finished(result);
            }
        }
		
		/// <summary>
		/// 开始检查URL
		/// </summary>
        public bool Check(string strUrl, string strCookie)
        {
            long length = 0L;
            bool result = false;
            WebRequest webRequest = null;
            try
            {
                webRequest = WebRequest.Create(strUrl);
                HttpWebRequest httpWebRequest = (HttpWebRequest)webRequest;
                // HEAD asks only for headers, so the length comes from the header without
                // downloading the body.
                httpWebRequest.Method = "HEAD";
                httpWebRequest.Headers.Set("Cookie", strCookie);
                length = httpWebRequest.GetResponse().ContentLength;
                if (length > 0L)
                {
                    result = true;
                }
            }
            catch (System.Exception)
            {
            }
            finally
            {
                if (webRequest != null)
                {
                    webRequest.Abort();
                }
            }
            return result;
        }
    }
}
