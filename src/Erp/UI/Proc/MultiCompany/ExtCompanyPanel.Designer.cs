#pragma warning disable 1591

namespace Erp.UI.Proc.MultiCompany
{
    using Ice.Lib;
    using Ice.Lib.Framework;
    using Ice.Lib.Searches;
    using Ice.Lib.Customization;
    using Ice.Lib.ExtendedProperties;
    using Ice.Core;
    using System.Collections.Generic;

    public class ExtCompanyPanel : Ice.Lib.Framework.EpiBasePanel
    {
        /// <summary>
        /// Required Designer variable.
        /// </summary>
        public Ice.Lib.Framework.EpiUltraGrid grdExtCompany;
        private Ice.BO.ExtCompanyListDataSet extCompanyListDataSet1;
        internal Ice.Lib.Framework.EpiButton btnClearGroup;
        internal Ice.Lib.Framework.EpiButton btnSelectGroup;
        private Ice.Lib.Framework.EpiButton btnClearAll;
        private Ice.Lib.Framework.EpiButton btnSelectAll;
        private System.ComponentModel.IContainer components = null;

        public ExtCompanyPanel()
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
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("ExtCompanyList", -1);
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ExtCompanyPanel));
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Company");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ExtSystemID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ExtCompanyID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn4 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("TransferMethod");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn5 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ListDelimiter");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn6 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ExtCompanyName");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn7 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("AppServerURL");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn8 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SysRevID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn9 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SysRowID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn10 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("RowMod");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn11 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Selected", 0);
            this.grdExtCompany = new Ice.Lib.Framework.EpiUltraGrid();
            this.extCompanyListDataSet1 = new Ice.BO.ExtCompanyListDataSet();
            this.btnClearGroup = new Ice.Lib.Framework.EpiButton();
            this.btnSelectGroup = new Ice.Lib.Framework.EpiButton();
            this.btnClearAll = new Ice.Lib.Framework.EpiButton();
            this.btnSelectAll = new Ice.Lib.Framework.EpiButton();
            ((System.ComponentModel.ISupportInitialize)(this.grdExtCompany)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.extCompanyListDataSet1)).BeginInit();
            this.SuspendLayout();
            // 
            // grdExtCompany
            // 
            this.grdExtCompany.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.grdExtCompany.BaseCurrencyCols = new string[0];
            this.grdExtCompany.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.grdExtCompany.DataSource = this.extCompanyListDataSet1.ExtCompanyList;
            this.grdExtCompany.DisabledColumns = new string[0];
            ultraGridColumn1.Header.VisiblePosition = 1;
            ultraGridColumn2.Header.VisiblePosition = 2;
            ultraGridColumn3.Header.VisiblePosition = 3;
            ultraGridColumn4.Header.VisiblePosition = 4;
            ultraGridColumn5.Header.VisiblePosition = 5;
            ultraGridColumn6.Header.VisiblePosition = 6;
            ultraGridColumn7.Header.VisiblePosition = 7;
            ultraGridColumn8.Header.VisiblePosition = 8;
            ultraGridColumn9.Header.VisiblePosition = 9;
            ultraGridColumn10.Header.VisiblePosition = 10;
            ultraGridColumn11.Header.VisiblePosition = 0;
            ultraGridBand1.Columns.AddRange(new object[] {
            ultraGridColumn1,
            ultraGridColumn2,
            ultraGridColumn3,
            ultraGridColumn4,
            ultraGridColumn5,
            ultraGridColumn6,
            ultraGridColumn7,
            ultraGridColumn8,
            ultraGridColumn9,
            ultraGridColumn10,
            ultraGridColumn11});
            this.grdExtCompany.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this.grdExtCompany.DisplayLayout.MaxBandDepth = 1;
            this.grdExtCompany.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.grdExtCompany.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.grdExtCompany.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.grdExtCompany.DocCurrencyCols = new string[0];
            this.grdExtCompany.EpiBinding = "DtExtCompany";
            this.grdExtCompany.EpiGuid = "28070f1d-69c0-49ff-90c4-4d1553f2e12d";
            this.grdExtCompany.Location = new System.Drawing.Point(6, 15);
            this.grdExtCompany.Name = "grdExtCompany";
            this.grdExtCompany.PreserveColSettings = new string[0];
            this.grdExtCompany.Size = new System.Drawing.Size(528, 287);
            this.grdExtCompany.TabIndex = 54;
            // 
            // extCompanyListDataSet1
            // 
            this.extCompanyListDataSet1.DataSetName = "extCompanyListDataSet";
            this.extCompanyListDataSet1.Locale = new System.Globalization.CultureInfo("en-US");
            this.extCompanyListDataSet1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // btnClearGroup
            // 
            this.btnClearGroup.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.btnClearGroup.DBColumn = "ClearButton";
            this.btnClearGroup.EpiBinding = "DtExtCompany.ClearButton";
            this.btnClearGroup.EpiGuid = "3bb9a939-79a7-4410-9aab-52716aeecfca";
            this.btnClearGroup.Location = new System.Drawing.Point(258, 325);
            this.btnClearGroup.Name = "btnClearGroup";
            this.btnClearGroup.ReadOnly = true;
            this.btnClearGroup.Size = new System.Drawing.Size(120, 22);
            this.btnClearGroup.TabIndex = 60;
            resources.ApplyResources(this.btnClearGroup, "btnClearGroup");
            this.btnClearGroup.UseOsThemes = Infragistics.Win.DefaultableBoolean.True;
            // 
            // btnSelectGroup
            // 
            this.btnSelectGroup.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.btnSelectGroup.DBColumn = "SelectButton";
            this.btnSelectGroup.EpiBinding = "DtExtCompany.SelectButton";
            this.btnSelectGroup.EpiGuid = "4b01e9f7-27c3-4f8d-a704-357c3197a008";
            this.btnSelectGroup.Location = new System.Drawing.Point(132, 325);
            this.btnSelectGroup.Name = "btnSelectGroup";
            this.btnSelectGroup.ReadOnly = true;
            this.btnSelectGroup.Size = new System.Drawing.Size(120, 22);
            this.btnSelectGroup.TabIndex = 59;
            resources.ApplyResources(this.btnSelectGroup, "btnSelectGroup");
            this.btnSelectGroup.UseOsThemes = Infragistics.Win.DefaultableBoolean.True;
            // 
            // btnClearAll
            // 
            this.btnClearAll.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.btnClearAll.DBColumn = "ClearAll";
            this.btnClearAll.EpiBinding = "DtExtCompany.ClearAll";
            this.btnClearAll.EpiGuid = "162d593f-d829-4fb9-b55d-1d4ad5f8478d";
            this.btnClearAll.Location = new System.Drawing.Point(384, 325);
            this.btnClearAll.Name = "btnClearAll";
            this.btnClearAll.Size = new System.Drawing.Size(120, 22);
            this.btnClearAll.TabIndex = 61;
            resources.ApplyResources(this.btnClearAll, "btnClearAll");
            this.btnClearAll.UseOsThemes = Infragistics.Win.DefaultableBoolean.True;
            // 
            // btnSelectAll
            // 
            this.btnSelectAll.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.btnSelectAll.DBColumn = "SelectAll";
            this.btnSelectAll.EpiBinding = "DtExtCompany.SelectAll";
            this.btnSelectAll.EpiGuid = "d60d2047-e032-4932-ac06-02a9f3650c94";
            this.btnSelectAll.Location = new System.Drawing.Point(6, 325);
            this.btnSelectAll.Name = "btnSelectAll";
            this.btnSelectAll.Size = new System.Drawing.Size(120, 22);
            this.btnSelectAll.TabIndex = 58;
            resources.ApplyResources(this.btnSelectAll, "btnSelectAll");
            this.btnSelectAll.UseOsThemes = Infragistics.Win.DefaultableBoolean.True;
            // 
            // ExtCompanyPanel
            // 
            this.Controls.Add(this.btnClearGroup);
            this.Controls.Add(this.btnSelectGroup);
            this.Controls.Add(this.btnClearAll);
            this.Controls.Add(this.btnSelectAll);
            this.Controls.Add(this.grdExtCompany);
            this.Name = "ExtCompanyPanel";
            this.Size = new System.Drawing.Size(540, 350);
            this.Controls.SetChildIndex(this.grdExtCompany, 0);
            this.Controls.SetChildIndex(this.btnSelectAll, 0);
            this.Controls.SetChildIndex(this.btnClearAll, 0);
            this.Controls.SetChildIndex(this.btnSelectGroup, 0);
            this.Controls.SetChildIndex(this.btnClearGroup, 0);
            ((System.ComponentModel.ISupportInitialize)(this.grdExtCompany)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.extCompanyListDataSet1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
