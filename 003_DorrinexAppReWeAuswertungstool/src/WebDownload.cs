/*
 * Downloads a URL to a local file and reports success as a bool instead of throwing.
 */
namespace Dorrinex.App.ReWe.Auswertungstool
{
    using System;
    using System.Net;

    class WebDownload
    {
        private readonly WebClient client;

        public WebDownload()
        {
            // Sets the protocol process-wide, so it affects every later ServicePointManager
            // connection.
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
            this.client = new WebClient();
        }

        public bool GetFile(string url, string OutFile)
        {
            bool bRet = true;
            try
            {
                this.client.DownloadFile(new Uri(url), OutFile);
            }
            catch (Exception)
            {
                // Any failure, including a malformed URL, yields false and the exception is
                // discarded.
                bRet = false;
            }
            return bRet;
        }

        ~WebDownload()
        {
            this.client.Dispose();
        }

    }
}
