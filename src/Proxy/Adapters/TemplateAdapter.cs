/*
 * Wraps a remote report service for AP bank file import report parameters, keeping one local
 * parameter dataset that the UI edits and the service calls fill or send. The constructor creates
 * that dataset and applies class attributes to it. BOConnect must succeed before any
 * service-backed method, because reportBO stays null until then. GetNewParameters and
 * GetParamsFromAgent replace the dataset contents by clearing and merging. RunDirect,
 * SubmitToAgent, SaveDefaults and SaveProcessTask pass the current contents to the service. Each
 * method rethrows failures, so a bool result that is returned normally is true.
 */
using System;
using System.Data;
using Epicor.ServiceModel.Channels;
using Ice.Lib.Framework;
using Ice.Lib.ClassAttribute;
using Erp.Contracts;
using Erp.Proxy.Rpt;
using Ice.Bpm;
using Ice.Core;

namespace Erp.Adapters
{
    public class TemplateAdapter : IReportAdapter
    {
        //Proxy BO
        APBankFileImportReportImpl reportBO;
        /// <summary>
        /// Created once and never replaced, so ReportData and ReportDataSet hand out the same
        /// instance, and holders of it see every later clear and merge.
        /// </summary>
        private APBankFileImportReportDataSet reportData;
        private object sender;
        /// <summary>
        /// Becomes true only after a service instance is created, which lets BOConnect return early
        /// on repeat calls.
        /// </summary>
        private bool isConnected;

        public TemplateAdapter(object Sender)
        {
            this.reportData = new APBankFileImportReportDataSet();
            this.sender = Sender;
            this.isConnected = false;
            // Applies class attributes for the report under the given names, using the session
            // obtained from the sender, before any data is loaded.
            ClassAttributeHandler.GetAttributes(reportData, "APBankFileImportReport", "Erp.Rpt", FormFunctions.getILaunchSession(Sender));
        }

        public APBankFileImportReportDataSet ReportData
        {
            get
            {
                return this.reportData;
            }
        }

        public object Sender
        {
            get
            {
                return this.sender;
            }
        }

        public void clearData()
        {
            this.reportData.Clear();
        }

        public bool BOConnect()
        {
            // Repeat calls return at once without creating a second service instance.
            if (this.isConnected)
            {
                return true;
            }

            bool retVal = true;

            try
            {
                // The sender must implement an interface named ILaunch and carry a non-null
                // session. Otherwise connecting fails with an ApplicationException whose message
                // comes from the "invalidSender" string key.
                if (this.sender != null && this.sender.GetType().GetInterface("ILaunch") != null && ((ILaunch)this.sender).Session != null)
                {
                    Session session = (Session)((ILaunch)this.sender).Session;
                    this.reportBO = WCFServiceSupport.CreateImpl<APBankFileImportReportImpl>(session, ImplBase<APBankFileImportReportSvcContract>.UriPath);
                }
                else
                {
                    throw new System.ApplicationException(EpiString.GetString("invalidSender"));
                }
                // Reached only after the service instance exists, so a failed attempt leaves the
                // flag false and a later call tries again.
                this.isConnected = true;
            }
            catch (Exception ex)
            {
                retVal = false;
                throw ex;
            }
            return retVal;
        }

        public bool GetNewParameters()
        {
            APBankFileImportReportDataSet newData;
            bool retVal = true;
            try
            {
                // Clearing happens before the service call, so if that call throws, the dataset is
                // left empty rather than holding earlier values.
                this.reportData.Clear();
                newData = this.reportBO.GetNewParameters();
                // Merging with preserveChanges false and MissingSchemaAction.Ignore copies only
                // tables and columns already in the local schema. Extra ones returned by the
                // service are dropped.
                this.reportData.Merge(newData, false, MissingSchemaAction.Ignore);
            }
            catch
            {
                retVal = false;
                throw;
            }
            return retVal;
        }

        public bool GetParamsFromAgent(string agentID, long angetSchedNum, int agentTaskNum)
        {
            APBankFileImportReportDataSet newData;
            bool retVal = true;
            try
            {   
                newData = this.reportBO.GetParamsFromAgent(agentID, angetSchedNum, agentTaskNum);
    
                // Existing parameters are replaced only when the agent returned at least one
                // parameter row. With zero rows the current dataset is kept unchanged.
                if (newData.APBankFileImportReportParam.Count > 0)
                {
                    this.reportData.Clear();
                    this.reportData.Merge(newData, false, MissingSchemaAction.Ignore); 
                }
            }
            catch
            {
                retVal = false;
                throw;
            }
            return retVal;
        }

        public string GetTokenList(string tokenDataType)
        {
            string retString = "";
            try
            {
                retString = reportBO.GetTokenList(tokenDataType);
            }
            catch
            {
                throw;
            }
            return retString;
        }

        public bool RunDirect()
        {
            bool retVal = true;
            try
            {
                // Sends whatever the dataset holds now, such as values loaded by GetNewParameters,
                // GetDefaults or GetParamsFromAgent plus any edits made since.
                this.reportBO.RunDirect(this.reportData);
            }
            catch
            {
                retVal = false;
                throw;
            }
            return retVal;
        }

        public bool SubmitToAgent(string agentID, long angetSchedNum, int agentTaskNum)
        {
            bool retVal = true;
            try
            {
                // The schedule arguments are passed through unchanged, together with a fixed
                // report entry identifier.
                this.reportBO.SubmitToAgent(this.reportData, agentID, angetSchedNum, agentTaskNum, "Erp.UIRpt.TemplateReportEntry");
            }
            catch
            {
                retVal = false;
                throw;
            }
            return retVal;
        }

        public bool SaveDefaults()
        {
            bool retVal = true;
            try
            {
                reportBO.SaveDefaults(this.reportData);
            }
            catch
            {
                retVal = false;
                throw;
            }
            return retVal;
        }

        public bool GetDefaults()
        {
            bool retVal = true;
            try
            {
                reportBO.GetDefaults(this.reportData);
            }
            catch
            {
                retVal = false;
                throw;
            }
            return retVal;
        }

        public bool RemoveDefaults(string paramSetID)
        {
            bool retVal = true;
            try
            {
                reportBO.RemoveDefaults(paramSetID);
            }
            catch
            {
                retVal = false;
                throw;
            }
            return retVal;
        }

        public string GetRptArchiveList()
        {
            string retString = "";
            try
            {
                retString = reportBO.GetRptArchiveList();
            }
            catch
            {
                retString = "";
                throw;
            }
            return retString;
        }

        public bool SaveProcessTask()
        {
            bool retVal = true;
            try
            {
                // The process task is saved under a fixed report identifier together with the
                // current parameters.
                reportBO.SaveProcessTask("Erp.UIRpt.APBankFileImportReport", reportData);
            }
            catch
            {
                retVal = false;
                throw;
            }
            return retVal;
        }

        public bool GetParamTaskDef()
        {
            bool retVal = true;
            try
            {
                reportBO.GetParamTaskDef(reportData);
            }
            catch
            {
                retVal = false;
                throw;
            }
            return retVal;
        }

        public string GetSortByOptionList()
        {
            // This adapter offers no sort options, so the result is always an empty string.
            return "";
        }

        public Ice.Bpm.Context.ContextDataSet BpmContext
        {
            get
            {
                // Before BOConnect there is no service instance, so reads return null and writes
                // are ignored.
                if (this.reportBO != null) return this.reportBO.BpmContext;
                return null;
            }
            set
            {
                if (this.reportBO != null) this.reportBO.BpmContext = value;
            }

        }

        /// <summary>
        /// Returns the same dataset as ReportData, typed as the base DataSet for callers that use
        /// the report adapter interface.
        /// </summary>
        public DataSet ReportDataSet
        {
            get
            {
                return this.reportData;
            }
        }
    }
}
