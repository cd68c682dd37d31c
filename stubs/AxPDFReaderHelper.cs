// Stand-in for the ActiveX wrapper of the vendor's PDF viewer, which no registry serves and which
// Mono cannot host: a plain Windows Forms control that draws no pages. It opens, reads and saves the
// document with PdfPig, and records the menu, status bar and tool settings it is handed.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using UglyToad.PdfPig;
using UglyToad.PdfPig.AcroForms;
using UglyToad.PdfPig.AcroForms.Fields;
using UglyToad.PdfPig.Tokens;

namespace AxiWebPDFHelperLib
{
    public class AxPDFReaderHelper : Control, ISupportInitialize
    {
        readonly Dictionary<string, int> tools = new Dictionary<string, int>();
        byte[] bytes;
        PdfDocument document;

        public AxHost.State OcxState { get; set; }

        public int ShowMenus { get; set; }

        public int ShowState { get; set; }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        public void EnableTools(string names, int state)
        {
            foreach (var name in names.Split(';'))
            {
                tools[name] = state;
            }
        }

        public int WebOpenLocalFile(string path)
        {
            WebClose();
            try
            {
                bytes = File.ReadAllBytes(path);
                document = PdfDocument.Open(bytes);
                return 1;
            }
            catch (Exception)
            {
                bytes = null;
                return 0;
            }
        }

        public int SignatureCount()
        {
            AcroForm form;
            if (document == null || !document.TryGetForm(out form))
            {
                return 0;
            }
            return form.Fields.Count(f => f.FieldType == AcroFieldType.Signature && f.Dictionary.ContainsKey(NameToken.V));
        }

        public int WebSaveLocalFile(string path)
        {
            if (document == null)
            {
                return 0;
            }
            try
            {
                File.WriteAllBytes(path, bytes);
                return 1;
            }
            catch (Exception)
            {
                return 0;
            }
        }

        public void WebClose()
        {
            if (document != null)
            {
                document.Dispose();
                document = null;
            }
        }
    }
}
