/*
 * Implements ICAInterface by wrapping a FrmPELVADOR form whose ActiveX viewer control opens PDF
 * documents, counts their signatures and saves them. Init must run before any other member that
 * touches the form, because it creates the form that Panel, LoadDoc, GetSealCount and Save use.
 * The host embeds the returned Panel to show the viewer. The expected order is Init, then LoadDoc,
 * then Save, which closes the document after writing it.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ICA;
using System.IO;
using System.Reflection;
using System.Drawing;

namespace PELVADOR
{
    public class CA : ICAInterface
    {
        FrmPELVADOR frm;
        public string Id
        {
            get { return "PELVADOR"; }
        }

        public string Name
        {
            get { return "瑞术CA签章"; }
        }

        public string Version
        {
            get { return "20190115"; }
        }

        public Image Icon
        {
            get
            {
                // Resolves the declaring type at runtime so the resource name follows whatever
                // namespace the class is compiled under.
                Type type = MethodInfo.GetCurrentMethod().DeclaringType;
                // The bitmap must be embedded under the namespace-prefixed name, for example
                // "PELVADOR.ca.bmp".
                Stream stream = Assembly.GetExecutingAssembly().GetManifestResourceStream(string.Format("{0}.{1}", type.Namespace, "ca.bmp"));
                using (stream)
                {
                    return Image.FromStream(stream);
                }
            }
        }

        public string Extension
        {
            get { return ".pdf"; }
        }

        public void Init()
        {
            // Reuses an existing form, so repeated Init calls only reapply the control settings
            // below.
            if (frm == null)
            {
                frm = new FrmPELVADOR();
            }
            frm.axiWebAssist.SetParamByName("AUTHORIZECODE", "YOUR_AUTHORIZE_CODE");
            frm.pelvador.ShowMenus = 0;//关闭浏览器所有菜单按钮
            frm.pelvador.ShowState = 0;//关闭显示浏览器状态栏
            frm.pelvador.EnableTools("打开文档;保存文档;另存为;关闭文档", 2);
        }

        public Panel Panel
        {
            get { return frm.panel; }
        }

        public bool LoadDoc(string filePath)
        {
            // The control reports success as any nonzero value; clearing IsClosePdf lets the next
            // Save write through the control again.
            int result = frm.pelvador.WebOpenLocalFile(filePath);
            IsClosePdf = false;
            return result != 0;
        }

        public int GetSealCount()
        {
            // The count comes straight from the viewer control for the currently open document.
            return frm.pelvador.SignatureCount();
        }

        /// <summary>
        /// Static, so it is shared by every CA instance; LoadDoc clears it. After a successful save,
        /// a later Save before the next LoadDoc only checks that the file exists.
        /// </summary>
        static bool IsClosePdf = false;

        public bool Save(string nFilePath)
        {
            if (IsClosePdf)
            {
                return File.Exists(nFilePath);
            }
            else
            {
                bool saved = frm.pelvador.WebSaveLocalFile(nFilePath) != 0;
                if (saved)
                {
                    // Closing here leaves the viewer with no document until LoadDoc is called
                    // again.
                    frm.pelvador.WebClose();
                    IsClosePdf = true;
                }
                return saved;
            }
        }

       
       
        public Dictionary<string, string> GetSignInfo(int index)
        {
            return new Dictionary<string, string>();
        }
        public string GetSignList()
        {
            
            return "";
        }


        public bool SupportLO
        {
            // Returning false tells callers not to use the LO_ members.
            get { return false; }
        }

        public void LO_Init()
        {
            throw new NotImplementedException();
        }

        public string LO_Sign(string data)
        {
            throw new NotImplementedException();
        }


        public string LO_GetCertData()
        {
            throw new NotImplementedException();
        }

        public Dictionary<string, string> LO_GetSignInfo()
        {
            throw new NotImplementedException();
        }
    }
}
