using System;
using System.Net;
using System.IO;
using BrateNia;
using System.Windows.Forms;
using BrateNia.form;
using System.Threading;
using BrateNia.browse;
namespace filedownload
{
    /// <summary>
    /// Downloads one URL to a local file, reporting percent progress through DownloadProgress after
    /// each chunk.
    /// </summary>
    public class FileDownloader
    {
        private const int BUF_SIZE = 1024;
        private byte[] buf = new byte[BUF_SIZE];
        private ItemInfo item =  new ItemInfo();
        public String url;
        public String fname;
        private FileStream fstream;
        private Stream httpStream;
        private long contentLength;
        private int pos = 0;
        private int percent;
        private AsyncCallback downloadCallback;
        HxzForm parentForm = new HxzForm();
        public DownloadProgressDelegate DownloadProgress;

        public FileDownloader(String url, String fname)
        {
            this.url = url;
            this.fname = fname;
        }

        /// <summary>
        /// Creates or truncates the target file, then blocks on the response headers before reading
        /// moves to the thread pool.
        /// </summary>
        public void Start()
        {
            fstream = File.Open(fname, System.IO.FileMode.Create);
            Uri uri = new Uri(url);
            HttpWebRequest req = (HttpWebRequest)WebRequest.Create(uri);
            HttpWebResponse resp;
            try
            {
                resp = (HttpWebResponse)req.GetResponse();
            }
            catch
            {
                fstream.Close();
                throw;
            }
            // HttpWebResponse reports -1 when the server omits the header; the length is then
            // known only once the body ends.
            contentLength = resp.ContentLength;
            httpStream = resp.GetResponseStream();
            downloadCallback = new AsyncCallback(AsyncReadCallback);
            ThreadPool.QueueUserWorkItem(new WaitCallback(doread));
        }

        /// <summary>
        /// Reads one chunk of up to 1024 bytes, then queues itself again until pos reaches
        /// contentLength or the body ends, so only one work item reads at a time and chunks are
        /// written in order.
        /// </summary>
        void doread(object state)
        {
            int r = httpStream.Read(buf, 0, BUF_SIZE);
            {
                pos += r;
                if (contentLength < 0 && r == 0)
                {
                    contentLength = pos;
                }
                // The 100L widens to long before multiplying, so large files do not overflow: 600
                // of 1200 bytes gives 50. While the length is unknown it stays 0.
                percent = contentLength > 0 ? (int)((pos * 100L) / contentLength) : 0;
                try
                {
                    fstream.Write(buf, 0, r);
                    fstream.Flush();
                }
                catch (ObjectDisposedException)
                {
                    // Stop closed the file while this read waited.
                    httpStream.Close();
                    return;
                }
                if (r > 0 && (pos < contentLength || contentLength < 0))
                {
                    ThreadPool.QueueUserWorkItem(new WaitCallback(doread));
                    
                   
                }
                else
                {
                    fstream.Close();
                    httpStream.Close();
                    // A body that ends short of its length is not reported as finished.
                    if (pos == contentLength && MessageBox.Show("下载完成并保存在指定目录话匣子客户端安装目录下!", "下载完成提示") == DialogResult.OK)
                    {
                        DownLoadForm a = new DownLoadForm(parentForm);           
                        a.Close();
                    }
               }
            }

            if (DownloadProgress != null)
            {
                DownloadProgress(this, percent);
            }
        }

        /// <summary>
        /// Marks the download as finished so DPercent and Status read as complete.
        /// </summary>
        public void Stop()
        {
            contentLength = pos;
            fstream.Close();
            percent = 100;
           
        }
        

        private void checkThread()
        {
            int workThread, compThread;
            int count = 0;
            while (true)
            {
                if (count++ > 20)
                    return;
                ThreadPool.GetMaxThreads(out workThread, out compThread);
                if (workThread >= 5)
                    break; 
                System.Threading.Thread.Sleep(1000);
            }
        }

        /// <summary>
        /// Callback for the BeginRead path; the response stream must be passed as the async state.
        /// </summary>
        private void AsyncReadCallback(IAsyncResult ar)
        {
            Stream responseStream = ar.AsyncState as Stream;
            int r= responseStream.EndRead(ar);
            pos += r;
            if (contentLength < 0 && r == 0)
            {
                contentLength = pos;
            }
            percent = contentLength > 0 ? (int)((pos * 100L) / contentLength) : 0;
            fstream.Write(buf, 0, r);
            fstream.Flush();
            if (r > 0 && (pos < contentLength || contentLength < 0))
            { 
                responseStream.BeginRead(buf, 0, BUF_SIZE, downloadCallback,responseStream);
            }
            else
            {
                fstream.Close();

            }
            if (DownloadProgress != null)
            {
                DownloadProgress(this, percent);
            }
            // Only a download that reaches 100 percent is added to the recent downloads list.
            if(percent==100)
            {
                HxzForm.recentDownloadList.AddItem(item);
            }
        }
        public int DPercent
        {
            get
            {
                return percent;
            }
        }
        public String FileName
        {
            get
            {
                return fname;
            }
        }
        public String Status
        {
            get
            {
                // Example: 2048 bytes of a 10240-byte file shows 20%(2/10kb).
                return percent + "%("+ (pos/BUF_SIZE) +"/"+ (contentLength/BUF_SIZE)+"kb)";
               
            }
        }
    }

}
