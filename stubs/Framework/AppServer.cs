// Stand-in for the Epicor app server and its APBankFileImportReport report service (Epicor.ServiceModel.Channels,
// Erp.Contracts, Erp.Proxy.Rpt): runs in process and keeps its data in one XML file named by the Session.
// Report runs and scheduled submissions are recorded as tasks; the report renderer and task agent are not rebuilt.
using System;
using System.Data;
using System.IO;
using System.Linq;
using Erp.Contracts;
using Ice.Bpm.Context;
using Ice.Common;
using Ice.Core;

namespace Epicor.ServiceModel.Channels
{
    public static class WCFServiceSupport
    {
        /// <summary>
        /// The uriPath argument is ignored and the implementation runs in process on the given
        /// session, whereas Epicor's CreateImpl returns a client that sends each call to the app
        /// server service at that path.
        /// </summary>
        public static T CreateImpl<T>(Session session, string uriPath) where T : ImplBase, new()
        {
            return new T { Session = session };
        }
    }

    public class ImplBase
    {
        internal Session Session;

        public ContextDataSet BpmContext { get; set; }
    }

    public class ImplBase<TContract> : ImplBase
    {
        public static string UriPath
        {
            get { return typeof(TContract).FullName; }
        }
    }

    // The app server's data: report styles, agent schedules, report tasks, saved defaults and process tasks
    // (with the program each process task was saved from).
    internal static class AppServerStore
    {
        internal static DataSet Load(Session session)
        {
            DataSet store = new DataSet("AppServer");
            if (File.Exists(session.DataFile))
            {
                store.ReadXml(session.DataFile, XmlReadMode.ReadSchema);
                return store;
            }
            DataTable styles = store.Tables.Add("ReportStyle");
            styles.Columns.Add("StyleNum", typeof(int));
            styles.Columns.Add("StyleDescription", typeof(string));
            styles.Rows.Add(1, "Standard");
            styles.Rows.Add(2, "Summary");
            DataTable schedules = store.Tables.Add("AgentSchedule");
            schedules.Columns.Add("AgentSchedNum", typeof(long));
            schedules.Columns.Add("SchedDesc", typeof(string));
            schedules.Rows.Add(0L, "Now");
            schedules.Rows.Add(1L, "Daily");
            schedules.Rows.Add(2L, "Weekly");
            schedules.Rows.Add(3L, "Monthly");
            DataTable parameters = new APBankFileImportReportDataSet().APBankFileImportReportParam;
            foreach (string name in new[] { "ReportTask", "ReportDefaults", "ProcessTask" })
            {
                DataTable table = store.Tables.Add(name);
                foreach (DataColumn column in parameters.Columns)
                    table.Columns.Add(column.ColumnName, column.DataType);
            }
            store.Tables["ProcessTask"].Columns.Add("FormName", typeof(string));
            Save(session, store);
            return store;
        }

        internal static void Save(Session session, DataSet store)
        {
            store.WriteXml(session.DataFile, XmlWriteMode.WriteSchema);
        }
    }
}

namespace Erp.Contracts
{
    public interface APBankFileImportReportSvcContract
    {
    }

    public class APBankFileImportReportParamDataTable : DataTable
    {
        public APBankFileImportReportParamDataTable() : base("APBankFileImportReportParam")
        {
            AddColumn("GroupID", "");
            AddColumn("ReportStyleNum", 0);
            AddColumn("AgentID", "");
            AddColumn("AgentSchedNum", 0L);
            AddColumn("AgentTaskNum", 0);
            AddColumn("RecurringTask", false);
            AddColumn("ArchiveCode", 0);
            AddColumn("TaskNote", "");
            AddColumn("AutoAction", "");
            AddColumn("PrintOption", "");
            AddColumn("ProcessID", "");
            AddColumn("ProcessTaskNum", 0);
        }

        public int Count
        {
            get { return Rows.Count; }
        }

        private void AddColumn(string name, object defaultValue)
        {
            Columns.Add(name, defaultValue.GetType()).DefaultValue = defaultValue;
        }
    }

    public class APBankFileImportReportDataSet : DataSet
    {
        public APBankFileImportReportDataSet() : base("APBankFileImportReportDataSet")
        {
            APBankFileImportReportParam = new APBankFileImportReportParamDataTable();
            Tables.Add(APBankFileImportReportParam);
            ReportStyle = Tables.Add("ReportStyle");
            ReportStyle.Columns.Add("StyleNum", typeof(int));
            ReportStyle.Columns.Add("StyleDescription", typeof(string));
        }

        public APBankFileImportReportParamDataTable APBankFileImportReportParam { get; private set; }
        public DataTable ReportStyle { get; private set; }
    }
}

namespace Erp.Proxy.Rpt
{
    using Epicor.ServiceModel.Channels;

    public class APBankFileImportReportImpl : ImplBase<APBankFileImportReportSvcContract>
    {
        // Saved defaults keep the user's choices, not the values that name a group or a task.
        private static readonly string[] notDefaulted = { "GroupID", "AgentTaskNum", "ProcessID", "ProcessTaskNum" };

        public APBankFileImportReportDataSet GetNewParameters()
        {
            DataSet store = AppServerStore.Load(Session);
            APBankFileImportReportDataSet ds = WithStyles(store);
            DataRow row = ds.APBankFileImportReportParam.NewRow();
            row["AgentID"] = "SystemTaskAgent";
            row["ReportStyleNum"] = ds.ReportStyle.Rows[0]["StyleNum"];
            ds.APBankFileImportReportParam.Rows.Add(row);
            return ds;
        }

        public APBankFileImportReportDataSet GetParamsFromAgent(string agentID, long agentSchedNum, int agentTaskNum)
        {
            DataSet store = AppServerStore.Load(Session);
            DataRow task = FindTask(store.Tables["ReportTask"], agentTaskNum);
            if (task == null || (string)task["AgentID"] != agentID || (long)task["AgentSchedNum"] != agentSchedNum)
                throw new BusinessObjectException("Task " + agentTaskNum + " is not scheduled on " + agentID + " schedule " + agentSchedNum + ".");
            APBankFileImportReportDataSet ds = WithStyles(store);
            ds.APBankFileImportReportParam.Rows.Add(task.ItemArray);
            return ds;
        }

        /// <summary>
        /// The tokenDataType argument is ignored and every type gets this same fixed list, whereas
        /// the real report service answers according to the token data type asked for.
        /// </summary>
        public string GetTokenList(string tokenDataType)
        {
            return "Today|Yesterday|Tomorrow|FirstDayOfMonth|LastDayOfMonth";
        }

        public void RunDirect(APBankFileImportReportDataSet ds)
        {
            DataRow row = ds.APBankFileImportReportParam.Rows[0];
            RecordTask(row, (string)row["AgentID"], 0, 0);
        }

        public void SubmitToAgent(APBankFileImportReportDataSet ds, string agentID, long agentSchedNum, int agentTaskNum, string formName)
        {
            RecordTask(ds.APBankFileImportReportParam.Rows[0], agentID, agentSchedNum, agentTaskNum);
        }

        public void SaveDefaults(APBankFileImportReportDataSet ds)
        {
            DataSet store = AppServerStore.Load(Session);
            DataTable defaults = store.Tables["ReportDefaults"];
            defaults.Clear();
            defaults.Rows.Add(ds.APBankFileImportReportParam.Rows[0].ItemArray);
            AppServerStore.Save(Session, store);
        }

        public void GetDefaults(APBankFileImportReportDataSet ds)
        {
            DataTable defaults = AppServerStore.Load(Session).Tables["ReportDefaults"];
            if (defaults.Rows.Count > 0)
                CopyValues(defaults.Rows[0], ds.APBankFileImportReportParam.Rows[0], notDefaulted);
        }

        /// <summary>
        /// The paramSetID argument is ignored, so any saved defaults are cleared, not only those of
        /// the named parameter set as in the real service.
        /// </summary>
        public void RemoveDefaults(string paramSetID)
        {
            DataSet store = AppServerStore.Load(Session);
            store.Tables["ReportDefaults"].Clear();
            AppServerStore.Save(Session, store);
        }

        public string GetRptArchiveList()
        {
            return "0~Never|1~One Day|2~One Week|3~One Month|4~One Year";
        }

        public void SaveProcessTask(string formName, APBankFileImportReportDataSet ds)
        {
            DataSet store = AppServerStore.Load(Session);
            DataTable tasks = store.Tables["ProcessTask"];
            DataRow task = tasks.Rows.Add(ds.APBankFileImportReportParam.Rows[0].ItemArray);
            task["ProcessTaskNum"] = NextNumber(tasks, "ProcessTaskNum");
            task["FormName"] = formName;
            AppServerStore.Save(Session, store);
            Console.WriteLine("Process task {0} saved under process \"{1}\": {2}", task["ProcessTaskNum"], task["ProcessID"], Describe(task));
        }

        public void GetParamTaskDef(APBankFileImportReportDataSet ds)
        {
            DataRow row = ds.APBankFileImportReportParam.Rows[0];
            DataRow task = FindProcessTask(row);
            if (task == null)
                throw new BusinessObjectException("Process task " + row["ProcessTaskNum"] + " of process \"" + row["ProcessID"] + "\" does not exist.");
            CopyValues(task, row);
        }

        private DataRow FindProcessTask(DataRow row)
        {
            return AppServerStore.Load(Session).Tables["ProcessTask"].Rows.Cast<DataRow>().FirstOrDefault(
                t => t["ProcessID"].Equals(row["ProcessID"]) && t["ProcessTaskNum"].Equals(row["ProcessTaskNum"]));
        }

        // Records a report task: a new number, or the task's own when it already has one.
        private void RecordTask(DataRow row, string agentID, long agentSchedNum, int agentTaskNum)
        {
            DataSet store = AppServerStore.Load(Session);
            DataTable tasks = store.Tables["ReportTask"];
            DataRow old = FindTask(tasks, agentTaskNum);
            if (old != null)
                tasks.Rows.Remove(old);
            DataRow task = tasks.Rows.Add(row.ItemArray);
            task["AgentID"] = agentID;
            task["AgentSchedNum"] = agentSchedNum;
            task["AgentTaskNum"] = agentTaskNum > 0 ? agentTaskNum : NextNumber(tasks, "AgentTaskNum");
            AppServerStore.Save(Session, store);
            Console.WriteLine("Task {0} {1}: {2}", task["AgentTaskNum"], task["AutoAction"], Describe(task));
        }

        private static APBankFileImportReportDataSet WithStyles(DataSet store)
        {
            APBankFileImportReportDataSet ds = new APBankFileImportReportDataSet();
            foreach (DataRow style in store.Tables["ReportStyle"].Rows)
                ds.ReportStyle.Rows.Add(style.ItemArray);
            return ds;
        }

        private static DataRow FindTask(DataTable tasks, int agentTaskNum)
        {
            return agentTaskNum > 0 ? tasks.Rows.Cast<DataRow>().FirstOrDefault(t => (int)t["AgentTaskNum"] == agentTaskNum) : null;
        }

        private static int NextNumber(DataTable table, string column)
        {
            return table.Rows.Cast<DataRow>().Select(r => (int)r[column]).DefaultIfEmpty(0).Max() + 1;
        }

        private static void CopyValues(DataRow from, DataRow to, params string[] except)
        {
            foreach (DataColumn column in to.Table.Columns)
                if (!except.Contains(column.ColumnName))
                    to[column.ColumnName] = from[column.ColumnName];
        }

        private static string Describe(DataRow row)
        {
            return string.Join(" ", row.Table.Columns.Cast<DataColumn>().Select(c => c.ColumnName + "=" + row[c]));
        }
    }
}
