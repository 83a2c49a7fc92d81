/*
 * Builds the parameter set of the Multi-Company process: a dataset named MultiCompanyDataSet
 * holding one table, MultiCompanyParam. That table's string columns carry the external company
 * list, the log settings, the agent ID and the process identity, and its typed columns carry the
 * agent schedule and task numbers and the recurring flag. The MultiCompanyParam accessor looks the
 * table up by that name, so the constructor has to add it first.
 */
using System;
using System.Data;

namespace Erp.Proc
{
    ///<summary>
    ///Parameters of the Multi-Company process: one MultiCompanyParam row.
    ///</summary>
    public class MultiCompanyDataSet : DataSet
    {
        public MultiCompanyDataSet()
        {
            this.DataSetName = "MultiCompanyDataSet";
            this.Tables.Add(new MultiCompanyParamDataTable());
        }

        public MultiCompanyParamDataTable MultiCompanyParam
        {
            get { return (MultiCompanyParamDataTable)this.Tables["MultiCompanyParam"]; }
        }

        public class MultiCompanyParamDataTable : DataTable
        {
            public MultiCompanyParamDataTable()
                : base("MultiCompanyParam")
            {
                // ExtCompanyList holds the chosen company IDs joined by '~'.
                foreach (string column in new string[] { "ExtCompanyList", "LogFilename", "LogLevel", "AgentID", "ProcessCompany", "ProcessSystemCode", "ProcessID" })
                    this.Columns.Add(column, typeof(string));
                this.Columns.Add("AgentSchedNum", typeof(long));
                this.Columns.Add("AgentTaskNum", typeof(int));
                this.Columns.Add("ProcessTaskNum", typeof(int));
                // A row created through NewRow starts with false here. The other columns have no
                // default and start as DBNull.
                this.Columns.Add("RecurringTask", typeof(bool)).DefaultValue = false;
            }

            /// <summary>
            /// This is 0 until a caller adds a row, because the constructor adds none.
            /// </summary>
            public int Count
            {
                get { return this.Rows.Count; }
            }
        }
    }
}
