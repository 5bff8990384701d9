/*
 * Drives the AP bank file import report's parameter screen through one TemplateAdapter held in the
 * adapter field. TransactionLoad creates that adapter, binds ReportParmsView to its
 * APBankFileImportReportParam table, connects it, adds it to AdapterList and hooks
 * ReportParms_ColumnChanged. It then loads the style list, fetches fresh parameters and installs
 * the row rules. The adapter-prefixed overrides are called by the base report transaction and
 * forward to the adapter, so they need TransactionLoad to have run first. Dispose detaches the
 * column handler that TransactionLoad attached.
 */
#pragma warning disable 1591 // Missing XML comment for publicly visible type or member 'Type_or_Member' must not have public mmembers.

using System;
using System.Data;
using Epicor.ServiceModel.Channels;

using Erp.Adapters;
using System.Windows.Forms;

using Ice.Lib.ExtendedProps;
using Ice.Lib.Framework;
using Ice.Lib.Searches;
using System.Drawing.Imaging;

namespace Erp.UI.Rpt.APBankFileImportReport
{
    public class Transaction : Ice.Lib.Framework.EpiReportTransaction
    {
        public Transaction(object Sender) : base(Sender)
        {
        }

        // ** Known Adapter
        global::Erp.Adapters.TemplateAdapter adapter;
        
        /// <summary>
        /// The adapter must be created before anything reads adapter.ReportData, because the view
        /// binding, the event hookup and StyleList all dereference it. The ColumnChanged handler is
        /// attached once here, and Dispose removes it.
        /// </summary>
        public override void TransactionLoad()
        {
                                                
            // Create an instance of the adapter used for getting to items...
            adapter = new global::Erp.Adapters.TemplateAdapter(this);

            PreTransactionLoad(this);

            // We need to load the dataview of the report parameters.
            base.loadEpiDataView(this.ReportParmsView, "ReportParam", adapter.ReportData.APBankFileImportReportParam, false);
        
        
            // Connecting this customization overload to the udpated Adapter...
            adapter.BOConnect();
        
            // Add this single adapter to the adapter list.  It help by later posting/closing the adapters that we added...
            AdapterList.Add(adapter);
        
            // Sets up the CallContext...
            SetupCallContext();
        
            // Keeps RecurringTask consistent whenever AgentSchedNum is edited; see
            // ReportParms_ColumnChanged.
            adapter.ReportData.APBankFileImportReportParam.ColumnChanged += new DataColumnChangeEventHandler(ReportParms_ColumnChanged);

          
            // Get style table...
            this.ReportType = "Crystal";
            // StyleList is assigned from the adapter's ReportStyle table before GetNewParameters
            // runs with the "Crystal" report type.
            this.StyleList =  adapter.ReportData.ReportStyle;
            this.GetNewParameters(this.ReportType);

            setupRowRules();
        }
        
        /// <summary>
        /// Both rules are attached to ReportParmsView and act on controls by their EpiBinding. For
        /// example, a row with AgentSchedNum 0 and AgentTaskNum 5 matches both rules, so the
        /// recurring checkbox and the schedule combo are both disabled.
        /// </summary>
        private void setupRowRules()
        {
            // When no schedule is selected, disable the recurring checkbox...
            global::Ice.Lib.ExtendedProps.RowRule AgentSchedNumRules = new global::Ice.Lib.ExtendedProps.RowRule("AgentSchedNum", global::Ice.Lib.ExtendedProps.RuleCondition.Equals, 0);
            AgentSchedNumRules.AddAction(Ice.Lib.ExtendedProps.RuleAction.AddControlSettings(this, "ReportParam.RecurringTask", global::Ice.Lib.ExtendedProps.SettingStyle.Disabled));
            this.ReportParmsView.AddRowRule(AgentSchedNumRules);

            // Once a task exists, disable the schedule selection...
            global::Ice.Lib.ExtendedProps.RowRule AgentTaskNumRules = new global::Ice.Lib.ExtendedProps.RowRule("AgentTaskNum", global::Ice.Lib.ExtendedProps.RuleCondition.GreaterThan, 0);
            AgentTaskNumRules.AddAction(Ice.Lib.ExtendedProps.RuleAction.AddControlSettings(this, "ReportParam.AgentSchedNum", global::Ice.Lib.ExtendedProps.SettingStyle.Disabled));
            this.ReportParmsView.AddRowRule(AgentTaskNumRules);
        }

        
        /// <summary>
        /// Only the "ReportParam.Submit" binding is handled; any other button binding falls through
        /// the switch, and the base class is not called.
        /// </summary>
        protected override void OnButtonClick(string EpiBinding)
        {
            switch (EpiBinding)
            {
                case "ReportParam.Submit":
                { 
                    base.RunDirect("Submit");
                    break;                 
                }
            }
        }

        protected override string adapterGetTokenList(string tokenDataType)
        {
            return this.adapter.GetTokenList(tokenDataType);
        }
        
		
        /// <summary>
        /// As in adapterSubmitToAgent and adapterSaveProcessTask, preSubmit runs before the
        /// parameters go to the adapter. The adapter's boolean result is returned unchanged.
        /// </summary>
        protected override bool adapterRunDirect()
        {
            preSubmit();
            return this.adapter.RunDirect();
        }
        
		
        protected override void adapterSubmitToAgent(string agentID, long angetSchedNum, int agentTaskNum)
        {
            preSubmit();
            this.adapter.SubmitToAgent(agentID, angetSchedNum, agentTaskNum);
        }
        
		
        /// <summary>
        /// Parameters fetched from the agent are reloaded through loadParams only when the view has
        /// at least one row; an empty view skips that step.
        /// </summary>
        protected override void adapterGetParamsFromAgent(string agentID, long angetSchedNum, int agentTaskNum)
        {
            this.adapter.GetParamsFromAgent(agentID, angetSchedNum, agentTaskNum);
            if (this.ReportParmsView.dataView.Count > 0)
                this.loadParams();
        }
        
	
        /// <summary>
        /// The handler is detached only when disposing is true. If the adapter is null because
        /// TransactionLoad never ran, the exception lands in the catch, which shows a message.
        /// Either way, base.Dispose still runs afterwards.
        /// </summary>
        public override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    adapter.ReportData.APBankFileImportReportParam.ColumnChanged -= ReportParms_ColumnChanged;
                }
                catch 
                {	
                    // Need this catch in case the event was not registered correctly.
                    Ice.Lib.EpiMessageBox.Show(EpiString.GetString("EventDeregError") + Name);
                }
            }
            base.Dispose(disposing);
        }
        
        
        /// <summary>
        /// Any exception from clearData is shown in an ExceptionBox and then swallowed, so the
        /// caller carries on as if clearing succeeded.
        /// </summary>
        protected override void adapterClearDataSets()
        {
            try
            {
                this.adapter.clearData();
            }
            catch(System.Exception ex)
            {
                Ice.Lib.ExceptionBox.Show(ex);
            }    
        
        }

        protected override string adapterGetRptArchiveList()
        {   
            return this.adapter.GetRptArchiveList();  
        }
       
      
        /// <summary>
        /// The result of GetDefaults is captured first, so the returned value reflects the adapter
        /// call whether or not loadParams runs afterwards.
        /// </summary>
        protected override bool adapterGetDefaults()
        {
        	bool retVal = this.adapter.GetDefaults();
            
            if (this.ReportParmsView.dataView.Count > 0)
                this.loadParams();

            return retVal;
        }
        
        protected override bool adapterSaveDefaults()
        {
            return this.adapter.SaveDefaults();
        }

        /// <summary>
        /// paramSetID is passed to the adapter unchanged, and its result is returned directly.
        /// </summary>
        protected override bool adapterRemoveDefaults(string paramSetID)
        {
            return this.adapter.RemoveDefaults(paramSetID);
        }
		
        private void preSubmit()
		{
		}
       
        protected override bool adapterGetNewParameters()
        {
            clearFilters();
            
            return this.adapter.GetNewParameters();
        }
        
        /// <summary>
        /// This is public rather than an override, so code outside the base class can read the
        /// adapter's sort option list.
        /// </summary>
        public string GetSortByOptionList()
        {
            return this.adapter.GetSortByOptionList();
        }

        private void LookupTable_ColumnChanging(object sender, DataColumnChangeEventArgs ea)
        {
        }
        
        /// <summary>
        /// EndEdit commits the row's pending edit before the column is inspected. Only
        /// AgentSchedNum is acted on: a proposed 0 forces RecurringTask to false, while a value
        /// such as 12 leaves it alone. Writing RecurringTask raises ColumnChanged again for that
        /// column, which matches no case and ends. Notify is sent for every AgentSchedNum change,
        /// whether or not it is zero.
        /// </summary>
        private void ReportParms_ColumnChanged(object sender, DataColumnChangeEventArgs ea)
        {
            
            ea.Row.EndEdit();
            
            switch (ea.Column.ColumnName)
            {

                case "AgentSchedNum":
                {
                    //reset the related checkbox field, back to false, if the lookupschedule.value = 0...
                    if (Convert.ToInt64(ea.ProposedValue) == 0)
                    {
                        ea.Row["RecurringTask"] = false;
                    }

                    ReportParmsView.Notify(new EpiNotifyArgs(this, this.ReportParmsView.Row, this.ReportParmsView.Column));
                    
                    break;
                }
            }
        }

        private void clearFilters()
        {   
        }

        public void loadParams()
        {
            this.clearFilters();
        }


        /// <summary>
        /// As with adapterGetParamsFromAgent, loadParams runs only when the task definition leaves
        /// rows in the view.
        /// </summary>
        protected override void adapterGetParamTaskDef()
        {
            this.adapter.GetParamTaskDef();
            if (this.ReportParmsView.dataView.Count > 0)
                this.loadParams();
        }

        protected override void adapterSaveProcessTask()
        {
          
            preSubmit();
            this.adapter.SaveProcessTask();
            
        }

        // **************************************************************************
        // Sets the GroupID parameter and notifies the views
        // **************************************************************************
        internal void setGroupID(string groupID)
        {
            // Writes into the view's current row. The read-only txtGroupID control is bound to
            // ReportParam.GroupID, so this is how that field gets its value.
            base.ReportParmsView.dataView[base.ReportParmsView.Row]["GroupID"] = groupID;
            // Commits the edit so the row holds the new GroupID before views are notified.
            base.ReportParmsView.dataView[base.ReportParmsView.Row].Row.EndEdit();
            // An Initialize notification for ReportParmsView lets every bound control refresh from
            // the updated row.
            base.NotifyAll(EpiTransaction.NotifyType.Initialize, base.ReportParmsView);
        }
    }
}
#pragma warning restore 1591
