// Stand-in for the host program's client framework (namespace Ice.Lib.Framework): launch,
// transaction and data views, row rules, base form and panels, data-bound Epi controls, string
// table and service support. It starts the screen as the host does and lets the project's code run;
// it is not the host program.
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Resources;
using System.Windows.Forms;
using Ice.Core;
using Ice.Lib.Searches;
using Infragistics.Win;
using Infragistics.Win.UltraWinDock;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinStatusBar;
using Infragistics.Win.UltraWinToolbars;

namespace Ice.Lib.Framework
{
    public interface ILaunch
    {
        object Session { get; }
    }

    /// <summary>
    /// Opens a screen as the host does: InitializeLaunch creates the transaction and the form, the
    /// transaction loads, the form binds its controls and sets its display. The form's Load event
    /// and OnFormLoaded follow when the form is shown.
    /// </summary>
    public abstract class EpiBaseLaunch : ILaunch
    {
        protected EpiTransaction lTrans;
        protected EpiBaseForm lForm;

        public object Session { get; set; }
        public object LaunchFormOpts { get; set; }

        protected abstract void InitializeLaunch();

        public EpiBaseForm StartForm()
        {
            InitializeLaunch();
            lTrans.TransactionLoad();
            lForm.LaunchFormOpts = LaunchFormOpts;
            lForm.Display();
            return lForm;
        }
    }

    /// <summary>The screen's texts, from its string table (Strings.resx).</summary>
    public static class EpiString
    {
        private static readonly ResourceManager strings = new ResourceManager("Erp.UI.Proc.MultiCompany.Strings", typeof(EpiString).Assembly);

        public static string GetString(string key)
        {
            return strings.GetString(key) ?? key;
        }
    }

    /// <summary>Base of the service proxies: the session that they call the server in.</summary>
    public abstract class ImplBase
    {
        public Session Session { get; internal set; }
    }

    /// <summary>The server runs in process here, so a proxy is the server's own class.</summary>
    public static class WCFServiceSupport
    {
        public static T CreateImpl<T>(Session session, string uriPath) where T : ImplBase, new()
        {
            // uriPath is ignored in this stub. The host's version uses it to reach the service
            // endpoint.
            return new T { Session = session };
        }
    }

    public enum TransactionEvent { Cancel }

    public class Win2WebArgs { }

    public class ReportArgs
    {
        public string agentID;
        public long angetSchedNum;
        public int agentTaskNum;
    }

    public class EpiRetrievalSequencer
    {
        public EpiRetrievalSequencer(EpiTransaction trans) { }
    }

    public class EpiTransaction : ILaunch
    {
        public enum NotifyType { Initialize }

        private readonly object sender;

        public EpiTransaction(object sender) { this.sender = sender; }

        public object Session
        {
            get
            {
                ILaunch launch = sender as ILaunch;
                return launch == null ? null : launch.Session;
            }
        }

        public Dictionary<string, EpiDataView> EpiDataViews { get; } = new Dictionary<string, EpiDataView>();
        public EpiBaseForm EpiBaseForm { get; internal set; }
        public UltraStatusPanel StatusPanel { get; set; }
        public TransactionEvent CurrentEvent { get; private set; }

        public virtual void TransactionLoad() { }

        public void PreTransactionLoad(object trans) { }

        public void Add(string name, EpiDataView view)
        {
            EpiDataViews[name] = view;
        }

        public void loadEpiDataView(EpiDataView view, string name, DataTable table, bool readOnly)
        {
            view.dataView = new DataView(table);
            Add(name, view);
        }

        public void TranBeginEdit() { }

        public void TranEndEdit(DataRowView row)
        {
            row.EndEdit();
        }

        public void SetCurrentEvent(TransactionEvent transactionEvent)
        {
            CurrentEvent = transactionEvent;
        }

        public virtual void Delete() { }

        /// <summary>Shows the text in the status panel until the result is disposed; refresh paints it at once.</summary>
        public IDisposable PushDisposableStatusText(string text, bool refresh)
        {
            StatusText pushed = new StatusText(StatusPanel);
            StatusPanel.Text = text;
            if (refresh)
                StatusPanel.Label.Owner.Update();
            return pushed;
        }

        protected virtual void OnButtonClick(string EpiBinding) { }

        internal void ButtonClick(string binding)
        {
            OnButtonClick(binding);
        }

        private sealed class StatusText : IDisposable
        {
            private readonly UltraStatusPanel panel;
            private readonly string earlier;

            public StatusText(UltraStatusPanel panel)
            {
                this.panel = panel;
                earlier = panel.Text;
            }

            public void Dispose()
            {
                panel.Text = earlier;
            }
        }
    }

    /// <summary>
    /// A process transaction: its parameters are the ReportParam view, and each call to the server
    /// goes through an adapter hook of the screen, after which the view is notified.
    /// </summary>
    public abstract class EpiProcedureTrans : EpiTransaction
    {
        protected EpiProcedureTrans(object sender) : base(sender) { }

        public EpiDataView ReportParmsView { get; } = new EpiDataView();

        public DataTable Schedules { get { return Erp.Proxy.Proc.ServerData.AgentSchedules(); } }

        protected abstract string adapterGetTokenList(string tokenDataType);
        protected abstract void adapterRunDirect();
        protected abstract void adapterSubmitToAgent(string agentID, long agentSchedNum, int agentTaskNum);
        protected abstract void adapterGetParamsFromAgent(string agentID, long agentSchedNum, int agentTaskNum);
        protected abstract void adapterClearDataSets();
        protected abstract bool adapterGetNewParameters();
        protected abstract void adapterGetParamTaskDef();
        protected abstract void adapterSaveProcessTask();

        /// <summary>Submits the process to the task agent under the schedule of the parameters.</summary>
        public void RunDirect(string action)
        {
            DataRowView row = ReportParmsView.dataView[ReportParmsView.Row];
            adapterSubmitToAgent((string)row["AgentID"], (long)row["AgentSchedNum"], (int)row["AgentTaskNum"]);
        }

        public bool GetNewParameters()
        {
            bool result = adapterGetNewParameters();
            NotifyParameters();
            return result;
        }

        public void GetParamsFromAgent(string agentID, long agentSchedNum, int agentTaskNum)
        {
            adapterGetParamsFromAgent(agentID, agentSchedNum, agentTaskNum);
            NotifyParameters();
        }

        public void GetParamTaskDef(string company, string systemCode, string processID, int taskNum)
        {
            DataRowView row = ReportParmsView.dataView[ReportParmsView.Row];
            row["ProcessCompany"] = company;
            row["ProcessSystemCode"] = systemCode;
            row["ProcessID"] = processID;
            row["ProcessTaskNum"] = taskNum;
            row.EndEdit();
            adapterGetParamTaskDef();
            NotifyParameters();
        }

        public void SaveProcessTask()
        {
            adapterSaveProcessTask();
            NotifyParameters();
        }

        private void NotifyParameters()
        {
            ReportParmsView.Notify(new EpiNotifyArgs(this, ReportParmsView.Row, ReportParmsView.Column));
        }
    }

    public class EpiNotifyArgs : EventArgs
    {
        /// <summary>
        /// Both constructors drop their arguments in this stub, so EpiViewNotification handlers get
        /// args carrying no sender, row, column or notify type. The host's args expose these.
        /// </summary>
        public EpiNotifyArgs(object sender, int row, EpiTransaction.NotifyType notifyType) { }
        public EpiNotifyArgs(object sender, int row, int column) { }
    }

    public delegate void EpiViewNotification(EpiDataView view, EpiNotifyArgs args);

    /// <summary>
    /// A view of a table. Controls bound to a column show the first row's value after each Notify,
    /// and write what the user enters back into that row; the row rules run after both.
    /// </summary>
    public class EpiDataView
    {
        private readonly List<KeyValuePair<Control, string>> bound = new List<KeyValuePair<Control, string>>();
        private readonly List<RowRule> rules = new List<RowRule>();
        private bool refreshing;

        public DataView dataView;

        public event EpiViewNotification EpiViewNotification;

        /// <summary>
        /// In this stub the current row is fixed at 0 whenever the view has rows, while the host's
        /// view tracks a current row that can move.
        /// </summary>
        public int Row { get { return dataView != null && dataView.Count > 0 ? 0 : -1; } }
        public int Column { get; set; }
        public bool HasRow { get { return Row >= 0; } }

        public void AddRowRule(RowRule rule)
        {
            rules.Add(rule);
        }

        public void Notify(EpiNotifyArgs args)
        {
            refreshing = true;
            if (HasRow)
                foreach (KeyValuePair<Control, string> binding in bound)
                    Show(binding.Key, dataView[Row][binding.Value]);
            refreshing = false;
            ApplyRules();
            if (EpiViewNotification != null)
                EpiViewNotification(this, args);
        }

        internal IEnumerable<Control> ControlsOf(string column)
        {
            return bound.Where(binding => binding.Value == column).Select(binding => binding.Key);
        }

        /// <summary>A grid shows the whole view; any other control shows one column.</summary>
        internal void Bind(Control control, string column)
        {
            if (column == null)
            {
                ((DataGridView)control).DataSource = dataView;
                return;
            }
            bound.Add(new KeyValuePair<Control, string>(control, column));
            CheckBox check = control as CheckBox;
            ComboBox combo = control as ComboBox;
            EventHandler write = (sender, e) =>
            {
                if (refreshing || !HasRow)
                    return;
                dataView[Row][column] = check != null ? check.Checked : combo != null ? combo.SelectedValue ?? DBNull.Value : control.Text;
                dataView[Row].EndEdit();
                ApplyRules();
            };
            if (check != null)
                check.CheckedChanged += write;
            else if (combo != null)
                combo.SelectionChangeCommitted += write;
            else
                control.TextChanged += write;
        }

        private static void Show(Control control, object value)
        {
            CheckBox check = control as CheckBox;
            ComboBox combo = control as ComboBox;
            if (check != null)
                check.Checked = true.Equals(value);
            else if (combo != null)
                combo.SelectedValue = value;
            else
                control.Text = Convert.ToString(value);
        }

        private void ApplyRules()
        {
            if (HasRow)
                foreach (RowRule rule in rules)
                    rule.Apply(dataView[Row]);
        }
    }

    public enum RuleCondition { Equals }

    public enum SettingStyle { RequiredNotProtected }

    /// <summary>Runs its actions while the row's column holds the value.</summary>
    public class RowRule
    {
        private readonly string column;
        private readonly object value;
        private readonly List<RuleAction> actions = new List<RuleAction>();

        public RowRule(string column, RuleCondition condition, object value)
        {
            // The condition is not stored in this stub, and Apply compares the text forms for
            // equality whatever is passed. The host's rule evaluates the given condition.
            this.column = column;
            this.value = value;
        }

        public void AddAction(RuleAction action)
        {
            actions.Add(action);
        }

        internal void Apply(DataRowView row)
        {
            if (Convert.ToString(row[column]) == Convert.ToString(value))
                foreach (RuleAction action in actions)
                    action.Apply();
        }
    }

    public class RuleAction
    {
        public static readonly Color RequiredColor = Color.FromArgb(255, 255, 192);

        private EpiTransaction trans;
        private string binding;

        /// <summary>RequiredNotProtected: the controls bound to the binding become editable and show as required.</summary>
        public static RuleAction AddControlSettings(EpiTransaction trans, string binding, SettingStyle style)
        {
            return new RuleAction { trans = trans, binding = binding };
        }

        internal void Apply()
        {
            string[] parts = binding.Split('.');
            foreach (Control control in trans.EpiDataViews[parts[0]].ControlsOf(parts[1]))
            {
                control.Enabled = true;
                control.BackColor = RequiredColor;
            }
        }
    }

    /// <summary>
    /// Base of the screen's form. Tools of its toolbars manager go to ClearTool: OnClickClear,
    /// ExitTool: Close, any other: OnClickMiscTool.
    /// </summary>
    public class EpiBaseForm : Form
    {
        private readonly EpiTransaction oTrans;

        public EpiBaseForm() { }

        public EpiBaseForm(EpiTransaction trans)
        {
            oTrans = trans;
            trans.EpiBaseForm = this;
        }

        public string EpiGuid { get; set; }
        public object LaunchFormOpts { get; set; }

        protected void SetupToolbarImages(UltraToolbarsManager toolbarsManager)
        {
            toolbarsManager.ToolClick += (sender, e) =>
            {
                if (e.Tool.Key == "ClearTool")
                    OnClickClear();
                else if (e.Tool.Key == "ExitTool")
                    Close();
                else
                    OnClickMiscTool(e.Tool.Key);
            };
        }

        /// <summary>
        /// Sets no image in this stub, whereas the host assigns the tool its image.
        /// </summary>
        protected void setToolImage(ToolBase tool, string imageKey, bool large) { }

        protected virtual void OnClickNew(string newButtonText) { }
        protected virtual void OnClickNew() { }
        protected virtual void OnClickUndo() { }
        protected virtual void OnClickSave() { }
        protected virtual void OnClickSearch(SearchOptions options) { }
        protected virtual void OnClickDelete() { }
        protected virtual void OnClickClear() { }
        protected virtual void OnClickMiscTool(string ToolKey) { }
        protected virtual void SetDisplay() { }
        protected virtual void OnFormLoaded() { }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            OnFormLoaded();
        }

        internal void Display()
        {
            Bind(this);
            SetDisplay();
        }

        /// <summary>An EpiButton's click goes to the transaction; a control whose EpiBinding names a view is bound to it.</summary>
        private void Bind(Control parent)
        {
            foreach (Control control in parent.Controls)
            {
                PropertyInfo property = control.GetType().GetProperty("EpiBinding");
                string binding = property == null ? null : (string)property.GetValue(control, null);
                string[] parts = (binding ?? "").Split('.');
                EpiDataView view;
                if (control is EpiButton && !string.IsNullOrEmpty(binding))
                    control.Click += (sender, e) => oTrans.ButtonClick(binding);
                else if (oTrans.EpiDataViews.TryGetValue(parts[0], out view))
                    view.Bind(control, parts.Length > 1 ? parts[1] : null);
                Bind(control);
            }
        }
    }

    public class EpiBasePanel : UserControl
    {
        public string EpiGuid { get; set; }
        public string EpiSelectedSheet { get; set; }
        public bool ReadOnly { get; set; }
        public UltraDockManager TabDockManager { get; set; }
    }

    public class EpiDockManagerPanel : EpiBasePanel
    {
        protected UltraDockManager baseDockManager = new UltraDockManager();

        public EpiDockManagerPanel()
        {
            baseDockManager.HostControl = this;
        }

        /// <summary>Brings the sheet of the pane with this key to the front.</summary>
        public void ActivateSheet(string key)
        {
            TabPage sheet = Controls.Find(key, true).OfType<TabPage>().FirstOrDefault();
            if (sheet != null)
                ((TabControl)sheet.Parent).SelectedTab = sheet;
        }
    }

    public class EpiButton : Button
    {
        public string DBColumn { get; set; }
        public string EpiBinding { get; set; }
        public string EpiGuid { get; set; }
        public bool ReadOnly { get; set; }
        public DefaultableBoolean UseOsThemes { get; set; }
    }

    public class EpiTextBox : TextBox
    {
        public string EpiBinding { get; set; }
        public string EpiGuid { get; set; }
    }

    public class EpiCheckBox : CheckBox
    {
        public string EpiBinding { get; set; }
        public string EpiGuid { get; set; }
    }

    public class EpiCombo : ComboBox
    {
        public string EpiBinding { get; set; }
        public string EpiGuid { get; set; }

        /// <summary>The list shows its display member alone, so there are no other columns to filter.</summary>
        public void SetColumnFilter(string[] columns) { }
    }

    public class EpiUltraGrid : UltraGrid
    {
        public string[] BaseCurrencyCols { get; set; }
        public string[] DisabledColumns { get; set; }
        public string[] DocCurrencyCols { get; set; }
        public string EpiBinding { get; set; }
        public string EpiGuid { get; set; }
        public string[] PreserveColSettings { get; set; }
    }
}
