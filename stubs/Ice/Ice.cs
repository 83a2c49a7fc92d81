// Stand-in for the rest of the host program's client framework (namespaces Ice.*): session,
// message boxes, search dialog, form functions, report toolbar, search options and the external
// company list. Namespaces that the files import and use nothing from are declared empty at the end.
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Ice.BO;
using Ice.Core;
using Ice.Lib.Framework;
using Infragistics.Win.UltraWinToolbars;

namespace Ice.Core
{
    /// <summary>Stand-in for a signed-in session: the user and the company they signed in to.</summary>
    public class Session
    {
        public Session(string userID, string companyID)
        {
            UserID = userID;
            CompanyID = companyID;
        }

        public string UserID { get; private set; }
        public string CompanyID { get; private set; }
    }
}

namespace Ice.Common
{
    public class BusinessObjectException : Exception { }
}

namespace Ice.Lib
{
    public static class ExceptionBox
    {
        public static void Show(Exception ex)
        {
            MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }

    public static class EpiMessageBox
    {
        public static void Show(string text)
        {
            MessageBox.Show(text);
        }
    }

    public static class StringExtensions
    {
        /// <summary>The position of the item among the list's entries, or -1.</summary>
        public static int Lookup(this string list, string item, char delimiter)
        {
            return Array.IndexOf(list.Split(delimiter), item);
        }
    }
}

namespace Ice.Lib.Searches
{
    public enum DataSetMode { NewDataSet }

    public class SearchOptions
    {
        public DataSetMode DataSetMode { get; set; }
    }
}

namespace Ice.BO
{
    public class ExtCompanyListDataSet : DataSet
    {
        public ExtCompanyListDataSet()
        {
            DataTable table = Tables.Add("ExtCompanyList");
            foreach (string column in new[] { "Company", "ExtSystemID", "ExtCompanyID", "TransferMethod", "ExtCompanyName" })
                table.Columns.Add(column);
            table.PrimaryKey = new[] { table.Columns["Company"], table.Columns["ExtCompanyID"] };
        }

        public DataTable ExtCompanyList { get { return Tables["ExtCompanyList"]; } }
    }
}

namespace Ice.Lib.Report
{
    public static class EpiReportFunctions
    {
        /// <summary>Puts the tools of a process on the File menu, before Exit.</summary>
        public static void AdjustReportToolBar(UltraToolbarsManager toolbarsManager)
        {
            PopupMenuTool fileMenu = (PopupMenuTool)toolbarsManager.Tools["FileMenu"];
            int at = fileMenu.Tools.Count - 1;
            string[,] tools = { { "ProcessTool", "Save as Process Task" }, { "DefSaveTool", "Save Defaults" }, { "DefGetTool", "Get Defaults" }, { "DefRemoveTool", "Remove Defaults" }, { "ClearTool", "Clear" } };
            for (int i = 0; i < tools.GetLength(0); i++)
            {
                ButtonTool tool = new ButtonTool(tools[i, 0]);
                tool.SharedProps.Caption = tools[i, 1];
                toolbarsManager.Tools.Add(tool);
                fileMenu.Tools.Insert(at++, tool);
            }
        }
    }
}

namespace Ice.UI.FormFunctions
{
    public class ProcessArgs
    {
        public string processCompany;
        public string processSystemCode;
        public string processID;
        public int taskNum;
    }

    public static class FormFunctions
    {
        /// <summary>There is no web client here.</summary>
        public static bool IsEWA()
        {
            return false;
        }

        /// <summary>Fills the table and the combo from a list "code`description~code`description".</summary>
        public static void ComboFillDescrp(string codeDescList, DataTable table, ComboBox combo, bool showDescriptions)
        {
            if (table.Columns.Count == 0)
            {
                table.Columns.Add("Code");
                table.Columns.Add("Description");
            }
            table.Clear();
            foreach (string entry in codeDescList.Split(new[] { '~' }, StringSplitOptions.RemoveEmptyEntries))
                table.Rows.Add(entry.Split('`'));
            combo.ValueMember = "Code";
            combo.DisplayMember = showDescriptions ? "Description" : "Code";
            combo.DataSource = table;
        }
    }

    public static class SearchFunctions
    {
        /// <summary>
        /// Shows the server's external companies that match the where clause; on OK, newSearch is
        /// true and the chosen rows come back.
        /// </summary>
        public static object listLookup(object sender, string adapterName, out bool newSearch, bool showSearch, string whereClause, bool multiSelect)
        {
            if (adapterName != "ExtCompanyAdapter")
                throw new NotSupportedException(adapterName);
            ExtCompanyListDataSet found = Erp.Proxy.Proc.ServerData.ExtCompanies(((Session)((ILaunch)sender).Session).CompanyID, whereClause);
            ExtCompanyListDataSet chosen = new ExtCompanyListDataSet();
            using (Form dialog = new Form { Text = "External Company Search", Size = new System.Drawing.Size(560, 320), StartPosition = FormStartPosition.CenterParent })
            {
                DataGridView grid = new DataGridView { Dock = DockStyle.Fill, DataSource = found.ExtCompanyList, ReadOnly = true, AllowUserToAddRows = false, MultiSelect = multiSelect, SelectionMode = DataGridViewSelectionMode.FullRowSelect };
                Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK };
                Button cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
                FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, Height = 32 };
                buttons.Controls.AddRange(new Control[] { cancel, ok });
                dialog.Controls.AddRange(new Control[] { grid, buttons });
                dialog.AcceptButton = ok;
                dialog.CancelButton = cancel;
                newSearch = dialog.ShowDialog() == DialogResult.OK;
                foreach (DataGridViewRow row in grid.SelectedRows.Cast<DataGridViewRow>().OrderBy(row => row.Index))
                    chosen.ExtCompanyList.ImportRow(((DataRowView)row.DataBoundItem).Row);
            }
            return chosen;
        }
    }
}

namespace Ice.Bpm { }
namespace Ice.Contracts { }
namespace Ice.DataProviders { }
namespace Ice.Lib.Customization { }
namespace Ice.Lib.ExtendedProperties { }
namespace Ice.Lib.ExtendedProps { }
namespace Ice.Lib.ExtendedProps.Util { }
namespace Ice.Lib.Framework.FeatureSvc { }
namespace Ice.Lib.SearchExtenders { }
namespace Ice.Proxy.BO { }
namespace Ice.UI.Forms { }
