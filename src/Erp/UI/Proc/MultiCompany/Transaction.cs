/*
 * Drives a multi-company process form. On load it builds a two-column virtual table of external
 * company IDs by splitting the saved "ExtCompanyList" parameter on '~', with every row ticked.
 * Buttons open a company lookup, submit the process, or tick and clear rows in the form's grid;
 * bulk changes detach the ColumnChanged handler so DataChanged fires once rather than per row.
 * Before running, submitting to an agent or saving a task, preSubmit joins the ticked grid rows
 * back into a '~' string on the parameter row. Loading parameters from an agent task re-ticks the
 * rows listed in that task, and most other overrides pass straight to the adapter created in
 * TransactionLoad.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.Windows.Forms;
using Ice.Lib.Framework;
using Ice.Lib.Customization;
using Ice.Lib.ExtendedProps;
using Ice.Lib;
using Ice.BO;
using Ice.Bpm;
using Ice.Proxy.BO;
using Ice.UI.FormFunctions;
using Infragistics.Win.UltraWinGrid;

namespace Erp.UI.Proc.MultiCompany
{
    public class Transaction : Ice.Lib.Framework.EpiProcedureTrans
    {
        /// <summary>
        /// Raised after the ticked set changes, either once per grid cell edit or once after a bulk
        /// tick, clear or task reload.
        /// </summary>
        public event DataChangedHandler DataChanged;
        public delegate void DataChangedHandler();

        /// <summary>
        /// With no subscribers the call is skipped, so raising the event before the form attaches
        /// does nothing.
        /// </summary>
        protected virtual void OnDataChanged()
        {
            if (this.DataChanged != null)
                this.DataChanged();
        }

        #region Variable Declarations

        /// <summary>
        /// Created only in TransactionLoad; every adapter override and pass-through method below
        /// dereferences it, so none of them can run before the load.
        /// </summary>
        private Erp.Adapters.MultiCompanyAdapter adapter;

        #endregion Variable Declarations

        #region Initialization

        // Constructor
        public Transaction(object Sender)
            : base(Sender)
        {

        }
        #endregion Initialization

        #region Left Panel

        #region Variable Declarations

        /// <summary>
        /// Set once at the end of TransactionLoad from the view's row count; nothing shown here
        /// updates it when rows are ticked or cleared later.
        /// </summary>
        public int totalExtCompanys = 0;    // Total ExtCompanys in the list

        // List Data Views
        private EpiDataView extCompanyListView = new EpiDataView();

        // Record Data Views
        public EpiDataView extCompanyView = new EpiDataView();

        // Virtual Datatables
        public DataTable dtExtCompany = new DataTable();

        // List Data Sets
        private Ice.BO.ExtCompanyListDataSet dsExtCompanyListDataSet1 = new Ice.BO.ExtCompanyListDataSet();

        #endregion Variable Declarations

        #region Record Data Methods

        // This method is called upon loading of this class to generate blank records to allow the user to immediately enter data.
        public override void TransactionLoad()
        {
            // The adapter has to exist before the next line's pre-load hook and before
            // loadEpiDataView reads adapter.ProcData for the parameter table.
            adapter = new Erp.Adapters.MultiCompanyAdapter(this);
            this.PreTransactionLoad(this);

            // Lets the UI know about the existence of this virtual table.
            this.loadEpiDataView(this.ReportParmsView, "ReportParam", adapter.ProcData.MultiCompanyParam, false);
            this.loadEpiDataView(this.extCompanyListView, "extCompanyList", this.dsExtCompanyListDataSet1.ExtCompanyList, false);

            // The order matters: the connection must be open before GetNewParameters fills the
            // parameter row, and that row is read further down to seed the company list.
            adapter.BOConnect();
            GetNewParameters();
            this.setupRowRules();

            // Setup column structure for extcompany view
            dtExtCompany.Columns.Add("Selected", typeof(bool));
            dtExtCompany.Columns.Add("ExtCompanyID", typeof(string));
            // The DataView wraps the table itself, so rows added below appear in the view; the
            // "DtExtCompany" name matches the SelectAll and ClearAll button bindings.
            extCompanyView.dataView = new DataView(dtExtCompany);
            Add("DtExtCompany", extCompanyView);
            // The saved value is '~'-delimited; for example "A~B" produces two ticked rows, A and
            // B.
            string extCompanies = ReportParmsView.dataView[ReportParmsView.Row]["ExtCompanyList"].ToString();
            string[] splitstrs = extCompanies.Split('~');
            // Splitting an empty string still yields one empty element, so without this check a
            // single blank company row would be added.
            if (extCompanies != String.Empty)
            {
                for (int i = 0; i < splitstrs.Length; i++)
                {
                    DataRow workRow = extCompanyView.dataView.Table.NewRow();
                    workRow["ExtCompanyID"] = splitstrs[i];
                    workRow["Selected"] = true;
                    dtExtCompany.Rows.Add(workRow);
                }
            }
            dtExtCompany.Columns["ExtCompanyID"].ExtendedProperties["ReadOnly"] = true;
            // An Initialize notification is only sent when at least one row exists.
            if (extCompanyView.dataView.Count > 0)
                extCompanyView.Notify(new EpiNotifyArgs(this, 0, EpiTransaction.NotifyType.Initialize));
            // The count reflects only the rows built from the saved parameter.
            totalExtCompanys = extCompanyView.dataView.Count;
            // The handler is attached last so the rows added above do not raise DataChanged during
            // load.
            dtExtCompany.ColumnChanged += new DataColumnChangeEventHandler(dtExtCompany_ColumnChanged);
        }

        /// <summary>
        /// Runs for each single cell edit while attached; bulk operations detach it first so they
        /// do not trigger it once per row.
        /// </summary>
        private void dtExtCompany_ColumnChanged(object sender, DataColumnChangeEventArgs e)
        {
            e.Row.EndEdit(); //Data was getting saved in the datatable but the rows were not yellow.  This fixed that issue.
            OnDataChanged(); //Trigger GUI to enable/disable buttons appropriately
        }

        /// <summary>
        /// The rule is evaluated against the parameter row, so when AgentSchedNum is 0 the
        /// RecurringTask control becomes required and unprotected.
        /// </summary>
        private void setupRowRules()
        {
            // This rule adds RecurringTask to editable virtual fields if AgentSchedNum = 0
            //
            RowRule rule = new RowRule("AgentSchedNum", RuleCondition.Equals, 0);
            rule.AddAction(RuleAction.AddControlSettings(this, "ReportParam.RecurringTask", SettingStyle.RequiredNotProtected));
            ReportParmsView.AddRowRule(rule);
        }

        #endregion Record Data Methods

        #endregion Left Panel

        #region Methods

        /// <summary>
        /// Bindings not listed here do nothing in this override.
        /// </summary>
        protected override void OnButtonClick(string EpiBinding)
        {
            switch (EpiBinding)
            {
                case "ReportParam.ExtCompanyList":
                    {
                        // With showSearch true and both strings empty, the lookup opens the full
                        // search limited to MULTI / SERVICEBUS companies.
                        LookupExtCompany(true, "", "");
                        break;
                    }
                case "ReportParam.Submit":
                    {
                        // This calls the string overload, not the parameterless RunDirect defined
                        // below.
                        RunDirect("Submit");
                        break;
                    }
                case "DtExtCompany.SelectAll":
                    {
                        // Select all rows
                        this.CheckSelect(((MultiCompanyProcForm)(this.EpiBaseForm)).mainPanel1.filterPanel1.extCompanyPanel.grdExtCompany.Rows.All);
                        break;
                    }
                case "DtExtCompany.ClearAll":
                    {
                        // Unselect all rows
                        this.UncheckSelect(((MultiCompanyProcForm)(this.EpiBaseForm)).mainPanel1.filterPanel1.extCompanyPanel.grdExtCompany.Rows.All);
                        break;
                    }
            }
        }
        /// <summary>
        /// Removing a freshly created delegate works because delegate equality compares target and
        /// method, so the original handler is detached and then reattached exactly once.
        /// </summary>
        public void CheckSelect(object[] rows)
        {
            //This is done to not trigger the ColumnChanged Event while going through the rows
            dtExtCompany.ColumnChanged -= new DataColumnChangeEventHandler(dtExtCompany_ColumnChanged);
            markRows(rows, true);
            dtExtCompany.ColumnChanged += new DataColumnChangeEventHandler(dtExtCompany_ColumnChanged);
            OnDataChanged(); //Trigger GUI to enable/disable buttons appropriately
        }

        /// <summary>
        /// Recurses through group-by rows into their first child band so grouped data rows are
        /// reached too. A row is written only when its value differs; for example, a row already
        /// true is left untouched when ticking all.
        /// </summary>
        private void markRows(object[] rows, bool selectedForAction)
        {
            foreach (object obj in rows)
            {
                UltraGridRow row = obj as UltraGridRow;
                if (row != null)
                {
                    if (row.IsGroupByRow)
                        markRows(row.ChildBands[0].Rows.All, selectedForAction);

                    DataRowView rowView = row.ListObject as DataRowView;
                    if ((rowView != null) && (bool.Parse(rowView["Selected"].ToString()) != selectedForAction))
                    {
                        rowView["Selected"] = selectedForAction;
                        rowView.EndEdit();
                    }

                }
            }
        }
        /// <summary>
        /// Mirror of CheckSelect that clears the rows; DataChanged is raised once after all rows
        /// are processed.
        /// </summary>
        public void UncheckSelect(object[] rows)
        {
            //This is done to not trigger the ColumnChanged Event while going through the rows
            dtExtCompany.ColumnChanged -= new DataColumnChangeEventHandler(dtExtCompany_ColumnChanged);
            markRows(rows, false);
            dtExtCompany.ColumnChanged += new DataColumnChangeEventHandler(dtExtCompany_ColumnChanged);
            OnDataChanged(); //Trigger GUI to enable/disable buttons appropriately
        }

        #endregion

        #region Adapter Interface Methods

        protected override string adapterGetTokenList(string tokenDataType)
        {
            return adapter.GetTokenList(tokenDataType);
        }

        protected override void adapterRunDirect()
        {
        }

        /// <summary>
        /// preSubmit runs first so the parameter row's ExtCompanyList matches the grid's ticked
        /// rows before the adapter sends it.
        /// </summary>
        public void RunDirect()
        {
            this.preSubmit();
            adapter.RunDirect();
        }


        /// <summary>
        /// Same ordering as RunDirect: the ticked list is written to the parameter row before the
        /// agent submission.
        /// </summary>
        protected override void adapterSubmitToAgent(string agentID, long agentSchedNum, int agentTaskNum)
        {
            this.preSubmit();
            adapter.SubmitToAgent(agentID, agentSchedNum, agentTaskNum);
        }
        /// <summary>
        /// After the task's parameters load, its stored company IDs are fetched. Only a non-empty
        /// list rewrites the ticks; an empty one leaves the grid as it was.
        /// </summary>
        protected override void adapterGetParamsFromAgent(string agentID, long agentSchedNum, int agentTaskNum)
        {
            adapter.GetParamsFromAgent(agentID, agentSchedNum, agentTaskNum);
            processTaskParams(agentSchedNum, agentTaskNum);
            if (taskExtCompanyIDs != string.Empty)
            {
                //This is done to not trigger the ColumnChanged Event while going through the rows
                dtExtCompany.ColumnChanged -= new DataColumnChangeEventHandler(dtExtCompany_ColumnChanged);
                markRowsForExistingTask();
                dtExtCompany.ColumnChanged += new DataColumnChangeEventHandler(dtExtCompany_ColumnChanged);
                OnDataChanged(); //Trigger GUI to enable/disable buttons appropriately
            }
        }
        /// <summary>
        /// A '~'-delimited ID list set by processTaskParams; it keeps its last value until the next
        /// task load.
        /// </summary>
        public string taskExtCompanyIDs = string.Empty;
        /// <summary>
        /// Every top-level data row is set: ticked if its ExtCompanyID is in the task's '~' list,
        /// cleared otherwise. Group-by rows are skipped and not descended into here.
        /// </summary>
        private void markRowsForExistingTask()
        {
            foreach (UltraGridRow row in ((MultiCompanyProcForm)(this.EpiBaseForm)).mainPanel1.filterPanel1.extCompanyPanel.grdExtCompany.Rows)
            {
                if (row != null)
                {
                    DataRowView rowView = row.ListObject as DataRowView;
                    // For example, with "A~C" and rows A, B and C, A and C are ticked and B is
                    // cleared.
                    if ((rowView != null) && (taskExtCompanyIDs.Lookup(rowView["ExtCompanyID"].ToString(), '~')) != -1)
                    {
                        rowView["Selected"] = true;
                        rowView.EndEdit();
                    }
                    else if (rowView != null)
                    {
                        rowView["Selected"] = false;
                        rowView.EndEdit();
                    }
                }
            }
        }

        /// <summary>
        /// Replaces taskExtCompanyIDs with the adapter's list for the given schedule and task.
        /// </summary>
        private void processTaskParams(long schedNum, int taskNum)
        {
            this.taskExtCompanyIDs = adapter.GetTaskExtCompanyIDs(schedNum, taskNum);
        }


        /// <summary>
        /// Failures while clearing are shown in an exception box rather than passed to the caller.
        /// </summary>
        protected override void adapterClearDataSets()
        {
            try
            {
                adapter.clearData();
            }
            catch (Exception ex)
            {
                Ice.Lib.ExceptionBox.Show(ex);
            }
        }

        /// <summary>
        /// The list is built from the grid before the edit begins, then written to the current
        /// parameter row inside a begin/end edit pair so the change is committed to the view.
        /// </summary>
        private void preSubmit()
        {
            string ExtCompanyList = getExtCompanyList().ToString();

            this.TranBeginEdit();
            this.ReportParmsView.dataView[ReportParmsView.Row]["ExtCompanyList"] = ExtCompanyList;
            this.TranEndEdit(this.ReportParmsView.dataView[ReportParmsView.Row]);
        }

        #endregion Adapter Interface Methods

        #region Lookup

        // This method allows the user to view/search/filter the ExtCompany entry and copy the return values back into
        private bool LookupExtCompany(bool showSearch, string tableID, string loadString)
        {
            System.Data.DataSet sourceTable;
            bool newSearch = false;
            bool searchAsMulti = false;
            string whereClause = "";

            try
            {
                // When there is no search dialog, no ID and no load string, nothing is looked up
                // and false is returned.
                if (!showSearch && tableID.Length == 0 && loadString.Length == 0)
                {
                }
                else
                {
                    if (!showSearch)
                    {
                        // Embedded quotes are doubled so the ID stays inside its literal in the
                        // where clause.
                        if (tableID.Length > 0)
                            whereClause = "ExtCompanyID = '" + tableID.Replace("'", "''") + "' and ExtSystemID = 'MULTI' AND TransferMethod = 'SERVICEBUS' BY ExtSystemID";
                        else	// Multi-Select
                        {
                            // Commas replace '~' for the lookup() filter; for example, "A~B"
                            // becomes lookup(ExtCompanyID, 'A,B') > 0.
                            loadString = loadString.Replace("~", ",");
                            whereClause = "lookup(ExtCompanyID, '" + loadString.Replace("'", "''") + "') > 0 and ExtSystemID = 'MULTI' AND TransferMethod = 'SERVICEBUS' ";
                            searchAsMulti = true;
                        }
                    }
                    else
                        whereClause = "ExtSystemID = 'MULTI' AND TransferMethod = 'SERVICEBUS' ";

                    // newSearch comes back through the out parameter and decides below whether the
                    // returned data is used.
                    sourceTable = (System.Data.DataSet)Ice.UI.FormFunctions.SearchFunctions.listLookup(this, "ExtCompanyAdapter", out newSearch, showSearch, whereClause, true);

                    if (newSearch)
                    {
                        // User performed a search lookup from the toolbar search lookup button
                        if (showSearch || searchAsMulti)  // Search performed - clear out and replace data
                        {
                            this.TranBeginEdit();
                            this.dsExtCompanyListDataSet1.Clear();
                            this.dsExtCompanyListDataSet1.Merge(sourceTable, true, System.Data.MissingSchemaAction.Ignore);
                            this.TranEndEdit(this.extCompanyListView.dataView[extCompanyListView.dataView.Count - 1]);
                            this.extCompanyListView.Notify(new EpiNotifyArgs(this, extCompanyListView.dataView.Count - 1, EpiTransaction.NotifyType.Initialize));
                            this.ReportParmsView.Notify(new EpiNotifyArgs(this, ReportParmsView.Row, ReportParmsView.Column));
                        }
                        else if (extCompanyListView.HasRow)
                        {
                            // To Lookup - return data from lookup
                            this.TranBeginEdit();
                            // A single-row return copies each column shared with the list table,
                            // except the first primary-key column, from the first result row onto
                            // the current list row.
                            for (int i = 0; i < sourceTable.Tables[0].Columns.Count; i++)
                            {
                                if (this.dsExtCompanyListDataSet1.ExtCompanyList.Columns.Contains(sourceTable.Tables[0].Columns[i].ColumnName))
                                {
                                    if (sourceTable.Tables[0].Columns[i].ColumnName != this.dsExtCompanyListDataSet1.ExtCompanyList.PrimaryKey[0].ColumnName)
                                        extCompanyListView.dataView[extCompanyListView.Row][sourceTable.Tables[0].Columns[i].ColumnName] = sourceTable.Tables[0].Rows[0][sourceTable.Tables[0].Columns[i].ColumnName];
                                }
                            }
                            this.TranEndEdit(extCompanyListView.dataView[extCompanyListView.Row]);
                        }
                    }
                    else  // fake out DataGrid contol
                        this.ReportParmsView.Notify(new EpiNotifyArgs(this, ReportParmsView.Row, ReportParmsView.Column));
                }
            }
            catch (Exception ex)
            {
                Ice.Lib.ExceptionBox.Show(ex);
            }
            // Also returns false when an exception is thrown before listLookup sets newSearch.
            return newSearch;
        }

        #endregion Lookup
        
        #region Methods

        // Adapter method to clear out all other records and bring this one to Center Stage so that the datarows can be populated.
        protected override bool adapterGetNewParameters()
        {
            // The adapter result is returned unchanged; the Initialize notification refreshes
            // controls bound to the new parameter row.
            bool allow = adapter.GetNewParameters();

            //Required to Update UI
            this.ReportParmsView.Notify(new Ice.Lib.Framework.EpiNotifyArgs(this, ReportParmsView.Row, EpiTransaction.NotifyType.Initialize));
            return allow;
        }

        // Get the task definition
        protected override void adapterGetParamTaskDef()
        {
            adapter.GetParamTaskDef();
        }

        // Save From Task
        protected override void adapterSaveProcessTask()
        {
            this.preSubmit();
            adapter.SaveProcessTask();
        }

        // Return the delimited set of code/desc values for report / process filtering
        public string GetCodeDescList(string systemCode, string tableName, string fieldName)
        {
            return adapter.GetCodeDescList(systemCode, tableName, fieldName);
        }

        // Return the initial path for the export browsing dialog
        public string GetInitialPath()
        {
            return adapter.GetInitialPath();
        }

        // This method is called upon loading of this class to generate blank records to allow the user to immediately enter data.
        public bool GetDefaults()
        {
            // The notification is skipped when no parameter row exists, since Row would point at
            // nothing.
            bool allow = adapter.GetDefaults();
            if (ReportParmsView.dataView.Count > 0)
                this.ReportParmsView.Notify(new Ice.Lib.Framework.EpiNotifyArgs(this, ReportParmsView.Row, ReportParmsView.Column));
            return allow;
        }

        public bool SaveDefaults()
        {
            return adapter.SaveDefaults();
        }

        public bool RemoveDefaults(string paramSetID)
        {
            return adapter.RemoveDefaults(paramSetID);
        }
        private System.Text.StringBuilder getExtCompanyList()
        {
            System.Text.StringBuilder extCompanies = new System.Text.StringBuilder();
            // Only top-level grid rows are walked, in grid order, and '~' is added only between
            // IDs; for example, A ticked, B clear and C ticked gives "A~C".
            foreach (UltraGridRow row in ((MultiCompanyProcForm)(this.EpiBaseForm)).mainPanel1.filterPanel1.extCompanyPanel.grdExtCompany.Rows)
            {
                if (Boolean.Parse(row.Cells["Selected"].Value.ToString()) == true)
                {
                    if (extCompanies.Length > 0)
                    {
                        extCompanies.Append("~");
                    }
                    extCompanies.Append(row.Cells["ExtCompanyID"].Value.ToString());
                }
            }
            return extCompanies;
        }
        #endregion Methods
    }
}
