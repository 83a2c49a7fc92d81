/*
 * Collects the settings for a multi-company process and submits it through the shared transaction.
 * The user picks external companies in a grid and fills in schedule, log level and log file
 * options. The constructor builds the layout, binds the transaction to the status bar, and hooks
 * grid, button and data-view events; Dispose unhooks the same handlers. Selection changes flow
 * into trans_DataChanged, which summarizes the checked grid rows into one text box. OnFormLoaded
 * loads stored parameters from the launch options and creates the log file if it is missing. The
 * Submit tool calls the transaction's Generate method directly.
 */
namespace Erp.UI.Proc.MultiCompany
{
    using Ice.Core;
    using Ice.Lib.Framework;
    using Ice.Lib.Searches;
    using Ice.Lib.SearchExtenders;
    using Ice.Lib.Report;
    using Ice.Lib.Customization;
    using Ice.DataProviders;
    using Ice.UI.FormFunctions;
    using Ice.UI.Forms;
    using Ice.Lib.Framework.FeatureSvc;
    using Ice.Lib.ExtendedProps;
    using Ice.Lib.ExtendedProps.Util;
    using Infragistics.Win;
	using Infragistics.Win.UltraWinGrid;
    using System;
    using System.ComponentModel;
    using System.Collections.Generic;
    using System.Data;
    using System.Drawing;
    using System.Text;
    using System.Windows.Forms;

    public class MultiCompanyProcForm : EpiBaseForm
    {
        private Infragistics.Win.UltraWinStatusBar.UltraStatusBar baseStatusBar;
        private Infragistics.Win.UltraWinDock.UltraDockManager baseDockManager;
        private IContainer components = null;
        private EpiRetrievalSequencer retrieverSet;

        public MainPanel mainPanel1;
        /// <summary>
        /// Set only by the EpiTransaction constructor. Every handler, summary and tool action below
        /// goes through it.
        /// </summary>
        private Transaction trans;
        /// <summary>
        /// Empty until SetupCombos fills it from the log-level code list; it then backs
        /// cboLogLevel.
        /// </summary>
        private System.Data.DataTable dtLogLevel;
		private Infragistics.Win.UltraWinDock.UnpinnedTabArea _ReportFormUnpinnedTabAreaLeft;
		private Infragistics.Win.UltraWinDock.UnpinnedTabArea _ReportFormUnpinnedTabAreaRight;
		private Infragistics.Win.UltraWinDock.UnpinnedTabArea _ReportFormUnpinnedTabAreaTop;
		private Infragistics.Win.UltraWinDock.UnpinnedTabArea _ReportFormUnpinnedTabAreaBottom;
		private Infragistics.Win.UltraWinDock.WindowDockingArea windowDockingArea1;
		private Infragistics.Win.UltraWinDock.DockableWindow dockableWindow1;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _ReportForm_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager baseToolbarsManager;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _ReportForm_Toolbars_Dock_Area_Right;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _ReportForm_Toolbars_Dock_Area_Bottom;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _ReportForm_Toolbars_Dock_Area_Top;
		private Infragistics.Win.UltraWinDock.AutoHideControl _ReportFormAutoHideControl;

        /// <summary>
        /// Builds only the layout. No transaction is bound and no event handlers are hooked here.
        /// </summary>
        public MultiCompanyProcForm(Win2WebArgs args)
        {
            InitializeComponent();
        }


        public MultiCompanyProcForm(EpiTransaction iTrans)
            : base(iTrans)
        {
            // InitializeComponent must run first, because the status panel keyed "sbpStatus" and
            // the toolbars manager are created there.
            InitializeComponent();
            this.trans = (Transaction) iTrans;
            this.trans.StatusPanel = this.baseStatusBar.Panels["sbpStatus"];
            base.SetupToolbarImages(this.baseToolbarsManager);
            mainPanel1.ActivateSheet("selection");

            this.retrieverSet = new EpiRetrievalSequencer(this.trans);

            // Stays empty here; SetupCombos fills it when the display is set up.
            this.dtLogLevel = new System.Data.DataTable();

			this.mainPanel1.detailPanel1.btnPath.Click += new EventHandler(this.btnPath_Click);
			// Deleting grid rows changes the selection, so it re-notifies the parameter view to
			// refresh the summary text.
			this.mainPanel1.filterPanel1.extCompanyPanel.grdExtCompany.AfterRowsDeleted += new System.EventHandler(this.grdExtCompany_AfterRowsDeleted);

			this.mainPanel1.filterPanel1.extCompanyPanel.btnClearGroup.Click += new System.EventHandler(this.btnClearGroup_Click);
			this.mainPanel1.filterPanel1.extCompanyPanel.btnSelectGroup.Click += new System.EventHandler(this.btnSelectGroup_Click);

            // Both this view notification and DataChanged end in trans_DataChanged, so the summary
            // text follows either source.
            this.trans.ReportParmsView.EpiViewNotification += new EpiViewNotification(ReportParmsView_EpiViewNotification);

            this.trans.DataChanged += new Transaction.DataChangedHandler(trans_DataChanged);
        }

		private void grdExtCompany_AfterRowsDeleted(object sender, EventArgs e)
		{
			// Passes the view's current row and column, which routes back into
			// ReportParmsView_EpiViewNotification.
			this.trans.ReportParmsView.Notify(new EpiNotifyArgs(this, this.trans.ReportParmsView.Row, this.trans.ReportParmsView.Column)); 
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				// If any removal throws, the message names the form and disposal of components
				// still continues.
				try
				{
					this.mainPanel1.filterPanel1.extCompanyPanel.btnClearGroup.Click -= new System.EventHandler(this.btnClearGroup_Click);
					this.mainPanel1.filterPanel1.extCompanyPanel.btnSelectGroup.Click -= new System.EventHandler(this.btnSelectGroup_Click);
					
					this.trans.DataChanged -= new Transaction.DataChangedHandler(trans_DataChanged);

					this.mainPanel1.filterPanel1.extCompanyPanel.grdExtCompany.AfterRowsDeleted -= new System.EventHandler(this.grdExtCompany_AfterRowsDeleted);

					this.trans.ReportParmsView.EpiViewNotification -= new EpiViewNotification(ReportParmsView_EpiViewNotification);

					// The Load handler is attached in InitializeComponent rather than the
					// constructor, but it is detached here with the rest.
					this.Load -= new System.EventHandler(this.ReportForm_Load);

					this.mainPanel1.detailPanel1.btnPath.Click -= new EventHandler(this.btnPath_Click);
				}
				catch 
				{
					Ice.Lib.EpiMessageBox.Show(EpiString.GetString("EventDeregError") + this.Name);
				}

				if (this.components != null)
				{
					this.components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

        /// <summary>
        /// Tool keys such as "PrintTool", "SubmitTool", "GenerateTool" and "ActionsMenu", and the
        /// panel key "sbpStatus", are looked up by key elsewhere in this class. Renaming them here
        /// breaks those lookups.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.UltraWinStatusBar.UltraStatusPanel ultraStatusPanel1 = new Infragistics.Win.UltraWinStatusBar.UltraStatusPanel();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MultiCompanyProcForm));
            Infragistics.Win.UltraWinStatusBar.UltraStatusPanel ultraStatusPanel2 = new Infragistics.Win.UltraWinStatusBar.UltraStatusPanel();
            Infragistics.Win.UltraWinStatusBar.UltraStatusPanel ultraStatusPanel3 = new Infragistics.Win.UltraWinStatusBar.UltraStatusPanel();
            Infragistics.Win.UltraWinStatusBar.UltraStatusPanel ultraStatusPanel4 = new Infragistics.Win.UltraWinStatusBar.UltraStatusPanel();
            Infragistics.Win.UltraWinDock.DockAreaPane dockAreaPane1 = new Infragistics.Win.UltraWinDock.DockAreaPane(Infragistics.Win.UltraWinDock.DockedLocation.DockedTop, new System.Guid("b97c0af4-6ed5-4d5b-ada5-2941b8c15b25"));
            Infragistics.Win.UltraWinDock.DockableControlPane dockableControlPane1 = new Infragistics.Win.UltraWinDock.DockableControlPane(new System.Guid("c275f8f4-51c0-43c4-b71d-c8304aa72e32"), new System.Guid("00000000-0000-0000-0000-000000000000"), -1, new System.Guid("b97c0af4-6ed5-4d5b-ada5-2941b8c15b25"), -1);
			Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar1 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("MainMenu");
			Infragistics.Win.UltraWinToolbars.PopupMenuTool fileMenu = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("FileMenu");
			Infragistics.Win.UltraWinToolbars.PopupMenuTool editMenu = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("EditMenu");
			Infragistics.Win.UltraWinToolbars.PopupMenuTool viewMenu = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("ViewMenu");
			Infragistics.Win.UltraWinToolbars.PopupMenuTool favoritesMenu = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("FavoritesMenu");
			Infragistics.Win.UltraWinToolbars.PopupMenuTool toolsMenu = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("ToolsMenu");
			Infragistics.Win.UltraWinToolbars.PopupMenuTool actionsMenu = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("ActionsMenu");
			Infragistics.Win.UltraWinToolbars.PopupMenuTool helpMenu = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("HelpMenu");
			Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar2 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("Standard Tools");
			Infragistics.Win.UltraWinToolbars.ButtonTool generateTool = new Infragistics.Win.UltraWinToolbars.ButtonTool("GenerateTool");
			Infragistics.Win.UltraWinToolbars.ButtonTool submitTool = new Infragistics.Win.UltraWinToolbars.ButtonTool("SubmitTool");
			Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar3 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("Navigation Toolbar");
			Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool7 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("FileMenu");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool7 = new Infragistics.Win.UltraWinToolbars.ButtonTool("SubmitTool");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool8 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ExitTool");
			Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool8 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("EditMenu");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool10 = new Infragistics.Win.UltraWinToolbars.ButtonTool("CutTool");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool11 = new Infragistics.Win.UltraWinToolbars.ButtonTool("CopyTool");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool12 = new Infragistics.Win.UltraWinToolbars.ButtonTool("PasteTool");
			Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool9 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("HelpMenu");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool16 = new Infragistics.Win.UltraWinToolbars.ButtonTool("AboutTool");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool9 = new Infragistics.Win.UltraWinToolbars.ButtonTool("NewTool");
			Infragistics.Win.Appearance appearance31 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance32 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool saveTool = new Infragistics.Win.UltraWinToolbars.ButtonTool("SaveTool");
			Infragistics.Win.Appearance appearance33 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance34 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool deleteTool = new Infragistics.Win.UltraWinToolbars.ButtonTool("DeleteTool");
			Infragistics.Win.Appearance appearance35 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance36 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool exitTool = new Infragistics.Win.UltraWinToolbars.ButtonTool("ExitTool");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool13 = new Infragistics.Win.UltraWinToolbars.ButtonTool("CutTool");
			Infragistics.Win.Appearance appearance37 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance38 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool14 = new Infragistics.Win.UltraWinToolbars.ButtonTool("CopyTool");
			Infragistics.Win.Appearance appearance39 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance40 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool15 = new Infragistics.Win.UltraWinToolbars.ButtonTool("PasteTool");
			Infragistics.Win.Appearance appearance41 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance42 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool aboutTool = new Infragistics.Win.UltraWinToolbars.ButtonTool("AboutTool");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool17 = new Infragistics.Win.UltraWinToolbars.ButtonTool("PrintTool");
			Infragistics.Win.Appearance appearance43 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance44 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool18 = new Infragistics.Win.UltraWinToolbars.ButtonTool("PrintPreviewTool");
			Infragistics.Win.Appearance appearance45 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance46 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool10 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("ToolsMenu");
			Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool1 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("CustomizeTool", "");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool23 = new Infragistics.Win.UltraWinToolbars.ButtonTool("SaveCustomTool");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool24 = new Infragistics.Win.UltraWinToolbars.ButtonTool("TransUIUtilTool");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool26 = new Infragistics.Win.UltraWinToolbars.ButtonTool("RefreshTranslationTool");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool28 = new Infragistics.Win.UltraWinToolbars.ButtonTool("OptionsTool");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool29 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ResetLayoutsTool");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool21 = new Infragistics.Win.UltraWinToolbars.ButtonTool("SaveCustomTool");
			Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool2 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("CustomizeTool", "");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool25 = new Infragistics.Win.UltraWinToolbars.ButtonTool("logoTool");
			Infragistics.Win.UltraWinToolbars.ButtonTool transUIUtilTool = new Infragistics.Win.UltraWinToolbars.ButtonTool("TransUIUtilTool");
			Infragistics.Win.UltraWinToolbars.ButtonTool refreshTranslationTool = new Infragistics.Win.UltraWinToolbars.ButtonTool("RefreshTranslationTool");
			Infragistics.Win.UltraWinToolbars.ButtonTool optionsTool = new Infragistics.Win.UltraWinToolbars.ButtonTool("OptionsTool");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool27 = new Infragistics.Win.UltraWinToolbars.ButtonTool("PrimarySearchTool");
			Infragistics.Win.Appearance appearance47 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool30 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ResetLayoutsTool");
			Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool12 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("NewMenuTool");
			Infragistics.Win.UltraWinToolbars.ControlContainerTool controlContainerTool1 = new Infragistics.Win.UltraWinToolbars.ControlContainerTool("NavigationTool");
			Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool13 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("ViewMenu");
			Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool14 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("FavoritesMenu");
			Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool15 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("ActionsMenu");
			Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool16 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("SaveMenuTool");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool31 = new Infragistics.Win.UltraWinToolbars.ButtonTool("UndoTool");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool32 = new Infragistics.Win.UltraWinToolbars.ButtonTool("GenerateTool");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool33 = new Infragistics.Win.UltraWinToolbars.ButtonTool("SubmitTool");
			mainPanel1 = new MainPanel();
			this.baseStatusBar = new Infragistics.Win.UltraWinStatusBar.UltraStatusBar();
			this.baseDockManager = new Infragistics.Win.UltraWinDock.UltraDockManager(this.components);
			this._ReportFormUnpinnedTabAreaLeft = new Infragistics.Win.UltraWinDock.UnpinnedTabArea();
			this._ReportFormUnpinnedTabAreaRight = new Infragistics.Win.UltraWinDock.UnpinnedTabArea();
			this._ReportFormUnpinnedTabAreaTop = new Infragistics.Win.UltraWinDock.UnpinnedTabArea();
			this._ReportFormUnpinnedTabAreaBottom = new Infragistics.Win.UltraWinDock.UnpinnedTabArea();
			this._ReportFormAutoHideControl = new Infragistics.Win.UltraWinDock.AutoHideControl();
			this.windowDockingArea1 = new Infragistics.Win.UltraWinDock.WindowDockingArea();
			this.dockableWindow1 = new Infragistics.Win.UltraWinDock.DockableWindow();
			this.baseToolbarsManager = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
			this._ReportForm_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this._ReportForm_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this._ReportForm_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this._ReportForm_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			((System.ComponentModel.ISupportInitialize)(this.baseStatusBar)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.baseDockManager)).BeginInit();
			this.windowDockingArea1.SuspendLayout();
			this.dockableWindow1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.baseToolbarsManager)).BeginInit();
			this.SuspendLayout();
			// 
			// mainPanel1
			// 
			this.mainPanel1.AutoScroll = true;
			this.mainPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.mainPanel1.EpiGuid = "fe82f215-6e19-44e7-82b2-1879488843ef";
			this.mainPanel1.EpiSelectedSheet = "selection";
			this.mainPanel1.Location = new System.Drawing.Point(0, 18);
			this.mainPanel1.Name = "mainPanel1";
			this.mainPanel1.Size = new System.Drawing.Size(785, 245);
			this.mainPanel1.TabIndex = 0;
			// 
			// baseStatusBar
			// 
			this.baseStatusBar.Location = new System.Drawing.Point(0, 317);
			this.baseStatusBar.Name = "baseStatusBar";
			ultraStatusPanel1.Key = "sbpStatus";
			ultraStatusPanel1.SizingMode = Infragistics.Win.UltraWinStatusBar.PanelSizingMode.Spring;
			resources.ApplyResources(ultraStatusPanel1, "ultraStatusPanel1");
			ultraStatusPanel2.Key = "sbpCompany";
			ultraStatusPanel2.SizingMode = Infragistics.Win.UltraWinStatusBar.PanelSizingMode.Automatic;
			resources.ApplyResources(ultraStatusPanel2, "ultraStatusPanel2");
			ultraStatusPanel3.Key = "sbpDate";
			ultraStatusPanel3.SizingMode = Infragistics.Win.UltraWinStatusBar.PanelSizingMode.Automatic;
			ultraStatusPanel3.Style = Infragistics.Win.UltraWinStatusBar.PanelStyle.CurrentDate;
			resources.ApplyResources(ultraStatusPanel3, "ultraStatusPanel3");
			ultraStatusPanel4.Key = "sbpTime";
			ultraStatusPanel4.SizingMode = Infragistics.Win.UltraWinStatusBar.PanelSizingMode.Automatic;
			ultraStatusPanel4.Style = Infragistics.Win.UltraWinStatusBar.PanelStyle.CurrentTime;
			resources.ApplyResources(ultraStatusPanel4, "ultraStatusPanel4");
			this.baseStatusBar.Panels.AddRange(new Infragistics.Win.UltraWinStatusBar.UltraStatusPanel[] {
            ultraStatusPanel1,
            ultraStatusPanel2,
            ultraStatusPanel3,
            ultraStatusPanel4});
			this.baseStatusBar.Size = new System.Drawing.Size(785, 20);
			this.baseStatusBar.TabIndex = 0;
			// 
			// baseDockManager
			// 
			dockAreaPane1.ChildPaneStyle = Infragistics.Win.UltraWinDock.ChildPaneStyle.TabGroup;
			dockableControlPane1.Control = this.mainPanel1;
			dockableControlPane1.OriginalControlBounds = new System.Drawing.Rectangle(16, 24, 504, 192);
			dockableControlPane1.Size = new System.Drawing.Size(785, 200);
			resources.ApplyResources(dockableControlPane1, "dockableControlPane1");
			dockAreaPane1.Panes.AddRange(new Infragistics.Win.UltraWinDock.DockablePaneBase[] {
            dockableControlPane1});
			dockAreaPane1.Size = new System.Drawing.Size(785, 263);
			this.baseDockManager.DockAreas.AddRange(new Infragistics.Win.UltraWinDock.DockAreaPane[] {
            dockAreaPane1});
			this.baseDockManager.HostControl = this;
			this.baseDockManager.ShowCloseButton = false;
			// 
			// _ReportFormUnpinnedTabAreaLeft
			// 
			this._ReportFormUnpinnedTabAreaLeft.Dock = System.Windows.Forms.DockStyle.Left;
			this._ReportFormUnpinnedTabAreaLeft.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this._ReportFormUnpinnedTabAreaLeft.Location = new System.Drawing.Point(0, 77);
			this._ReportFormUnpinnedTabAreaLeft.Name = "_ReportFormUnpinnedTabAreaLeft";
			this._ReportFormUnpinnedTabAreaLeft.Owner = this.baseDockManager;
			this._ReportFormUnpinnedTabAreaLeft.Size = new System.Drawing.Size(0, 240);
			this._ReportFormUnpinnedTabAreaLeft.TabIndex = 6;
			// 
			// _ReportFormUnpinnedTabAreaRight
			// 
			this._ReportFormUnpinnedTabAreaRight.Dock = System.Windows.Forms.DockStyle.Right;
			this._ReportFormUnpinnedTabAreaRight.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this._ReportFormUnpinnedTabAreaRight.Location = new System.Drawing.Point(785, 77);
			this._ReportFormUnpinnedTabAreaRight.Name = "_ReportFormUnpinnedTabAreaRight";
			this._ReportFormUnpinnedTabAreaRight.Owner = this.baseDockManager;
			this._ReportFormUnpinnedTabAreaRight.Size = new System.Drawing.Size(0, 240);
			this._ReportFormUnpinnedTabAreaRight.TabIndex = 7;
			// 
			// _ReportFormUnpinnedTabAreaTop
			// 
			this._ReportFormUnpinnedTabAreaTop.Dock = System.Windows.Forms.DockStyle.Top;
			this._ReportFormUnpinnedTabAreaTop.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this._ReportFormUnpinnedTabAreaTop.Location = new System.Drawing.Point(0, 77);
			this._ReportFormUnpinnedTabAreaTop.Name = "_ReportFormUnpinnedTabAreaTop";
			this._ReportFormUnpinnedTabAreaTop.Owner = this.baseDockManager;
			this._ReportFormUnpinnedTabAreaTop.Size = new System.Drawing.Size(785, 0);
			this._ReportFormUnpinnedTabAreaTop.TabIndex = 8;
			// 
			// _ReportFormUnpinnedTabAreaBottom
			// 
			this._ReportFormUnpinnedTabAreaBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
			this._ReportFormUnpinnedTabAreaBottom.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this._ReportFormUnpinnedTabAreaBottom.Location = new System.Drawing.Point(0, 317);
			this._ReportFormUnpinnedTabAreaBottom.Name = "_ReportFormUnpinnedTabAreaBottom";
			this._ReportFormUnpinnedTabAreaBottom.Owner = this.baseDockManager;
			this._ReportFormUnpinnedTabAreaBottom.Size = new System.Drawing.Size(785, 0);
			this._ReportFormUnpinnedTabAreaBottom.TabIndex = 9;
			// 
			// _ReportFormAutoHideControl
			// 
			this._ReportFormAutoHideControl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this._ReportFormAutoHideControl.Location = new System.Drawing.Point(0, 0);
			this._ReportFormAutoHideControl.Name = "_ReportFormAutoHideControl";
			this._ReportFormAutoHideControl.Owner = this.baseDockManager;
			this._ReportFormAutoHideControl.TabIndex = 10;
			// 
			// windowDockingArea1
			// 
			this.windowDockingArea1.Controls.Add(this.dockableWindow1);
			this.windowDockingArea1.Dock = System.Windows.Forms.DockStyle.Top;
			this.windowDockingArea1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.windowDockingArea1.Location = new System.Drawing.Point(0, 77);
			this.windowDockingArea1.Name = "windowDockingArea1";
			this.windowDockingArea1.Owner = this.baseDockManager;
			this.windowDockingArea1.Size = new System.Drawing.Size(785, 268);
			this.windowDockingArea1.TabIndex = 36;
			// 
			// dockableWindow1
			// 
			this.dockableWindow1.Controls.Add(this.mainPanel1);
			this.dockableWindow1.Location = new System.Drawing.Point(0, 0);
			this.dockableWindow1.Name = "dockableWindow1";
			this.dockableWindow1.Owner = this.baseDockManager;
			this.dockableWindow1.Size = new System.Drawing.Size(785, 263);
			this.dockableWindow1.TabIndex = 45;
			// 
			// baseToolbarsManager
			// 
			this.baseToolbarsManager.DesignerFlags = 1;
			this.baseToolbarsManager.DockWithinContainer = this;
			this.baseToolbarsManager.DockWithinContainerBaseType = typeof(Ice.Lib.Framework.EpiBaseForm);
			this.baseToolbarsManager.ShowFullMenusDelay = 500;
			ultraToolbar1.DockedColumn = 0;
			ultraToolbar1.DockedRow = 0;
			ultraToolbar1.FloatingLocation = new System.Drawing.Point(36, 165);
			ultraToolbar1.FloatingSize = new System.Drawing.Size(221, 20);
			ultraToolbar1.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            fileMenu,
            editMenu,
            viewMenu,
            favoritesMenu,
            toolsMenu,
            actionsMenu,
            helpMenu});
			ultraToolbar1.Settings.AllowCustomize = Infragistics.Win.DefaultableBoolean.False;
			resources.ApplyResources(ultraToolbar1, "ultraToolbar1");
			ultraToolbar2.DockedColumn = 0;
			ultraToolbar2.DockedRow = 1;
			ultraToolbar2.FloatingSize = new System.Drawing.Size(188, 22);
			generateTool.InstanceProps.IsFirstInGroup = true;
			ultraToolbar2.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            generateTool,
            submitTool});
			ultraToolbar2.Settings.AllowCustomize = Infragistics.Win.DefaultableBoolean.False;
			resources.ApplyResources(ultraToolbar2, "ultraToolbar2");
			ultraToolbar3.DockedColumn = 0;
			ultraToolbar3.DockedRow = 0;
			ultraToolbar3.Settings.AllowCustomize = Infragistics.Win.DefaultableBoolean.False;
			resources.ApplyResources(ultraToolbar3, "ultraToolbar3");
			ultraToolbar3.Visible = false;
			this.baseToolbarsManager.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            ultraToolbar1,
            ultraToolbar2,
            ultraToolbar3});
			popupMenuTool7.DropDownArrowStyle = Infragistics.Win.UltraWinToolbars.DropDownArrowStyle.None;
			resources.ApplyResources(popupMenuTool7.SharedPropsInternal, "popupMenuTool7.SharedPropsInternal");
			popupMenuTool7.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool7,
            buttonTool8});
			popupMenuTool7.ForceApplyResources = "SharedPropsInternal";
			popupMenuTool8.DropDownArrowStyle = Infragistics.Win.UltraWinToolbars.DropDownArrowStyle.None;
			resources.ApplyResources(popupMenuTool8.SharedPropsInternal, "popupMenuTool8.SharedPropsInternal");
			buttonTool10.InstanceProps.IsFirstInGroup = true;
			popupMenuTool8.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool10,
            buttonTool11,
            buttonTool12});
			popupMenuTool8.ForceApplyResources = "SharedPropsInternal";
			popupMenuTool9.DropDownArrowStyle = Infragistics.Win.UltraWinToolbars.DropDownArrowStyle.None;
			resources.ApplyResources(popupMenuTool9.SharedPropsInternal, "popupMenuTool9.SharedPropsInternal");
			popupMenuTool9.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool16});
			popupMenuTool9.ForceApplyResources = "SharedPropsInternal";
			appearance31.Image = 0;
			buttonTool9.SharedPropsInternal.AppearancesLarge.Appearance = appearance31;
			appearance32.Image = 0;
			buttonTool9.SharedPropsInternal.AppearancesSmall.Appearance = appearance32;
			resources.ApplyResources(buttonTool9.SharedPropsInternal, "buttonTool9.SharedPropsInternal");
			buttonTool9.ForceApplyResources = "SharedPropsInternal";
			appearance33.Image = 2;
			saveTool.SharedPropsInternal.AppearancesLarge.Appearance = appearance33;
			appearance34.Image = 2;
			saveTool.SharedPropsInternal.AppearancesSmall.Appearance = appearance34;
			resources.ApplyResources(saveTool.SharedPropsInternal, "buttonTool10.SharedPropsInternal");
			saveTool.SharedPropsInternal.Enabled = false;
			saveTool.SharedPropsInternal.Visible = false;
			saveTool.ForceApplyResources = "SharedPropsInternal";
			appearance35.Image = 3;
			deleteTool.SharedPropsInternal.AppearancesLarge.Appearance = appearance35;
			appearance36.Image = 3;
			deleteTool.SharedPropsInternal.AppearancesSmall.Appearance = appearance36;
			resources.ApplyResources(deleteTool.SharedPropsInternal, "buttonTool11.SharedPropsInternal");
			deleteTool.SharedPropsInternal.Shortcut = System.Windows.Forms.Shortcut.CtrlDel;
			deleteTool.ForceApplyResources = "SharedPropsInternal";
			resources.ApplyResources(exitTool.SharedPropsInternal, "buttonTool12.SharedPropsInternal");
			exitTool.ForceApplyResources = "SharedPropsInternal";
			appearance37.Image = 4;
			buttonTool13.SharedPropsInternal.AppearancesLarge.Appearance = appearance37;
			appearance38.Image = 4;
			buttonTool13.SharedPropsInternal.AppearancesSmall.Appearance = appearance38;
			resources.ApplyResources(buttonTool13.SharedPropsInternal, "buttonTool13.SharedPropsInternal");
			buttonTool13.SharedPropsInternal.Shortcut = System.Windows.Forms.Shortcut.CtrlX;
			buttonTool13.ForceApplyResources = "SharedPropsInternal";
			appearance39.Image = 5;
			buttonTool14.SharedPropsInternal.AppearancesLarge.Appearance = appearance39;
			appearance40.Image = 5;
			buttonTool14.SharedPropsInternal.AppearancesSmall.Appearance = appearance40;
			resources.ApplyResources(buttonTool14.SharedPropsInternal, "buttonTool14.SharedPropsInternal");
			buttonTool14.SharedPropsInternal.Shortcut = System.Windows.Forms.Shortcut.CtrlC;
			buttonTool14.ForceApplyResources = "SharedPropsInternal";
			appearance41.Image = 6;
			buttonTool15.SharedPropsInternal.AppearancesLarge.Appearance = appearance41;
			appearance42.Image = 6;
			buttonTool15.SharedPropsInternal.AppearancesSmall.Appearance = appearance42;
			resources.ApplyResources(buttonTool15.SharedPropsInternal, "buttonTool15.SharedPropsInternal");
			buttonTool15.SharedPropsInternal.Shortcut = System.Windows.Forms.Shortcut.CtrlV;
			buttonTool15.ForceApplyResources = "SharedPropsInternal";
			resources.ApplyResources(aboutTool.SharedPropsInternal, "buttonTool16.SharedPropsInternal");
			aboutTool.ForceApplyResources = "SharedPropsInternal";
			appearance43.Image = 8;
			buttonTool17.SharedPropsInternal.AppearancesLarge.Appearance = appearance43;
			appearance44.Image = 8;
			buttonTool17.SharedPropsInternal.AppearancesSmall.Appearance = appearance44;
			resources.ApplyResources(buttonTool17.SharedPropsInternal, "buttonTool17.SharedPropsInternal");
			buttonTool17.ForceApplyResources = "SharedPropsInternal";
			appearance45.Image = 7;
			buttonTool18.SharedPropsInternal.AppearancesLarge.Appearance = appearance45;
			appearance46.Image = 7;
			buttonTool18.SharedPropsInternal.AppearancesSmall.Appearance = appearance46;
			resources.ApplyResources(buttonTool18.SharedPropsInternal, "buttonTool18.SharedPropsInternal");
			buttonTool18.SharedPropsInternal.Shortcut = System.Windows.Forms.Shortcut.CtrlShiftP;
			buttonTool18.SharedPropsInternal.Visible = false;
			buttonTool18.ForceApplyResources = "SharedPropsInternal";
			popupMenuTool10.DropDownArrowStyle = Infragistics.Win.UltraWinToolbars.DropDownArrowStyle.None;
			resources.ApplyResources(popupMenuTool10.SharedPropsInternal, "popupMenuTool10.SharedPropsInternal");
			stateButtonTool1.MenuDisplayStyle = Infragistics.Win.UltraWinToolbars.StateButtonMenuDisplayStyle.DisplayToolImage;
			popupMenuTool10.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            stateButtonTool1,
            buttonTool23,
            buttonTool24,
            buttonTool26,
            buttonTool28,
            buttonTool29});
			popupMenuTool10.ForceApplyResources = "SharedPropsInternal";
			resources.ApplyResources(buttonTool21.SharedPropsInternal, "buttonTool24.SharedPropsInternal");
			buttonTool21.ForceApplyResources = "SharedPropsInternal";
			stateButtonTool2.MenuDisplayStyle = Infragistics.Win.UltraWinToolbars.StateButtonMenuDisplayStyle.DisplayToolImage;
			resources.ApplyResources(stateButtonTool2.SharedPropsInternal, "stateButtonTool2.SharedPropsInternal");
			stateButtonTool2.ForceApplyResources = "SharedPropsInternal";
			resources.ApplyResources(buttonTool25.SharedPropsInternal, "buttonTool25.SharedPropsInternal");
			buttonTool25.ForceApplyResources = "SharedPropsInternal";
			resources.ApplyResources(transUIUtilTool.SharedPropsInternal, "buttonTool26.SharedPropsInternal");
			transUIUtilTool.ForceApplyResources = "SharedPropsInternal";
			resources.ApplyResources(refreshTranslationTool.SharedPropsInternal, "buttonTool27.SharedPropsInternal");
			refreshTranslationTool.ForceApplyResources = "SharedPropsInternal";
			resources.ApplyResources(optionsTool.SharedPropsInternal, "buttonTool28.SharedPropsInternal");
			optionsTool.ForceApplyResources = "SharedPropsInternal";
			appearance47.Image = ((object)(resources.GetObject("appearance17.Image")));
			buttonTool27.SharedPropsInternal.AppearancesSmall.Appearance = appearance47;
			buttonTool27.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.TextOnlyAlways;
			buttonTool27.SharedPropsInternal.Visible = false;
			resources.ApplyResources(buttonTool30.SharedPropsInternal, "buttonTool30.SharedPropsInternal");
			buttonTool30.ForceApplyResources = "SharedPropsInternal";
			popupMenuTool12.DropDownArrowStyle = Infragistics.Win.UltraWinToolbars.DropDownArrowStyle.Segmented;
			resources.ApplyResources(controlContainerTool1.SharedPropsInternal, "controlContainerTool1.SharedPropsInternal");
			controlContainerTool1.ForceApplyResources = "SharedPropsInternal";
			popupMenuTool13.DropDownArrowStyle = Infragistics.Win.UltraWinToolbars.DropDownArrowStyle.None;
			resources.ApplyResources(popupMenuTool13.SharedPropsInternal, "popupMenuTool12.SharedPropsInternal");
			popupMenuTool13.SharedPropsInternal.Visible = false;
			popupMenuTool13.ForceApplyResources = "SharedPropsInternal";
			popupMenuTool14.DropDownArrowStyle = Infragistics.Win.UltraWinToolbars.DropDownArrowStyle.None;
			resources.ApplyResources(popupMenuTool14.SharedPropsInternal, "popupMenuTool13.SharedPropsInternal");
			popupMenuTool14.SharedPropsInternal.Visible = false;
			popupMenuTool14.ForceApplyResources = "SharedPropsInternal";
			popupMenuTool15.DropDownArrowStyle = Infragistics.Win.UltraWinToolbars.DropDownArrowStyle.None;
			resources.ApplyResources(popupMenuTool15.SharedPropsInternal, "popupMenuTool14.SharedPropsInternal");
			popupMenuTool15.SharedPropsInternal.Enabled = false;
			popupMenuTool15.SharedPropsInternal.Visible = false;
			popupMenuTool15.ForceApplyResources = "SharedPropsInternal";
			popupMenuTool16.DropDownArrowStyle = Infragistics.Win.UltraWinToolbars.DropDownArrowStyle.Segmented;
			popupMenuTool16.SharedPropsInternal.Visible = false;
			resources.ApplyResources(buttonTool31.SharedPropsInternal, "buttonTool31.SharedPropsInternal");
			buttonTool31.SharedPropsInternal.Shortcut = System.Windows.Forms.Shortcut.CtrlZ;
			buttonTool31.ForceApplyResources = "SharedPropsInternal";
			resources.ApplyResources(buttonTool32.SharedPropsInternal, "buttonTool32.SharedPropsInternal");
			buttonTool32.SharedPropsInternal.Visible = false;
			buttonTool32.ForceApplyResources = "SharedPropsInternal";
			resources.ApplyResources(buttonTool33.SharedPropsInternal, "buttonTool33.SharedPropsInternal");
			buttonTool33.ForceApplyResources = "SharedPropsInternal";
			this.baseToolbarsManager.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            popupMenuTool7,
            popupMenuTool8,
            popupMenuTool9,
            buttonTool9,
            saveTool,
            deleteTool,
            exitTool,
            buttonTool13,
            buttonTool14,
            buttonTool15,
            aboutTool,
            buttonTool17,
            buttonTool18,
            popupMenuTool10,
            buttonTool21,
            stateButtonTool2,
            buttonTool25,
            transUIUtilTool,
            refreshTranslationTool,
            optionsTool,
            buttonTool27,
            buttonTool30,
            popupMenuTool12,
            controlContainerTool1,
            popupMenuTool13,
            popupMenuTool14,
            popupMenuTool15,
            popupMenuTool16,
            buttonTool31,
            buttonTool32,
            buttonTool33});
			this._ReportForm_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._ReportForm_Toolbars_Dock_Area_Top.BackColor = System.Drawing.SystemColors.Control;
			this._ReportForm_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
			this._ReportForm_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
			this._ReportForm_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
			this._ReportForm_Toolbars_Dock_Area_Top.Name = "_ReportForm_Toolbars_Dock_Area_Top";
			this._ReportForm_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(785, 77);
			this._ReportForm_Toolbars_Dock_Area_Top.ToolbarsManager = this.baseToolbarsManager;
			this._ReportForm_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._ReportForm_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.SystemColors.Control;
			this._ReportForm_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
			this._ReportForm_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
			this._ReportForm_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 317);
			this._ReportForm_Toolbars_Dock_Area_Bottom.Name = "_ReportForm_Toolbars_Dock_Area_Bottom";
			this._ReportForm_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(785, 0);
			this._ReportForm_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.baseToolbarsManager;
			this._ReportForm_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._ReportForm_Toolbars_Dock_Area_Left.BackColor = System.Drawing.SystemColors.Control;
			this._ReportForm_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
			this._ReportForm_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
			this._ReportForm_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 77);
			this._ReportForm_Toolbars_Dock_Area_Left.Name = "_ReportForm_Toolbars_Dock_Area_Left";
			this._ReportForm_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 240);
			this._ReportForm_Toolbars_Dock_Area_Left.ToolbarsManager = this.baseToolbarsManager;
			this._ReportForm_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._ReportForm_Toolbars_Dock_Area_Right.BackColor = System.Drawing.SystemColors.Control;
			this._ReportForm_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
			this._ReportForm_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
			this._ReportForm_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(785, 77);
			this._ReportForm_Toolbars_Dock_Area_Right.Name = "_ReportForm_Toolbars_Dock_Area_Right";
			this._ReportForm_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 240);
			this._ReportForm_Toolbars_Dock_Area_Right.ToolbarsManager = this.baseToolbarsManager;
			// 
			// MultiCompanyProcForm
			// 
			this.ClientSize = new System.Drawing.Size(785, 337);
			this.Controls.Add(this._ReportFormAutoHideControl);
			this.Controls.Add(this.windowDockingArea1);
			this.Controls.Add(this._ReportFormUnpinnedTabAreaTop);
			this.Controls.Add(this._ReportFormUnpinnedTabAreaBottom);
			this.Controls.Add(this._ReportFormUnpinnedTabAreaLeft);
			this.Controls.Add(this._ReportFormUnpinnedTabAreaRight);
			this.Controls.Add(this._ReportForm_Toolbars_Dock_Area_Left);
			this.Controls.Add(this._ReportForm_Toolbars_Dock_Area_Right);
			this.Controls.Add(this._ReportForm_Toolbars_Dock_Area_Bottom);
			this.Controls.Add(this.baseStatusBar);
			this.Controls.Add(this._ReportForm_Toolbars_Dock_Area_Top);
			this.EpiGuid = "2dcd1674-5e34-4d98-b493-c75747027376";
			this.Name = "MultiCompanyProcForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			resources.ApplyResources(this, "$this");
			this.Load += new System.EventHandler(this.ReportForm_Load);
			((System.ComponentModel.ISupportInitialize)(this.baseStatusBar)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.baseDockManager)).EndInit();
			this.windowDockingArea1.ResumeLayout(false);
			this.dockableWindow1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.baseToolbarsManager)).EndInit();
			this.ResumeLayout(false);

        }

        [STAThread]
        static public void Main()
        {
            // Signs in with the stand-in session, then the launch opens the form as the host does.
            Application.EnableVisualStyles();
            Ice.Lib.App.Launch launch = new Ice.Lib.App.Launch();
            launch.Session = new Session("manager", "MAIN");
            Application.Run(launch.StartForm());
        }

        #region Toolbar Handlers

		private void GetNew()
        {
        }

		/// <summary>
		/// Both New overrides have empty bodies, so the New tool does nothing on this form.
		/// </summary>
		protected override void OnClickNew(string newButtonText)
        {
        }

		protected override void OnClickNew()
        {
        }

        private void UpdateData()
        {
        }

        private void Undo()
        {
        }

		protected override void OnClickUndo()
		{
			this.Undo();
		}

		protected override void OnClickSave( )
        {
            try
            {
                this.UpdateData();
            }
            catch
            {
            }
        }

        #endregion

        #region Search Handlers

		protected override void OnClickSearch( Ice.Lib.Searches.SearchOptions options )
        {
            try
            {
                // Asks the search to return its results in a new data set; any exception here is
                // ignored.
                options.DataSetMode = Ice.Lib.Searches.DataSetMode.NewDataSet;
            }
            catch 
            {                
            }
        }

        #endregion
        
        #region Toolbar Actions

		private void btnSelectGroup_Click(object sender, System.EventArgs e)
		{
			// Marks the highlighted rows, or the active row if none are highlighted, as selected
			// in the transaction.
			this.trans.CheckSelect(getSelectedRows(this.mainPanel1.filterPanel1.extCompanyPanel.grdExtCompany));
		}

		private void btnClearGroup_Click(object sender, System.EventArgs e)
		{
			this.trans.UncheckSelect(getSelectedRows(this.mainPanel1.filterPanel1.extCompanyPanel.grdExtCompany));
		}

		protected override void OnClickDelete()
        {
            try
            {
                // Errors are shown in an exception box and do not propagate.
                this.trans.Delete();
            }
            catch (Exception ex)
            {
                Ice.Lib.ExceptionBox.Show(ex);
            }
        }

		protected override void OnClickClear()
        {
            try
            {
                // Clear reloads a fresh set of parameters into the transaction.
                this.trans.GetNewParameters();
            }
            catch (Exception ex)
            {
                Ice.Lib.ExceptionBox.Show(ex);
            }
        }

		protected override void SetDisplay()
        {
            base.SetDisplay(); 
			// Runs after the base display setup, so the combos are rebound and the summary is
			// re-notified on every display refresh.
			SetupCombos();
		}

		private void ReportParmsView_EpiViewNotification(EpiDataView view, EpiNotifyArgs args)
        {
			trans_DataChanged();
        }

		/// <summary>
		/// Joins the ExtCompanyID of each row whose "Selected" cell parses as true, using "~"
		/// between IDs. It then compares the count with trans.totalExtCompanys. Example: with 5
		/// companies and rows A and B checked, "A~B" splits into 2, which is less than 5, so the
		/// text is SomeSelected. All 5 checked gives AllSelected, and none gives NoneSelected.
		/// </summary>
		private void trans_DataChanged()
		{
			StringBuilder sb = new StringBuilder();

			foreach (UltraGridRow ugr in this.mainPanel1.filterPanel1.extCompanyPanel.grdExtCompany.Rows)
			{
				if (bool.Parse(ugr.Cells["Selected"].Value.ToString()))
				{
					if (sb.Length > 0) sb.Append("~");
					sb.Append(ugr.Cells["ExtCompanyID"].Value.ToString());
				}
			}
			string selectedIDs = sb.ToString();

			if (selectedIDs == string.Empty)
				this.mainPanel1.detailPanel1.txtExtCompany.Text = EpiString.GetString("NoneSelected");
			else if (selectedIDs.Split('~').Length < this.trans.totalExtCompanys)
				this.mainPanel1.detailPanel1.txtExtCompany.Text = EpiString.GetString("SomeSelected");
			else
				this.mainPanel1.detailPanel1.txtExtCompany.Text = EpiString.GetString("AllSelected");

			// When IsEWA is true and the grid shows no rows, the transaction's dtExtCompany table
			// decides the text instead. Rows present give NoneSelected; an empty table gives
			// AllSelected.
			if (FormFunctions.IsEWA() && this.mainPanel1.filterPanel1.extCompanyPanel.grdExtCompany.Rows.Count == 0)
			{
				if(this.trans.dtExtCompany.Rows.Count != 0)
					this.mainPanel1.detailPanel1.txtExtCompany.Text = EpiString.GetString("NoneSelected");
				else
					this.mainPanel1.detailPanel1.txtExtCompany.Text = EpiString.GetString("AllSelected");
			}
		}

        protected override void OnClosing( CancelEventArgs e )
        {
            // Marks the transaction as cancelling before the base close logic runs.
            this.trans.SetCurrentEvent( TransactionEvent.Cancel );

            try
            {
                base.OnClosing( e );
            }
            catch( Ice.Common.BusinessObjectException )
            {
                // A business-object error during close keeps the form open instead of surfacing
                // the exception.
                e.Cancel = true;
            }
        }

		private void ReportForm_Load(object sender, System.EventArgs e)
		{
			// After the standard report toolbar adjustment, print and generate are hidden and
			// Submit stays visible. The Actions menu is disabled, and Submit takes the
			// "GenerateOnly" image.
			Ice.Lib.Report.EpiReportFunctions.AdjustReportToolBar(this.baseToolbarsManager);
			this.baseToolbarsManager.Tools["PrintTool"].SharedProps.Visible = false;
			this.baseToolbarsManager.Tools["PrintPreviewTool"].SharedProps.Visible = false;
			this.baseToolbarsManager.Tools["GenerateTool"].SharedProps.Visible = false;
			this.baseToolbarsManager.Tools["SubmitTool"].SharedProps.Visible = true;
			this.baseToolbarsManager.Tools["ActionsMenu"].SharedProps.Enabled = false;

			setToolImage((Infragistics.Win.UltraWinToolbars.ToolBase)this.baseToolbarsManager.Tools["SubmitTool"], "GenerateOnly", true);
		}

        #endregion     

		private void SetupCombos() 
		{
            //Set the combo data sources.
            this.mainPanel1.detailPanel1.cboSchedule.DataSource = this.trans.Schedules;
            // The combo shows SchedDesc and stores AgentSchedNum as its value.
            this.mainPanel1.detailPanel1.cboSchedule.DisplayMember = "SchedDesc";
            this.mainPanel1.detailPanel1.cboSchedule.ValueMember = "AgentSchedNum";
            this.mainPanel1.detailPanel1.cboSchedule.SetColumnFilter(new string[]{"SchedDesc"});
			
            // Fetches the LogLevel code list for ConfiguratorSyncParam and loads it into
            // dtLogLevel, which backs cboLogLevel.
            string ld = trans.GetCodeDescList("Erp", "ConfiguratorSyncParam", "LogLevel");
            FormFunctions.ComboFillDescrp(ld, this.dtLogLevel, this.mainPanel1.detailPanel1.cboLogLevel,true);

			// Notifies only after the combos are bound, so the summary text is recomputed against
			// the current parameter row.
			this.trans.ReportParmsView.Notify(new EpiNotifyArgs(this, this.trans.ReportParmsView.Row, this.trans.ReportParmsView.Column));		
		}

		private void btnPath_Click(object sender, System.EventArgs e)
		{
			FileDialog dialog = new SaveFileDialog();
			dialog.InitialDirectory = trans.GetInitialPath();
			dialog.Title = "Synchronization Log File";
			dialog.AddExtension = true;
			dialog.RestoreDirectory = true;
			dialog.DefaultExt = "log";
			dialog.Filter = "Log File (*.log)|*.log|All files (*.*)|*.*";
			if (dialog.ShowDialog() == DialogResult.OK)
			{
				this.mainPanel1.detailPanel1.txtLogFile.Text = dialog.FileName;
				this.mainPanel1.detailPanel1.txtLogFile.Focus();     //so validating doesn't happen later
				// Moves the caret past the end of the chosen path.
				this.mainPanel1.detailPanel1.txtLogFile.SelectionStart = this.mainPanel1.detailPanel1.txtLogFile.Text.Length + 1;
			}
			dialog.Dispose();
		}

		protected override void OnClickMiscTool( string ToolKey )
        {
            // The base handler runs first for every tool key; only the keys below get extra
            // handling.
            base.OnClickMiscTool(ToolKey);

			if (ToolKey == "SubmitTool")
			{
                // The "Submitting" status is pushed for the duration of RunDirect and popped when
                // the using block ends. A "SubmitProcess" status is then pushed.
                using (this.trans.PushDisposableStatusText(EpiString.GetString("Submitting"), true))
                {
                    this.trans.RunDirect("Generate");
                }
                this.trans.PushDisposableStatusText(EpiString.GetString("SubmitProcess"), true);
            }
            else if (ToolKey == "ProcessTool")
            {
                this.trans.SaveProcessTask();
            }
            else if (ToolKey == "DefSaveTool")
            {
                //use for saving a user default report setting
                this.trans.SaveDefaults( );
            }
            else if (ToolKey == "DefGetTool")
            {
                //use for getting a user default report setting
                this.trans.GetDefaults();
            }
            else if (ToolKey == "DefRemoveTool")
            {
                // Defaults are reloaded right after the removal, so the form is refilled from the
                // defaults store.
                this.trans.RemoveDefaults( "" );
                this.trans.GetDefaults();
            }
        }

        #region OnFormLoaded
		protected override void OnFormLoaded()
        {
            // Agent-scheduled launches pass ReportArgs and process launches pass ProcessArgs.
            // Either one loads parameters into the transaction before base.OnFormLoaded runs.
            if( LaunchFormOpts != null && LaunchFormOpts is ReportArgs )
            {
                ReportArgs args = (ReportArgs)LaunchFormOpts;
                this.trans.GetParamsFromAgent( args.agentID, args.angetSchedNum, args.agentTaskNum );
            }

            if (LaunchFormOpts != null && LaunchFormOpts is Ice.UI.FormFunctions.ProcessArgs)
            {
                ProcessArgs args = (ProcessArgs)LaunchFormOpts;

                this.trans.GetParamTaskDef(args.processCompany, args.processSystemCode, args.processID, args.taskNum);
            }

            base.OnFormLoaded();
            #region File Creation
            try
            {

                // Reads LogFilename from the first row of the ReportParam view. If no such file
                // exists, it creates an empty one and closes the handle at once. Any IO error
                // propagates to the caller.
                if (!System.IO.File.Exists(((EpiDataView)this.trans.EpiDataViews["ReportParam"]).dataView[0].Row["LogFilename"].ToString()))
                {
                  System.IO.FileStream f = System.IO.File.Create(((EpiDataView)this.trans.EpiDataViews["ReportParam"]).dataView[0].Row["LogFilename"].ToString());
                  
                  f.Close();
                } 
            }
            catch
            {
                throw;
            }
		    
            #endregion File Creation
        }
        #endregion OnFormLoaded

        #region Util

		private object[] getSelectedRows(EpiUltraGrid eug)
		{
			// With no highlighted rows but an active row, the active row alone is returned.
			// Otherwise the highlighted rows are returned, which may be none.
			if (eug.Selected.Rows.Count == 0 && eug.ActiveRow != null)
			{
				return new object[] { eug.ActiveRow };
			}
			else
			{
				return eug.Selected.Rows.All;
			}
		}

        #endregion
    }
}
