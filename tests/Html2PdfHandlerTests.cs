/*
 * Tests for Html2PdfHandler, used only through IPdfHandler. The tests convert a local HTML file
 * and check for a PDF header. They serve one page from a loopback HTTP server to see which data
 * entries arrive as cookies. They also check that failures return false, hand the exception back
 * through the ref argument, and leave no output file.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using ALROREN.IPdfHandler;
using Xunit;

namespace Tests
{
    public class Html2PdfHandlerTests
    {
        readonly IPdfHandler handler = new ALROREN.Html2PdfHandler.Html2PdfHandler();

        /// <summary>
        /// GetTempFileName creates an empty file; the HTML is written to a second path formed by
        /// adding ".html" to that name.
        /// </summary>
        static string Page(string body)
        {
            string path = Path.GetTempFileName() + ".html";
            File.WriteAllText(path, "<html><body>" + body + "</body></html>");
            return path;
        }

        [Fact]
        public void ConvertsLocalHtmlFileToPdf()
        {
            string to = Path.GetTempFileName();
            object ex = null;

            Assert.True(handler.Convert(Page("<h1>Report</h1><p>Some text.</p>"), to, null, ref ex));
            Assert.Null(ex);
            // A PDF file starts with the ASCII bytes "%PDF", so the first four bytes are checked.
            Assert.Equal("%PDF", Encoding.ASCII.GetString(File.ReadAllBytes(to), 0, 4));
        }

        [Fact]
        public async Task SendsDataAsCookiesButNotRenderDelay()
        {
            // Binding to port 0 makes the OS pick a free loopback port; the listener is stopped
            // right away so HttpListener can take that port.
            var port = new TcpListener(IPAddress.Loopback, 0);
            port.Start();
            string url = "http://127.0.0.1:" + ((IPEndPoint)port.LocalEndpoint).Port + "/";
            port.Stop();
            var listener = new HttpListener();
            listener.Prefixes.Add(url);
            listener.Start();
            // Exactly one request is served on a background task, and that task returns the
            // request's Cookie header.
            var cookies = Task.Run(() =>
            {
                var context = listener.GetContext();
                byte[] body = Encoding.UTF8.GetBytes("<html><body><h1>Served page</h1></body></html>");
                context.Response.OutputStream.Write(body, 0, body.Length);
                context.Response.Close();
                return context.Request.Headers["Cookie"];
            });
            // RenderDelay is expected to be used as a setting, not sent as a cookie, while the
            // other two entries must arrive as cookies.
            var data = new Dictionary<string, string> { { "session", "abc" }, { "user", "42" }, { "RenderDelay", "100" } };
            object ex = null;

            Assert.True(handler.Convert(url, Path.GetTempFileName(), data, ref ex));
            // The conversion has already returned here, so the page must have been fetched during
            // Convert.
            string cookie = await cookies;
            listener.Stop();
            Assert.Contains("session=abc", cookie);
            Assert.Contains("user=42", cookie);
            Assert.DoesNotContain("RenderDelay", cookie);
        }

        [Fact]
        public void FailuresReturnFalseAndWriteNoFile()
        {
            string to = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".pdf");
            object ex = null;

            // A missing input file must give a FileNotFoundException through ex.
            Assert.False(handler.Convert(Path.Combine(Path.GetTempPath(), "missing.html"), to, null, ref ex));
            Assert.IsType<FileNotFoundException>(ex);
            Assert.False(File.Exists(to));

            // A page with an empty body must also fail, with the handler's fixed message.
            Assert.False(handler.Convert(Page(""), to, null, ref ex));
            Assert.Equal("转换失败：空白文件", ((Exception)ex).Message);
            Assert.False(File.Exists(to));
        }
    }
}
