// Stand-in for the application server behind Erp.Proxy.Proc.MultiCompanyImpl, run in process over
// one data file (ServerData.xml beside the program, or the file that ServerData.FileName names).
// It keeps the external companies, agent schedules and tasks, process tasks, user defaults, code
// lists and tokens there, and computes every answer from that data. Running the process, which on
// the real server sends data to other companies' servers, only writes one line per chosen company
// into the log file named in the parameters.
using System;
using System.Data;
using System.IO;
using System.Linq;
using Erp.Proc;
using Ice.BO;
using Ice.Lib.Framework;

namespace Erp.Proxy.Proc
{
    public static class ServerData
    {
        private static readonly string[][] schema =
        {
            new[] { "ExtCompany", "Company", "ExtSystemID", "ExtCompanyID", "TransferMethod", "ExtCompanyName" },
            new[] { "AgentSched", "AgentID", "AgentSchedNum", "SchedDesc" },
            new[] { "AgentTask", "AgentID", "AgentSchedNum", "AgentTaskNum", "ProcessID", "Parameters" },
            new[] { "ProcessTask", "Company", "ProcessID", "TaskNum", "Parameters" },
            new[] { "UserDefaults", "Company", "UserID", "ProcessID", "Parameters" },
            new[] { "CodeDesc", "SystemCode", "TableName", "FieldName", "Code", "Description" },
            new[] { "Token", "DataType", "Value" },
        };

        public static string FileName = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ServerData.xml");

        public static DataSet Load()
        {
            DataSet data = new DataSet("ServerData");
            foreach (string[] table in schema)
                foreach (string column in table.Skip(1))
                    (data.Tables[table[0]] ?? data.Tables.Add(table[0])).Columns.Add(column);
            data.ReadXml(FileName, XmlReadMode.IgnoreSchema);
            return data;
        }

        public static void Save(DataSet data)
        {
            data.WriteXml(FileName);
        }

        public static DataTable AgentSchedules()
        {
            DataTable schedules = new DataTable("AgentSched");
            schedules.Columns.Add("AgentSchedNum", typeof(long));
            schedules.Columns.Add("SchedDesc");
            foreach (DataRow row in Load().Tables["AgentSched"].Rows)
                schedules.Rows.Add(row["AgentSchedNum"], row["SchedDesc"]);
            return schedules;
        }

        /// <summary>The company's external companies that match the where clause, by ID.</summary>
        public static ExtCompanyListDataSet ExtCompanies(string company, string whereClause)
        {
            ExtCompanyListDataSet found = new ExtCompanyListDataSet();
            foreach (DataRowView row in new DataView(Load().Tables["ExtCompany"], whereClause, "ExtCompanyID", DataViewRowState.CurrentRows))
                if ((string)row["Company"] == company)
                    found.ExtCompanyList.Rows.Add(row.Row.ItemArray);
            return found;
        }

        internal static DataRow Find(DataSet data, string table, Func<DataRow, bool> match)
        {
            return data.Tables[table].Rows.Cast<DataRow>().FirstOrDefault(match) ?? throw new ApplicationException("No such record in " + table + ".");
        }

        internal static int NextNumber(DataSet data, string table, string column)
        {
            return data.Tables[table].Rows.Cast<DataRow>().Select(row => int.Parse((string)row[column])).DefaultIfEmpty().Max() + 1;
        }
    }

    public class MultiCompanyImpl : ImplBase
    {
        public const string UriPath = "Erp/Proc/MultiCompany.svc";

        private const string ProcessID = "Erp.UIProc.MultiCompany";

        /// <summary>
        /// One parameter row: all of the company's external companies of system MULTI that transfer
        /// by SERVICEBUS, a log file in the initial path, the first log level and the first schedule.
        /// </summary>
        public MultiCompanyDataSet GetNewParameters()
        {
            DataSet data = ServerData.Load();
            DataRow schedule = data.Tables["AgentSched"].Rows[0];
            MultiCompanyDataSet parameters = new MultiCompanyDataSet();
            DataRow row = parameters.MultiCompanyParam.NewRow();
            row["ExtCompanyList"] = string.Join("~", ServerData.ExtCompanies(Session.CompanyID, "ExtSystemID = 'MULTI' AND TransferMethod = 'SERVICEBUS'").ExtCompanyList.Rows.Cast<DataRow>().Select(company => company["ExtCompanyID"]));
            row["LogFilename"] = Path.Combine(GetInitialPath(), "MultiCompany.log");
            row["LogLevel"] = GetCodeDescList("Erp", "ConfiguratorSyncParam", "LogLevel").Split('`')[0];
            row["AgentID"] = schedule["AgentID"];
            row["AgentSchedNum"] = schedule["AgentSchedNum"];
            row["AgentTaskNum"] = 0;
            parameters.MultiCompanyParam.Rows.Add(row);
            return parameters;
        }

        public MultiCompanyDataSet GetParamsFromAgent(string agentID, long agentSchedNum, int agentTaskNum)
        {
            return Parameters(AgentTask(agentSchedNum, agentTaskNum, agentID));
        }

        public string GetTaskExtCompanyIDs(long agentSchedNum, int agentTaskNum)
        {
            return (string)Parameters(AgentTask(agentSchedNum, agentTaskNum, null)).MultiCompanyParam.Rows[0]["ExtCompanyList"];
        }

        public string GetTokenList(string tokenDataType)
        {
            return string.Join("~", ServerData.Load().Tables["Token"].Rows.Cast<DataRow>().Where(row => (string)row["DataType"] == tokenDataType).Select(row => row["Value"]));
        }

        public string GetCodeDescList(string systemCode, string tableName, string fieldName)
        {
            DataRow[] codes = ServerData.Load().Tables["CodeDesc"].Rows.Cast<DataRow>()
                .Where(row => (string)row["SystemCode"] == systemCode && (string)row["TableName"] == tableName && (string)row["FieldName"] == fieldName).ToArray();
            if (codes.Length == 0)
                throw new ApplicationException("No code list for " + tableName + "." + fieldName + ".");
            return string.Join("~", codes.Select(row => row["Code"] + "`" + row["Description"]));
        }

        public string GetInitialPath()
        {
            return Path.GetDirectoryName(Path.GetFullPath(ServerData.FileName));
        }

        public void RunDirect(MultiCompanyDataSet parameters)
        {
            Run(parameters);
        }

        /// <summary>Records the task under the schedule with a new task number; schedule 0 runs it at once.</summary>
        public void SubmitToAgent(MultiCompanyDataSet parameters, string agentID, long agentSchedNum, int agentTaskNum, string processID)
        {
            DataSet data = ServerData.Load();
            data.Tables["AgentTask"].Rows.Add(agentID, agentSchedNum, ServerData.NextNumber(data, "AgentTask", "AgentTaskNum"), processID, parameters.GetXml());
            ServerData.Save(data);
            if (agentSchedNum == 0)
                Run(parameters);
        }

        /// <summary>Stores the parameters as a process task under a new task number, which it writes back into them.</summary>
        public void SaveProcessTask(string processID, MultiCompanyDataSet parameters)
        {
            DataSet data = ServerData.Load();
            int taskNum = ServerData.NextNumber(data, "ProcessTask", "TaskNum");
            DataRow row = parameters.MultiCompanyParam.Rows[0];
            row["ProcessCompany"] = Session.CompanyID;
            row["ProcessID"] = processID;
            row["ProcessTaskNum"] = taskNum;
            data.Tables["ProcessTask"].Rows.Add(Session.CompanyID, processID, taskNum, parameters.GetXml());
            ServerData.Save(data);
        }

        /// <summary>Fills the parameters from the process task that their ProcessCompany, ProcessID and ProcessTaskNum name.</summary>
        public void GetParamTaskDef(MultiCompanyDataSet parameters)
        {
            DataRow row = parameters.MultiCompanyParam.Rows[0];
            DataRow task = ServerData.Find(ServerData.Load(), "ProcessTask", stored => stored["Company"].Equals(row["ProcessCompany"])
                && stored["ProcessID"].Equals(row["ProcessID"]) && (string)stored["TaskNum"] == row["ProcessTaskNum"].ToString());
            row.ItemArray = Parameters(task).MultiCompanyParam.Rows[0].ItemArray;
        }

        public void SaveDefaults(MultiCompanyDataSet parameters)
        {
            DataSet data = RemoveDefaults(ServerData.Load());
            data.Tables["UserDefaults"].Rows.Add(Session.CompanyID, Session.UserID, ProcessID, parameters.GetXml());
            ServerData.Save(data);
        }

        /// <summary>Fills the parameters from the user's defaults; without saved defaults they stay as they are.</summary>
        public void GetDefaults(MultiCompanyDataSet parameters)
        {
            DataRow defaults = ServerData.Load().Tables["UserDefaults"].Rows.Cast<DataRow>().FirstOrDefault(IsUsersDefaults);
            if (defaults != null)
                parameters.MultiCompanyParam.Rows[0].ItemArray = Parameters(defaults).MultiCompanyParam.Rows[0].ItemArray;
        }

        public void RemoveDefaults(string paramSetID)
        {
            ServerData.Save(RemoveDefaults(ServerData.Load()));
        }

        private DataSet RemoveDefaults(DataSet data)
        {
            foreach (DataRow row in data.Tables["UserDefaults"].Rows.Cast<DataRow>().Where(IsUsersDefaults).ToArray())
                data.Tables["UserDefaults"].Rows.Remove(row);
            return data;
        }

        private bool IsUsersDefaults(DataRow row)
        {
            return (string)row["Company"] == Session.CompanyID && (string)row["UserID"] == Session.UserID && (string)row["ProcessID"] == ProcessID;
        }

        private static DataRow AgentTask(long agentSchedNum, int agentTaskNum, string agentID)
        {
            return ServerData.Find(ServerData.Load(), "AgentTask", task => (string)task["AgentSchedNum"] == agentSchedNum.ToString()
                && (string)task["AgentTaskNum"] == agentTaskNum.ToString() && (agentID == null || (string)task["AgentID"] == agentID));
        }

        private static MultiCompanyDataSet Parameters(DataRow stored)
        {
            MultiCompanyDataSet parameters = new MultiCompanyDataSet();
            parameters.ReadXml(new StringReader((string)stored["Parameters"]));
            return parameters;
        }

        private void Run(MultiCompanyDataSet parameters)
        {
            DataRow row = parameters.MultiCompanyParam.Rows[0];
            foreach (string extCompany in ((string)row["ExtCompanyList"]).Split(new[] { '~' }, StringSplitOptions.RemoveEmptyEntries))
                File.AppendAllText((string)row["LogFilename"], DateTime.Now.ToString("s") + " " + Session.CompanyID + " -> " + extCompany + ": sent" + Environment.NewLine);
        }
    }
}
