// Stand-in for the TuesPechkin library (a wrapper of wkhtmltox), which no registry serves here.
// It keeps only what ALROREN.Html2PdfHandler uses and hands the rendering to Debian's wkhtmltopdf
// command; the deployments, which unpack the native library in the real one, only hand on.
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing.Printing;
using System.IO;

namespace TuesPechkin
{
    public enum Unit
    {
        Centimeters
    }

    public class MarginSettings
    {
        public Unit Unit { get; set; }
    }

    public class GlobalSettings
    {
        public PaperKind PaperSize { get; set; }

        public MarginSettings Margins { get; } = new MarginSettings();
    }

    public class LoadSettings
    {
        public Dictionary<string, string> Cookies { get; } = new Dictionary<string, string>();

        public int? RenderDelay { get; set; }
    }

    public class WebSettings
    {
        public bool? LoadImages { get; set; }
    }

    public class ObjectSettings
    {
        public string PageUrl { get; set; }

        public LoadSettings LoadSettings { get; set; }

        public WebSettings WebSettings { get; set; }
    }

    public class HtmlToPdfDocument
    {
        public GlobalSettings GlobalSettings { get; } = new GlobalSettings();

        public List<ObjectSettings> Objects { get; } = new List<ObjectSettings>();
    }

    public interface IConverter
    {
        byte[] Convert(HtmlToPdfDocument document);
    }

    public class TempFolderDeployment
    {
    }

    public class Win32EmbeddedDeployment
    {
        /// <summary>
        /// The deployment is ignored; in TuesPechkin this chain unpacks and loads the wkhtmltox
        /// library, and here nothing is loaded.
        /// </summary>
        public Win32EmbeddedDeployment(TempFolderDeployment physical)
        {
        }
    }

    public class PdfToolset
    {
        public PdfToolset(Win32EmbeddedDeployment deployment)
        {
        }
    }

    public class StandardConverter : IConverter
    {
        public StandardConverter(PdfToolset toolset)
        {
        }

        /// <summary>
        /// TuesPechkin renders in-process through wkhtmltox, but this stub runs a wkhtmltopdf
        /// command with quoted arguments, waits for it to exit, and reads the temporary PDF back. A
        /// run that leaves no file gives an empty array here.
        /// </summary>
        public byte[] Convert(HtmlToPdfDocument document)
        {
            var args = new List<string> { "--quiet" };
            if (document.GlobalSettings.PaperSize != 0)
            {
                args.Add("--page-size");
                args.Add(document.GlobalSettings.PaperSize.ToString());
            }
            foreach (var one in document.Objects)
            {
                if (one.LoadSettings != null)
                {
                    foreach (var cookie in one.LoadSettings.Cookies)
                    {
                        args.Add("--cookie");
                        args.Add(cookie.Key);
                        args.Add(cookie.Value);
                    }
                    if (one.LoadSettings.RenderDelay.HasValue)
                    {
                        args.Add("--javascript-delay");
                        args.Add(one.LoadSettings.RenderDelay.Value.ToString());
                    }
                }
                if (one.WebSettings != null && one.WebSettings.LoadImages.HasValue)
                {
                    args.Add(one.WebSettings.LoadImages.Value ? "--images" : "--no-images");
                }
                args.Add(one.PageUrl);
            }
            string output = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".pdf");
            args.Add(output);
            var start = new ProcessStartInfo("wkhtmltopdf") { UseShellExecute = false };
            foreach (var arg in args)
            {
                start.Arguments += "\"" + arg.Replace("\\", "\\\\").Replace("\"", "\\\"") + "\" ";
            }
            using (var process = Process.Start(start))
            {
                process.WaitForExit();
            }
            if (!File.Exists(output))
            {
                return new byte[0];
            }
            byte[] bytes = File.ReadAllBytes(output);
            File.Delete(output);
            return bytes;
        }
    }
}
