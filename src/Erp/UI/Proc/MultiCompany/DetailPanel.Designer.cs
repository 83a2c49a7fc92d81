#pragma warning disable 1591

namespace Erp.UI.Proc.MultiCompany
{
    using Ice.Lib;
    using Ice.Lib.Framework;
    using System.Collections.Generic;

    public class DetailPanel : Ice.Lib.Framework.EpiBasePanel
    {
        /// <summary>
        /// Required Designer variable.
        /// </summary>
        internal Ice.Lib.Framework.EpiButton btnExtCompany;
        public Ice.Lib.Framework.EpiTextBox txtExtCompany;
        private System.Windows.Forms.Label lblLogFile;
        public Ice.Lib.Framework.EpiTextBox txtLogFile;
        public Ice.Lib.Framework.EpiButton btnPath;
        private System.Windows.Forms.Label lblLogLevel;
        public Ice.Lib.Framework.EpiCombo cboLogLevel;
        private System.Windows.Forms.Label lblSchedule;
        public Ice.Lib.Framework.EpiCombo cboSchedule;
        internal Ice.Lib.Framework.EpiCheckBox chkRecurringTask;
        internal Ice.Lib.Framework.EpiButton btnSubmit;
        private System.ComponentModel.IContainer components = null;

        public DetailPanel()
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DetailPanel));
            this.btnExtCompany = new Ice.Lib.Framework.EpiButton();
            this.txtExtCompany = new Ice.Lib.Framework.EpiTextBox();
            this.lblLogFile = new System.Windows.Forms.Label();
            this.txtLogFile = new Ice.Lib.Framework.EpiTextBox();
            this.btnPath = new Ice.Lib.Framework.EpiButton();
            this.lblLogLevel = new System.Windows.Forms.Label();
            this.cboLogLevel = new Ice.Lib.Framework.EpiCombo();
            this.lblSchedule = new System.Windows.Forms.Label();
            this.cboSchedule = new Ice.Lib.Framework.EpiCombo();
            this.chkRecurringTask = new Ice.Lib.Framework.EpiCheckBox();
            this.btnSubmit = new Ice.Lib.Framework.EpiButton();
            this.SuspendLayout();
            // 
            // btnExtCompany
            // 
            this.btnExtCompany.EpiBinding = "ReportParam.ExtCompanyList";
            this.btnExtCompany.EpiGuid = "5c1e0a8e-2d6b-4f4e-9a51-0d3c6f7b8a12";
            this.btnExtCompany.Location = new System.Drawing.Point(6, 12);
            this.btnExtCompany.Name = "btnExtCompany";
            this.btnExtCompany.Size = new System.Drawing.Size(140, 22);
            this.btnExtCompany.TabIndex = 0;
            resources.ApplyResources(this.btnExtCompany, "btnExtCompany");
            // 
            // txtExtCompany
            // 
            this.txtExtCompany.EpiGuid = "8f2b4c6d-1e3a-4b5c-9d7e-2a4c6e8f0b13";
            this.txtExtCompany.Location = new System.Drawing.Point(152, 13);
            this.txtExtCompany.Name = "txtExtCompany";
            this.txtExtCompany.ReadOnly = true;
            this.txtExtCompany.Size = new System.Drawing.Size(220, 20);
            this.txtExtCompany.TabIndex = 1;
            // 
            // lblLogFile
            // 
            this.lblLogFile.Location = new System.Drawing.Point(6, 42);
            this.lblLogFile.Name = "lblLogFile";
            this.lblLogFile.Size = new System.Drawing.Size(140, 20);
            this.lblLogFile.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            resources.ApplyResources(this.lblLogFile, "lblLogFile");
            // 
            // txtLogFile
            // 
            this.txtLogFile.EpiBinding = "ReportParam.LogFilename";
            this.txtLogFile.EpiGuid = "3d5f7a9b-2c4e-4f6a-8b0c-3e5a7c9e1d24";
            this.txtLogFile.Location = new System.Drawing.Point(152, 42);
            this.txtLogFile.Name = "txtLogFile";
            this.txtLogFile.Size = new System.Drawing.Size(330, 20);
            this.txtLogFile.TabIndex = 2;
            // 
            // btnPath
            // 
            this.btnPath.EpiGuid = "6a8c0e2f-4b6d-4a8c-9e1f-4b6d8f0a2e35";
            this.btnPath.Location = new System.Drawing.Point(488, 41);
            this.btnPath.Name = "btnPath";
            this.btnPath.Size = new System.Drawing.Size(28, 22);
            this.btnPath.TabIndex = 3;
            resources.ApplyResources(this.btnPath, "btnPath");
            // 
            // lblLogLevel
            // 
            this.lblLogLevel.Location = new System.Drawing.Point(6, 70);
            this.lblLogLevel.Name = "lblLogLevel";
            this.lblLogLevel.Size = new System.Drawing.Size(140, 21);
            this.lblLogLevel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            resources.ApplyResources(this.lblLogLevel, "lblLogLevel");
            // 
            // cboLogLevel
            // 
            this.cboLogLevel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboLogLevel.EpiBinding = "ReportParam.LogLevel";
            this.cboLogLevel.EpiGuid = "9b1d3f5a-6c8e-4b0d-8f2a-5c7e9a1b3f46";
            this.cboLogLevel.Location = new System.Drawing.Point(152, 70);
            this.cboLogLevel.Name = "cboLogLevel";
            this.cboLogLevel.Size = new System.Drawing.Size(160, 21);
            this.cboLogLevel.TabIndex = 4;
            // 
            // lblSchedule
            // 
            this.lblSchedule.Location = new System.Drawing.Point(6, 98);
            this.lblSchedule.Name = "lblSchedule";
            this.lblSchedule.Size = new System.Drawing.Size(140, 21);
            this.lblSchedule.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            resources.ApplyResources(this.lblSchedule, "lblSchedule");
            // 
            // cboSchedule
            // 
            this.cboSchedule.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboSchedule.EpiBinding = "ReportParam.AgentSchedNum";
            this.cboSchedule.EpiGuid = "2e4a6c8b-7d9f-4c1e-9a3b-6d8f0b2c4a57";
            this.cboSchedule.Location = new System.Drawing.Point(152, 98);
            this.cboSchedule.Name = "cboSchedule";
            this.cboSchedule.Size = new System.Drawing.Size(160, 21);
            this.cboSchedule.TabIndex = 5;
            // 
            // chkRecurringTask
            // 
            this.chkRecurringTask.Enabled = false;
            this.chkRecurringTask.EpiBinding = "ReportParam.RecurringTask";
            this.chkRecurringTask.EpiGuid = "7f9b1d3e-8a0c-4d2f-8b4c-7e9a1c3d5b68";
            this.chkRecurringTask.Location = new System.Drawing.Point(322, 98);
            this.chkRecurringTask.Name = "chkRecurringTask";
            this.chkRecurringTask.Size = new System.Drawing.Size(120, 21);
            this.chkRecurringTask.TabIndex = 6;
            resources.ApplyResources(this.chkRecurringTask, "chkRecurringTask");
            // 
            // btnSubmit
            // 
            this.btnSubmit.EpiBinding = "ReportParam.Submit";
            this.btnSubmit.EpiGuid = "4c6e8a0d-9b1f-4e3a-9c5d-8f0b2d4e6c79";
            this.btnSubmit.Location = new System.Drawing.Point(152, 130);
            this.btnSubmit.Name = "btnSubmit";
            this.btnSubmit.Size = new System.Drawing.Size(120, 22);
            this.btnSubmit.TabIndex = 7;
            resources.ApplyResources(this.btnSubmit, "btnSubmit");
            // 
            // DetailPanel
            // 
            this.Controls.Add(this.btnExtCompany);
            this.Controls.Add(this.txtExtCompany);
            this.Controls.Add(this.lblLogFile);
            this.Controls.Add(this.txtLogFile);
            this.Controls.Add(this.btnPath);
            this.Controls.Add(this.lblLogLevel);
            this.Controls.Add(this.cboLogLevel);
            this.Controls.Add(this.lblSchedule);
            this.Controls.Add(this.cboSchedule);
            this.Controls.Add(this.chkRecurringTask);
            this.Controls.Add(this.btnSubmit);
            this.Name = "DetailPanel";
            this.Size = new System.Drawing.Size(540, 323);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
