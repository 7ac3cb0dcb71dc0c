/*
 * Tests the download path from end to end. The first test puts a chapter into HxzForm's read list
 * by reflection and clicks its download menu. It then releases the HTTP body in three gated pieces
 * and checks the DownLoadForm row's progress text, the completion form, the saved file and the
 * recent-download record. The second test drives FileDownloader directly, once against a body with
 * no length and once against a connection that closes early. WaitFor pumps the message loop so
 * that forms on the test thread keep updating while it waits.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using BrateNia.browse;
using BrateNia.form;
using BrateNia.record;
using filedownload;
using Xunit;

namespace BrateNia.Tests
{
    /// <summary>
    /// Tests in the same xUnit collection never run in parallel, so the tests that build an HxzForm
    /// and touch its statics run one at a time.
    /// </summary>
    [Collection("HxzForm")]
    public class DownloadTests
    {
        /// <summary>
        /// Polls found every 10 ms and returns its first non-null result, failing the test once 20
        /// seconds have passed. Application.DoEvents handles the messages queued for forms on this
        /// thread, so their text and closing can change while the test loops. Callers waiting on a
        /// condition return any non-null object, such as rows, as the signal.
        /// </summary>
        private static T WaitFor<T>(Func<T> found) where T : class
        {
            Stopwatch watch = Stopwatch.StartNew();
            T result;
            while ((result = found()) == null)
            {
                Assert.True(watch.ElapsedMilliseconds < 20000, "timed out");
                Application.DoEvents();
                Thread.Sleep(10);
            }
            return result;
        }

        /// <summary>
        /// Binds a TcpListener to port 0 so the system picks a free port, reads that port, then
        /// frees it for the HttpListener. The url ends in "/" because HttpListener prefixes must.
        /// </summary>
        private static HttpListener Serve(out string url)
        {
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            url = "http://127.0.0.1:" + ((IPEndPoint)probe.LocalEndpoint).Port + "/";
            probe.Stop();
            HttpListener http = new HttpListener();
            http.Prefixes.Add(url);
            http.Start();
            return http;
        }

        [Fact]
        public void DownloadMenuFetchesTheChapterIntoTheProgramsFolderWithProgress()
        {
            // 8192 bytes is 8 kb, the total in the row text. The server thread sends 2048 bytes at
            // once, another 1024 after the first gate.Set and the remaining 5120 after the second.
            byte[] content = new byte[8192];
            new Random(1).NextBytes(content);
            string url;
            HttpListener http = Serve(out url);
            AutoResetEvent gate = new AutoResetEvent(false);
            ThreadPool.QueueUserWorkItem(delegate
            {
                HttpListenerResponse response = http.GetContext().Response;
                response.ContentLength64 = content.Length;
                response.OutputStream.Write(content, 0, 2048);
                response.OutputStream.Flush();
                gate.WaitOne();
                response.OutputStream.Write(content, 2048, 1024);
                response.OutputStream.Flush();
                gate.WaitOne();
                response.OutputStream.Write(content, 3072, content.Length - 3072);
                response.Close();
            });

            string records = Path.GetTempFileName();
            File.Delete(records);
            // The recent-download list is static on HxzForm. It is replaced by one in a deleted
            // temp file with a limit of 7, so it starts empty and the chapter ends up first
            // (checked at 369).
            HxzForm.recentDownloadList = new RecordList(records, 7);
            ItemInfo chapter = new ItemInfo();
            chapter.id = 77;
            chapter.name = "下载测试第一回 03:20";
            chapter.type = ItemInfo.TYPE_URL;
            chapter.url = url + "media/chapter1.mp3";
            ListView readList = new ListView();
            readList.Items.Add(new ListViewItem("下载测试第一回") { Tag = chapter });
            HxzForm form = new HxzForm();
            // Reading Handle creates the form's window before the download starts.
            Assert.NotEqual(IntPtr.Zero, form.Handle);
            BindingFlags flags = BindingFlags.NonPublic | BindingFlags.Instance;
            // ReadList is private, so a ListView holding one row whose Tag is the chapter is put
            // in its place. The menu handler is then called directly with a null sender.
            typeof(HxzForm).GetField("ReadList", flags).SetValue(form, readList);
            typeof(HxzForm).GetMethod("downLoadMenu_Click", flags).Invoke(form, new object[] { null, EventArgs.Empty });

            // Exactly one DownLoadForm with one ListView and one row is expected while the server
            // is still held after its first 2048 bytes.
            DownLoadForm downLoadForm = Application.OpenForms.OfType<DownLoadForm>().Single();
            ListView rows = downLoadForm.Controls.OfType<ListView>().Single();
            Assert.Single(rows.Items);
            gate.Set();
            // Waits until the row shows a percentage. At that point 2048 or 3072 of the 8192 bytes
            // have arrived, so the regex allows a single kilobyte digit. The file name in the row
            // is the list item's text plus .mp3, not the chapter name with its duration.
            WaitFor(() => rows.Items[0].Text.Contains("%(") ? rows : null);
            Assert.Matches(@"^下载测试第一回\.mp3 \d+%\(\d/8kb\)$", rows.Items[0].Text);
            gate.Set();
            // The second Set releases the rest of the body. The test then waits for the form
            // titled 下载完成提示.
            Form done = WaitFor(() => Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Text == "下载完成提示"));

            // Sets the form's DialogResult on the thread that owns it. The row is expected to
            // leave the list afterwards.
            done.Invoke(new MethodInvoker(delegate { done.DialogResult = DialogResult.OK; }));
            WaitFor(() => rows.Items.Count == 0 ? rows : null);
            // The file is expected in HxzMp3 next to the assembly that holds HxzForm, named after
            // the list item's text.
            string folder = Path.GetDirectoryName(typeof(HxzForm).Assembly.Location);
            string file = Path.Combine(folder, "HxzMp3", "下载测试第一回.mp3");
            Assert.Equal(content, File.ReadAllBytes(file));
            Assert.Equal(77, HxzForm.recentDownloadList.ToPageHistory().pageInfos[0].items[0].id);

            File.Delete(file);
            File.Delete(records);
            downLoadForm.Close();
            // As in LoadTimerTests: the notice timer would outlive the disposed form.
            ((System.Windows.Forms.Timer)typeof(HxzForm).GetField("NoticeTimer", flags).GetValue(form)).Enabled = false;
            form.Dispose();
            http.Stop();
        }

        [Fact]
        public void BodyWithoutLengthIsSavedWholeAndAShortBodyIsNotReportedDone()
        {
            byte[] content = new byte[5000];
            new Random(2).NextBytes(content);
            string url;
            HttpListener http = Serve(out url);
            string file = Path.GetTempFileName();

            // No Content-Length: the body is read until it ends.
            ThreadPool.QueueUserWorkItem(delegate
            {
                HttpListenerResponse response = http.GetContext().Response;
                response.SendChunked = true;
                response.OutputStream.Write(content, 0, content.Length);
                response.Close();
            });
            // The body is chunked, so no Content-Length is sent. The test expects the whole 5000
            // bytes on disk and DPercent at 100 once the completion form shows.
            FileDownloader unsized = new FileDownloader(url, file);
            unsized.Start();
            Form done = WaitFor(() => Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Text == "下载完成提示"));
            done.Invoke(new MethodInvoker(delegate { done.DialogResult = DialogResult.OK; }));
            Assert.Equal(100, unsized.DPercent);
            Assert.Equal(content, File.ReadAllBytes(file));

            // The connection closes after 3000 of 5000 bytes: progress stops there.
            http.Stop();
            // A bare TcpListener writes the response by hand, so the server can promise 5000
            // bytes, send only 3000 and then close when the using block ends.
            TcpListener server = new TcpListener(IPAddress.Loopback, 0);
            server.Start();
            ThreadPool.QueueUserWorkItem(delegate
            {
                using (TcpClient client = server.AcceptTcpClient())
                {
                    NetworkStream stream = client.GetStream();
                    // Only the request line is read; the rest of the request is left unread.
                    new StreamReader(stream).ReadLine();
                    byte[] head = System.Text.Encoding.ASCII.GetBytes("HTTP/1.1 200 OK\r\nContent-Length: 5000\r\n\r\n");
                    stream.Write(head, 0, head.Length);
                    stream.Write(content, 0, 3000);
                }
            });
            int reports = 0;
            FileDownloader cut = new FileDownloader("http://127.0.0.1:" + ((IPEndPoint)server.LocalEndpoint).Port + "/", file);
            cut.DownloadProgress += delegate { Interlocked.Increment(ref reports); };
            cut.Start();
            // 3000 of 5000 bytes is 60%, so Status is expected to start with "60%" once the data
            // has arrived.
            WaitFor(() => reports > 0 && cut.Status.StartsWith("60%") ? cut : null);
            // The count of reports is taken after 500 ms and checked again 500 ms later. An
            // unchanged count shows that the progress stopped rather than moving on toward 100.
            Thread.Sleep(500);
            int settled = reports;
            Thread.Sleep(500);
            Assert.Equal(settled, reports);
            Assert.Equal(60, cut.DPercent);
            Assert.DoesNotContain(Application.OpenForms.Cast<Form>(), f => f.Text == "下载完成提示");

            File.Delete(file);
            server.Stop();
        }
    }
}
