/*
 * Converts the page at a given URL or path into an A4 PDF file with TuesPechkin, and reports
 * failure through a ref parameter instead of throwing. Convert builds load settings from an
 * optional string dictionary, creates the shared converter on its first use, checks the size of
 * the result and then writes the file. The static converter is shared by every instance of the
 * handler.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Printing;
using System.IO;
using TuesPechkin;

namespace ALROREN.Html2PdfHandler
{
    public class Html2PdfHandler : ALROREN.IPdfHandler.IPdfHandler
    {
        // The native toolset can be initialized only once per process, so one converter is kept.
        static IConverter converter;

        public string Id
        {
            get { return "Html2Pdf"; }
        }

        public string Name
        {
            get { return "Html2PdfHandler"; }
        }   

        public string Version
        {
            get { return "20190820"; }
        }

        /// <summary>
        /// Returns true and sets ex to null on success. Any exception, including those thrown by
        /// the size checks, returns false with the exception in ex, and no file is written when the
        /// failure comes before the write.
        /// </summary>
        public bool Convert(string from, string to, object data, ref object ex)
        {
            try
            {
                var loadSettings = new LoadSettings();
                int delay = 0;

                // Any other data type, or null, leaves the cookies empty and the delay at zero.
                if (data is Dictionary<string, string>)
                {
                    var dict = data as Dictionary<string, string>;

                    if (dict != null && dict.Count > 0)
                    {
                        foreach (var one in dict)
                        {
                            // Each entry except RenderDelay becomes a cookie; for example
                            // {"sid":"abc","RenderDelay":"500"} sends the cookie sid=abc and sets
                            // a delay of 500.
                            if (one.Key != "RenderDelay")
                            {
                                loadSettings.Cookies.Add(one.Key, one.Value);
                            }
                            else
                            {
                                // A non-numeric value makes TryParse leave delay at zero, so no
                                // render delay is set.
                                int.TryParse(one.Value, out delay);
                            }
                        }
                    }
                }

                //RenderDelay
                if (delay > 0)
                {
                    loadSettings.RenderDelay = delay;
                }

                var contentConfig = new HtmlToPdfDocument()
                {
                    GlobalSettings =
                    {
                        PaperSize = PaperKind.A4,
                        Margins = { Unit = Unit.Centimeters }
                    },
                    Objects =
                    {
                        new ObjectSettings
                        {
                            PageUrl = from,
                            LoadSettings = loadSettings,
                            WebSettings = new WebSettings { LoadImages = true}
                        }
                    }
                };

                // Created on the first call and reused by all later calls, including calls from
                // other instances.
                if (converter == null)
                    converter = new StandardConverter(new PdfToolset(new Win32EmbeddedDeployment(new TempFolderDeployment())));

                var pdfBytes = converter.Convert(contentConfig);

                if (pdfBytes == null || pdfBytes.Length < 2)
                    throw new FileNotFoundException("转换失败：零字节文件");

                // Results of 2 to 2047 bytes also fail, so only output of at least 2048 bytes
                // reaches the disk.
                if (pdfBytes.Length < 2048)
                    throw new FileNotFoundException("转换失败：空白文件");

                // FileMode.Create overwrites any existing file at the target path.
                using (var f = new FileStream(to, FileMode.Create))
                {
                    f.Write(pdfBytes, 0, pdfBytes.Length);
                }

                ex = null;

                return true;
            }
            catch (Exception e)
            {
                ex = e;
                return false;
            }
        }
    }
}
