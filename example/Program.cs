// Example host: does the part of the program that loads the two plug-ins, through their interfaces.
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace ExampleHost
{
    /// <summary>
    /// Runs one plug-in without a full host, chosen by the first argument.
    /// </summary>
    static class Program
    {
        [STAThread]
        static int Main(string[] args)
        {
            // Each extra argument is split at its first '=', so "a=b=c" gives key "a" and value
            // "b=c"; a repeated key keeps the last value.
            if (args.Length >= 3 && args[0] == "html2pdf")
            {
                var data = new Dictionary<string, string>();
                for (int i = 3; i < args.Length; i++)
                {
                    int eq = args[i].IndexOf('=');
                    data[args[i].Substring(0, eq)] = args[i].Substring(eq + 1);
                }
                ALROREN.IPdfHandler.IPdfHandler handler = new ALROREN.Html2PdfHandler.Html2PdfHandler();
                object ex = null;
                // Failure is reported through the return value, and the exception comes back in
                // ex, which the failure message casts.
                bool ok = handler.Convert(args[1], args[2], data, ref ex);
                Console.WriteLine(ok ? "Converted" : "Failed: " + ((Exception)ex).Message);
                return ok ? 0 : 1;
            }
            // The ca mode needs exactly an input PDF and an output PDF.
            if (args.Length == 3 && args[0] == "ca")
            {
                ICA.ICAInterface ca = new PELVADOR.CA();
                Console.WriteLine("{0} {1} {2} {3} icon {4}", ca.Id, ca.Name, ca.Version, ca.Extension, ca.Icon.Size);
                ca.Init();
                var window = new Form { Text = ca.Name, Width = 800, Height = 600 };
                window.Controls.Add(ca.Panel);
                // Loading and saving wait until the window is shown, so the plug-in panel is
                // already on screen. Closing the window ends Application.Run, and Main returns 0
                // whatever LoadDoc and Save report.
                window.Shown += (sender, e) =>
                {
                    Console.WriteLine("LoadDoc: {0}, seals: {1}", ca.LoadDoc(args[1]), ca.GetSealCount());
                    Console.WriteLine("Save: {0}", ca.Save(args[2]));
                    window.Close();
                };
                Application.Run(window);
                return 0;
            }
            // Exit codes: 0 success, 1 failed conversion, 2 usage.
            Console.WriteLine("usage: ExampleHost html2pdf <from> <to> [key=value ...] | ca <in.pdf> <out.pdf>");
            return 2;
        }
    }
}
