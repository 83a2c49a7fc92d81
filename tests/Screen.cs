using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Erp.Proc;
using Erp.Proxy.Proc;
using Erp.UI.Proc.MultiCompany;
using Ice.Core;
using Ice.Lib.App;
using Ice.Lib.Framework;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace MultiCompany.Tests
{
    /// <summary>
    /// The screen opened as Main opens it, on a copy of the server's data file in a folder of its
    /// own, and shown; the server's log file lands in that folder too.
    /// </summary>
    internal sealed class Screen : IDisposable
    {
        public readonly string Folder = Path.Combine(Path.GetTempPath(), "multicompany-" + Guid.NewGuid().ToString("N"));
        public readonly MultiCompanyProcForm Form;
        public readonly Transaction Trans;

        public Screen(object launchFormOpts = null, Action<string> prepareData = null)
        {
            Directory.CreateDirectory(Folder);
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ServerData.xml"), DataFile);
            ServerData.FileName = DataFile;
            if (prepareData != null)
                prepareData(DataFile);
            Launch launch = new Launch { Session = new Session("manager", "MAIN"), LaunchFormOpts = launchFormOpts };
            Form = (MultiCompanyProcForm)launch.StartForm();
            Trans = (Transaction)typeof(EpiBaseLaunch).GetField("lTrans", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(launch);
            Form.Show();
            Application.DoEvents();
        }

        public string DataFile { get { return Path.Combine(Folder, "ServerData.xml"); } }
        public string LogFile { get { return Path.Combine(Folder, "MultiCompany.log"); } }
        public DetailPanel Detail { get { return Form.mainPanel1.detailPanel1; } }
        public EpiUltraGrid Grid { get { return Form.mainPanel1.filterPanel1.extCompanyPanel.grdExtCompany; } }
        public DataRowView Param { get { return Trans.ReportParmsView.dataView[0]; } }
        public DataGridViewRowCollection Rows { get { return ((DataGridView)Grid).Rows; } }

        /// <summary>What the server stand-in has stored in this screen's data file.</summary>
        public DataSet Stored()
        {
            return ServerData.Load();
        }

        /// <summary>The server stand-in, called as the adapter calls it, for data that a test starts from.</summary>
        public static MultiCompanyImpl Server()
        {
            return WCFServiceSupport.CreateImpl<MultiCompanyImpl>(new Session("manager", "MAIN"), MultiCompanyImpl.UriPath);
        }

        /// <summary>New parameters of the server with these values.</summary>
        public static MultiCompanyDataSet Parameters(string logFile, string logLevel, long schedule, string extCompanies)
        {
            MultiCompanyDataSet parameters = Server().GetNewParameters();
            parameters.MultiCompanyParam.Rows[0].ItemArray = new object[] { extCompanies, logFile, logLevel, "TaskAgent", null, null, null, schedule, 0, null, false };
            return parameters;
        }

        /// <summary>Submits a task to agent TaskAgent under schedule 1; the first has task number 1.</summary>
        public static void SubmitTask(string dataFile, string extCompanies)
        {
            Server().SubmitToAgent(Parameters(Path.Combine(Path.GetDirectoryName(dataFile), "task.log"), "2", 1, extCompanies), "TaskAgent", 1, 0, "Erp.UIProc.MultiCompany");
        }
        /// <summary>Brings the sheet forward: 0 the selection, 1 the external companies.</summary>
        public void ShowSheet(int index)
        {
            ((TabControl)Detail.Parent.Parent).SelectedIndex = index;
            Application.DoEvents();
        }

        public T Find<T>(string name) where T : Control
        {
            return (T)Form.Controls.Find(name, true).Single();
        }

        /// <summary>Clicks a tool on a toolbar or in a menu, as the user does.</summary>
        public void ClickTool(string key)
        {
            Tools(Form.Controls.Find("_ReportForm_Toolbars_Dock_Area_Top", false)[0].Controls.OfType<ToolStrip>().SelectMany(strip => strip.Items.Cast<ToolStripItem>()))
                .First(item => item.Name == key).PerformClick();
            Application.DoEvents();
        }

        public static IEnumerable<ToolStripItem> Tools(IEnumerable<ToolStripItem> items)
        {
            return items.SelectMany(item => new[] { item }.Concat(item is ToolStripDropDownItem ? Tools(((ToolStripDropDownItem)item).DropDownItems.Cast<ToolStripItem>()) : new ToolStripItem[0]));
        }

        /// <summary>Answers the next modal dialog, from a timer of the screen's thread, as the user would.</summary>
        public static Timer OnDialog(Action<Form> answer)
        {
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += (sender, e) =>
            {
                Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(form => form.Modal);
                if (dialog == null)
                    return;
                timer.Stop();
                answer(dialog);
            };
            timer.Start();
            return timer;
        }

        /// <summary>Chooses a value in a combo as the user does, which commits the choice.</summary>
        public static void Choose(ComboBox combo, object value)
        {
            combo.SelectedValue = value;
            typeof(ComboBox).GetMethod("OnSelectionChangeCommitted", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(combo, new object[] { EventArgs.Empty });
        }

        public string[] Ticked()
        {
            return Grid.Rows.Cast<DataGridViewRow>().Where(row => (bool)row.Cells["Selected"].Value).Select(row => (string)row.Cells["ExtCompanyID"].Value).ToArray();
        }

        public void Dispose()
        {
            if (!Form.IsDisposed)
                Form.Dispose();
            Directory.Delete(Folder, true);
        }
    }
}
