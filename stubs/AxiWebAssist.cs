// Stand-in for the ActiveX wrapper of the vendor's assist control, which no registry serves and
// which Mono cannot host: a plain Windows Forms control that keeps the parameters it is handed.
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace AxiWebAssistLib
{
    public class AxiWebAssist : Control, ISupportInitialize
    {
        readonly Dictionary<string, string> parameters = new Dictionary<string, string>();

        public AxHost.State OcxState { get; set; }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        public void SetParamByName(string name, string value)
        {
            parameters[name] = value;
        }
    }
}
