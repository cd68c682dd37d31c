namespace PELVADOR
{
    partial class FrmPELVADOR
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmPELVADOR));
            this.panel = new System.Windows.Forms.Panel();
            this.axiWebAssist = new AxiWebAssistLib.AxiWebAssist();
            this.pelvador = new AxiWebPDFHelperLib.AxPDFReaderHelper();
            this.panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.axiWebAssist)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pelvador)).BeginInit();
            this.SuspendLayout();
            // 
            // panel
            // 
            this.panel.Controls.Add(this.pelvador);
            this.panel.Controls.Add(this.axiWebAssist);
            this.panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel.Location = new System.Drawing.Point(0, 0);
            this.panel.Name = "panel";
            this.panel.Size = new System.Drawing.Size(1052, 665);
            this.panel.TabIndex = 0;
            // 
            // axiWebAssist
            // 
            this.axiWebAssist.Enabled = true;
            this.axiWebAssist.Location = new System.Drawing.Point(8, 8);
            this.axiWebAssist.Name = "axiWebAssist";
            this.axiWebAssist.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("axiWebAssist.OcxState")));
            this.axiWebAssist.Size = new System.Drawing.Size(100, 50);
            this.axiWebAssist.TabIndex = 1;
            // 
            // pelvador
            // 
            this.pelvador.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pelvador.Enabled = true;
            this.pelvador.Location = new System.Drawing.Point(0, 0);
            this.pelvador.Name = "pelvador";
            this.pelvador.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("pelvador.OcxState")));
            this.pelvador.Size = new System.Drawing.Size(1052, 665);
            this.pelvador.TabIndex = 0;
            // 
            // FrmPELVADOR
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1052, 665);
            this.Controls.Add(this.panel);
            this.Name = "FrmPELVADOR";
            this.Text = "FrmPELVADOR";
            this.panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.axiWebAssist)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pelvador)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        public System.Windows.Forms.Panel panel;
        public AxiWebPDFHelperLib.AxPDFReaderHelper pelvador;
        public AxiWebAssistLib.AxiWebAssist axiWebAssist;
    }
}
