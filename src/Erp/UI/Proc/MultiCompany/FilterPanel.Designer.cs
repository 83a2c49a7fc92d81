#pragma warning disable 1591

namespace Erp.UI.Proc.MultiCompany
{
    using Ice.Lib;
    using Ice.Lib.Framework;
    using System.Collections.Generic;

    public class FilterPanel : Ice.Lib.Framework.EpiBasePanel
    {
        /// <summary>
        /// Required Designer variable.
        /// </summary>
        public Erp.UI.Proc.MultiCompany.ExtCompanyPanel extCompanyPanel;
        private System.ComponentModel.IContainer components = null;

        public FilterPanel()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Designer generated code
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.extCompanyPanel = new Erp.UI.Proc.MultiCompany.ExtCompanyPanel();
            this.SuspendLayout();
            // 
            // extCompanyPanel
            // 
            this.extCompanyPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.extCompanyPanel.EpiGuid = "0d2f4b6a-1c3e-4f5a-8b7d-9e1a3c5e7f80";
            this.extCompanyPanel.Location = new System.Drawing.Point(0, 0);
            this.extCompanyPanel.Name = "extCompanyPanel";
            this.extCompanyPanel.Size = new System.Drawing.Size(540, 350);
            this.extCompanyPanel.TabIndex = 0;
            // 
            // FilterPanel
            // 
            this.Controls.Add(this.extCompanyPanel);
            this.Name = "FilterPanel";
            this.Size = new System.Drawing.Size(540, 350);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
