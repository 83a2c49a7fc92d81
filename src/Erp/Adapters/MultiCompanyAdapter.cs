/*
 * Wraps the server-side MultiCompany process for a UI form. BOConnect must be called first,
 * because it creates procBO from the sender's session and every other method calls through procBO.
 * The adapter keeps one dataset, procData, for its whole life: some calls fill it by merging
 * server results into it, and others send it to the server to run, schedule or save. Each bool
 * method returns true on success and rethrows on failure, so a caller sees an exception rather
 * than false. GetCodeDescList and GetTaskExtCompanyIDs catch all errors and return an empty string
 * instead.
 */
using System;
using Erp.Proc;
using Erp.Proxy.Proc;
using System.Data;
using Ice.Lib.Framework;
using Ice.Contracts;
using Ice.Core;

namespace Erp.Adapters
    {
    ///<summary>
    ///Adapter for the: UIProc: MultiCompany
    ///</summary>

    public class MultiCompanyAdapter
        {
        /// <summary>
        /// Null until BOConnect succeeds, so calling any other method first fails when it
        /// dereferences this field.
        /// </summary>
        private MultiCompanyImpl procBO;
        /// <summary>
        /// Created once in the constructor and never reassigned, because Clear and Merge change it
        /// in place, so code holding ProcData keeps seeing the current rows.
        /// </summary>
        private MultiCompanyDataSet procData;
        private object sender;
        /// <summary>
        /// Set only after the impl is created, so a failed connect leaves it false and BOConnect
        /// can be called again.
        /// </summary>
        private bool isConnected;

        public MultiCompanyAdapter(object Sender)
            {
            procData = new MultiCompanyDataSet();
            sender = Sender;
            isConnected = false;
            }
		#region Properties
        public MultiCompanyDataSet ProcData
            {
            get { return procData; }
            }
        public object Sender
            {
            get { return sender; }
            }
		#endregion Properties

        public void clearData()
            {
            procData.Clear();
            }
        #region Methods
        public bool BOConnect()
            {
            // Later calls return at once and reuse the existing impl instead of creating a new
            // one.
            if (isConnected)
                return true;

            bool result = true;
            try
                {
           // The sender must implement an interface named ILaunch, found by name through
           // reflection, and must have a non-null Session; otherwise an ApplicationException with
           // a localized message is thrown and caught by the rethrow below.
           if(sender != null && sender.GetType().GetInterface("ILaunch") != null && ((ILaunch)sender).Session != null)
                    procBO = WCFServiceSupport.CreateImpl<MultiCompanyImpl>((Session)((ILaunch)sender).Session, MultiCompanyImpl.UriPath);
                else
                   throw (new System.ApplicationException(EpiString.GetString("invalidSender")));
    
                isConnected = true;
           }
            catch
                {
                result = false;
                throw;
                }
            return result;
            }

        public bool GetNewParameters()
        {
            bool result = true;
            try
            {
                // Clearing first keeps stale rows from mixing with the new parameters, because
                // Merge adds to what is already there.
                procData.Clear();
                var newData = procBO.GetNewParameters();

                // preserveChanges false lets incoming values overwrite local ones, and
                // MissingSchemaAction.Ignore drops tables or columns that procData's schema lacks.
                procData.Merge(newData, false, MissingSchemaAction.Ignore);
            }
            catch
            {
                result = false;
                throw;
            }
            return result;
        }

        public bool GetParamsFromAgent(string agentID, long agentSchedNum, int agentTaskNum)
        {
            bool result = true;
            try
            {
                var newData = procBO.GetParamsFromAgent(agentID, agentSchedNum, agentTaskNum);
                if(procData.MultiCompanyParam.Count > 0)
                {
                    procData.Clear();
                    procData.Merge(newData, false, MissingSchemaAction.Ignore);
                }
            }
            catch
            {
                result = false;
                throw;
            }
            return result;
        }

        public string GetTokenList(string tokenDataType)
            {
            string desc = "";
            try
                {
                desc = procBO.GetTokenList(tokenDataType);
                }
            catch
                {
                throw;
                }
            return desc;
            }

        public bool RunDirect()
            {
            bool result = true;
            try
                {
                // Runs the process now with whatever is in procData, so parameters must be filled
                // in before this call.
                procBO.RunDirect(procData);

                }
            catch
                {
                result = false;
                throw;
                }
            return result;
            }

        public bool SubmitToAgent(string agentID, long agentSchedNum, int agentTaskNum)
            {
            bool result = true;
            try
                {
               // The process name string tells the agent which process the dataset belongs to;
               // SaveProcessTask passes the same string.
               procBO.SubmitToAgent(procData, agentID, agentSchedNum, agentTaskNum, "Erp.UIProc.MultiCompany");
                }
            catch
                {
                result = false;
                throw;
                }
            return result;

             }
        public bool SaveProcessTask()
            {
            bool result = true;
            try
                {
				procBO.SaveProcessTask("Erp.UIProc.MultiCompany", procData);
                }
            catch
                {
                result = false;
                throw;
                }
            return result;
            }

        public bool GetParamTaskDef()
            {
            bool result = true;
            try
                {

                procBO.GetParamTaskDef(procData);

                }
            catch
                {
                result = false;
                throw;
                }
            return result;
            }

        public string GetInitialPath()
            {
            string result = "";
			try
				{
                result = procBO.GetInitialPath();
				}
			catch
				{
				throw;
				}
			return result;
            }

		public string GetCodeDescList(string systemCode, string tableName, string fieldName){
			string result = "";

			try{
				// Any exception is swallowed, so a caller can't tell a failed lookup from an empty
				// list.
				return procBO.GetCodeDescList(systemCode, tableName,  fieldName);
			}
			catch{
				result  =  "";
			}

			return result;
		}       

        public string GetTaskExtCompanyIDs(long agentNum, int taskNum){
			string result = "";

			try{
				// Like GetCodeDescList, an error here yields an empty string instead of an
				// exception.
				return procBO.GetTaskExtCompanyIDs(agentNum, taskNum);
			}
			catch{
				result  =  "";
			}

			return result;
		}
        public bool SaveDefaults()
        {
            bool result = true;
            try
            {
                procBO.SaveDefaults(procData);
            }
            catch
            {
                result = false;
                throw;
            }
            return result;
        }

        public bool GetDefaults()
        {
            bool result = true;
            try
            {
                procBO.GetDefaults(procData);
            }
            catch
            {
                result = false;
                throw;
            }
            return result;
        }

        public bool RemoveDefaults(string paramSetID)
        {
            bool result = true;
            try
            {
                // Removes the saved default set by its ID only; procData is left as it is.
                procBO.RemoveDefaults(paramSetID);
            }
            catch
            {
                result = false;
                throw;
            }
            return result;
        }
        #endregion
        }
    }
