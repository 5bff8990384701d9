// Stand-in for the Epicor client framework (Ice.Lib.Framework): launch, transaction, report transaction, data views
// with their bound controls and row rules, the base form, panels and Epi controls, as plain WinForms plumbing.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Epicor.ServiceModel.Channels;
using Ice.Core;
using Ice.Lib.ExtendedProps;
using Ice.Lib.Searches;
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

    public interface IReportAdapter
    {
    }

    public delegate void EpiViewNotification(EpiDataView view, EpiNotifyArgs args);

    public enum TransactionEvent { ValueChange, Close }

    public class LaunchFormOptions
    {
        public object ValueIn { get; set; }
    }

    public class Win2WebArgs
    {
    }

    public class EpiNotifyArgs
    {
        public EpiNotifyArgs(object sender, int row, string column)
        {
        }
    }

    public class EpiRetrievalSequencer
    {
        public EpiRetrievalSequencer(EpiTransaction trans)
        {
        }
    }

    public abstract class EpiBaseLaunch : ILaunch
    {
        protected EpiTransaction lTrans;
        protected EpiBaseForm lForm;

        public object Session { get; private set; }

        protected abstract void InitializeLaunch();

        // Opens the menu item: the client shell's call.
        public EpiBaseForm StartForm(Session session, LaunchFormOptions launchFormOptions)
        {
            Session = session;
            InitializeLaunch();
            lForm.LaunchFormOpts = launchFormOptions;
            return lForm;
        }
    }

    public abstract class EpiTransaction : ILaunch
    {
        public enum NotifyType { Initialize }

        internal readonly Dictionary<string, EpiDataView> EpiDataViews = new Dictionary<string, EpiDataView>();

        protected EpiTransaction(object sender)
        {
            ILaunch launch = sender as ILaunch;
            if (launch != null)
                Session = launch.Session;
        }

        public object Session { get; private set; }
        public string Name { get; set; }
        public ArrayList AdapterList { get; } = new ArrayList();
        public UltraStatusPanel StatusPanel { get; set; }

        public virtual void TransactionLoad()
        {
        }

        protected void PreTransactionLoad(object sender)
        {
        }

        protected void SetupCallContext()
        {
        }

        protected virtual void OnButtonClick(string EpiBinding)
        {
        }

        public void SetCurrentEvent(TransactionEvent transactionEvent)
        {
        }

        public void GetNewRecord(string epiBinding)
        {
        }

        public void Delete()
        {
        }

        public void NotifyAll(NotifyType notifyType, EpiDataView view)
        {
            view.Notify(new EpiNotifyArgs(this, view.Row, view.Column));
        }

        public virtual void Dispose(bool disposing)
        {
        }
    }

    public abstract class EpiReportTransaction : EpiTransaction
    {
        private DataTable schedules;

        protected EpiReportTransaction(object sender) : base(sender)
        {
            ReportParmsView = new EpiDataView();
        }

        public EpiDataView ReportParmsView { get; private set; }
        public string ReportType { get; set; }
        public DataTable StyleList { get; set; }

        public string SsrsPrintOpt
        {
            get { return ((Session)Session).SsrsPrintOpt; }
        }

        // The app server's agent schedules (AgentSchedNum, SchedDesc), "Now" (0) first.
        public DataTable Schedules
        {
            get { return schedules ?? (schedules = AppServerStore.Load((Session)Session).Tables["AgentSchedule"]); }
        }

        protected void loadEpiDataView(EpiDataView view, string viewName, DataTable table, bool isChild)
        {
            view.dataView = new DataView(table);
            EpiDataViews[viewName] = view;
        }

        public void GetNewParameters(string reportType)
        {
            Call(() => adapterGetNewParameters());
        }

        public void RunDirect(string action)
        {
            RunDirect(action, "");
        }

        // Runs the report now when the schedule is Now (0), otherwise submits it to the agent's schedule.
        public void RunDirect(string action, string printOpt)
        {
            DataRow row = CurrentRow;
            row["AutoAction"] = action;
            row["PrintOption"] = printOpt;
            long schedNum = (long)row["AgentSchedNum"];
            if (schedNum == 0)
                Call(() => adapterRunDirect());
            else
                Call(() => adapterSubmitToAgent((string)row["AgentID"], schedNum, (int)row["AgentTaskNum"]));
        }

        public void SaveDefaults()
        {
            Call(() => adapterSaveDefaults());
        }

        public void GetDefaults()
        {
            Call(() => adapterGetDefaults());
        }

        public void RemoveDefaults(string paramSetID)
        {
            Call(() => adapterRemoveDefaults(paramSetID));
        }

        public void SaveProcessTask()
        {
            Call(adapterSaveProcessTask);
        }

        public void GetParamsFromAgent(string agentID, long agentSchedNum, int agentTaskNum)
        {
            Call(() => adapterGetParamsFromAgent(agentID, agentSchedNum, agentTaskNum));
        }

        public void GetParamTaskDef(string company, string systemCode, string processID, int taskNum)
        {
            CurrentRow["ProcessID"] = processID;
            CurrentRow["ProcessTaskNum"] = taskNum;
            Call(adapterGetParamTaskDef);
        }

        public string GetRptArchiveList()
        {
            return adapterGetRptArchiveList();
        }

        private DataRow CurrentRow
        {
            get { return ReportParmsView.dataView[ReportParmsView.Row].Row; }
        }

        // Holds the bound controls' writes while the adapter changes the data, then refreshes the view.
        private void Call(Action call)
        {
            ReportParmsView.Hold++;
            try
            {
                call();
            }
            finally
            {
                ReportParmsView.Hold--;
            }
            NotifyAll(NotifyType.Initialize, ReportParmsView);
        }

        protected abstract string adapterGetTokenList(string tokenDataType);
        protected abstract bool adapterRunDirect();
        protected abstract void adapterSubmitToAgent(string agentID, long angetSchedNum, int agentTaskNum);
        protected abstract void adapterGetParamsFromAgent(string agentID, long angetSchedNum, int agentTaskNum);
        protected abstract void adapterClearDataSets();
        protected abstract string adapterGetRptArchiveList();
        protected abstract bool adapterGetDefaults();
        protected abstract bool adapterSaveDefaults();
        protected abstract bool adapterRemoveDefaults(string paramSetID);
        protected abstract bool adapterGetNewParameters();
        protected abstract void adapterGetParamTaskDef();
        protected abstract void adapterSaveProcessTask();
    }

    public class EpiDataView
    {
        private readonly List<KeyValuePair<string, Control>> boundControls = new List<KeyValuePair<string, Control>>();
        private readonly List<RowRule> rowRules = new List<RowRule>();
        internal int Hold;

        public DataView dataView;

        public event EpiViewNotification EpiViewNotification;

        // The report parameters view holds one row.
        public int Row
        {
            get { return dataView != null && dataView.Count > 0 ? 0 : -1; }
        }

        public string Column { get; set; } = "";

        public void AddRowRule(RowRule rule)
        {
            rowRules.Add(rule);
        }

        public void Notify(EpiNotifyArgs args)
        {
            EpiViewNotification?.Invoke(this, args);
            if (Row < 0)
                return;
            DataRow row = dataView[Row].Row;
            Hold++;
            try
            {
                foreach (KeyValuePair<string, Control> bound in boundControls)
                    SetValue(bound.Value, row[ColumnOf(bound.Key)]);
                ApplyRowRules(row);
            }
            finally
            {
                Hold--;
            }
        }

        // Binds a control to the column named by its EpiBinding ("View.Column"): the control's edits go into the row.
        internal void Bind(Control control, string binding)
        {
            boundControls.Add(new KeyValuePair<string, Control>(binding, control));
            EventHandler write = (sender, e) => Write(control, ColumnOf(binding));
            if (control is CheckBox)
                ((CheckBox)control).CheckedChanged += write;
            else if (control is ComboBox)
                ((ComboBox)control).SelectedValueChanged += write;
            else
                control.TextChanged += write;
        }

        private void Write(Control control, string column)
        {
            if (Hold > 0 || Row < 0)
                return;
            object value = control is CheckBox ? ((CheckBox)control).Checked
                : control is ComboBox ? ((ComboBox)control).SelectedValue
                : control.Text;
            DataRow row = dataView[Row].Row;
            if (value != null && !value.Equals(row[column]))
                row[column] = value;
        }

        private static void SetValue(Control control, object value)
        {
            if (control is CheckBox)
                ((CheckBox)control).Checked = value is bool && (bool)value;
            else if (control is ComboBox)
                ((ComboBox)control).SelectedValue = value;
            else
                control.Text = Convert.ToString(value);
        }

        private static string ColumnOf(string binding)
        {
            return binding.Substring(binding.IndexOf('.') + 1);
        }

        // A control named by a rule that holds on the row is disabled; one named only by rules that don't is enabled.
        private void ApplyRowRules(DataRow row)
        {
            Dictionary<string, bool> disabled = new Dictionary<string, bool>();
            foreach (RowRule rule in rowRules)
            {
                bool holds = rule.Holds(row);
                foreach (RuleAction action in rule.Actions)
                {
                    bool already;
                    disabled.TryGetValue(action.Binding, out already);
                    disabled[action.Binding] = already || (holds && action.Style == SettingStyle.Disabled);
                }
            }
            foreach (KeyValuePair<string, Control> bound in boundControls)
            {
                bool isDisabled;
                if (disabled.TryGetValue(bound.Key, out isDisabled))
                    bound.Value.Enabled = !isDisabled;
            }
        }
    }

    public class EpiBaseForm : Form
    {
        private readonly EpiTransaction epiTrans;

        public EpiBaseForm()
        {
        }

        public EpiBaseForm(EpiTransaction trans)
        {
            epiTrans = trans;
        }

        public string EpiGuid { get; set; }
        public LaunchFormOptions LaunchFormOpts { get; set; }

        protected override void OnLoad(EventArgs e)
        {
            epiTrans.TransactionLoad();
            SetDisplay();
            BindControls(Controls);
            foreach (EpiDataView view in epiTrans.EpiDataViews.Values)
                epiTrans.NotifyAll(EpiTransaction.NotifyType.Initialize, view);
            base.OnLoad(e);
            OnFormLoaded();
        }

        private void BindControls(Control.ControlCollection controls)
        {
            foreach (Control control in controls)
            {
                IEpiBound bound = control as IEpiBound;
                EpiDataView view;
                if (bound != null && !string.IsNullOrEmpty(bound.EpiBinding)
                    && epiTrans.EpiDataViews.TryGetValue(bound.EpiBinding.Split('.')[0], out view))
                    view.Bind(control, bound.EpiBinding);
                BindControls(control.Controls);
            }
        }

        protected virtual void SetDisplay()
        {
        }

        protected virtual void OnFormLoaded()
        {
        }

        protected void SetupToolbarImages(UltraToolbarsManager manager)
        {
            manager.ToolClick += (sender, e) => OnToolClick(e.Tool.Key);
        }

        private void OnToolClick(string toolKey)
        {
            switch (toolKey)
            {
                case "ClearTool": OnClickClear(); break;
                case "SaveTool": OnClickSave(); break;
                case "DeleteTool": OnClickDelete(); break;
                case "UndoTool": OnClickUndo(); break;
                case "PrimarySearchTool": OnClickSearch(new SearchOptions()); break;
                case "ExitTool": Close(); break;
                default: OnClickMiscTool(toolKey); break;
            }
        }

        protected virtual void OnClickClear()
        {
        }

        protected virtual void OnClickSave()
        {
        }

        protected virtual void OnClickDelete()
        {
        }

        protected virtual void OnClickUndo()
        {
        }

        protected virtual void OnClickSearch(SearchOptions options)
        {
        }

        protected virtual void OnClickMiscTool(string ToolKey)
        {
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            base.OnFormClosed(e);
            epiTrans.Dispose(true);
        }
    }

    public class EpiBasePanel : UserControl
    {
        public string EpiGuid { get; set; }
        public UltraDockManager TabDockManager { get; set; }
    }

    public class EpiDockManagerPanel : EpiBasePanel
    {
        protected UltraDockManager baseDockManager;

        public EpiDockManagerPanel()
        {
            baseDockManager = new UltraDockManager();
        }

        public string EpiSelectedSheet { get; set; }
    }

    internal interface IEpiBound
    {
        string EpiBinding { get; }
    }

    public class EpiGroupBox : GroupBox, ISupportInitialize
    {
        public string EpiGuid { get; set; }

        void ISupportInitialize.BeginInit() { }

        void ISupportInitialize.EndInit() { }
    }

    public class EpiLabel : Label
    {
        public Infragistics.Win.Appearance Appearance { get; set; }
        public string EpiGuid { get; set; }
    }

    public class EpiTextBox : TextBox, ISupportInitialize, IEpiBound
    {
        public Infragistics.Win.Appearance Appearance { get; set; }
        public string DBColumn { get; set; }
        public string EpiBinding { get; set; }
        public string EpiGuid { get; set; }
        public string EpiLabel { get; set; }

        void ISupportInitialize.BeginInit() { }

        void ISupportInitialize.EndInit() { }
    }

    public class EpiCheckBox : CheckBox, ISupportInitialize, IEpiBound
    {
        public Color BackColorInternal
        {
            get { return BackColor; }
            set { BackColor = value; }
        }

        public string DBColumn { get; set; }
        public string EpiBinding { get; set; }
        public string EpiGuid { get; set; }
        public string EpiLabel { get; set; }

        void ISupportInitialize.BeginInit() { }

        void ISupportInitialize.EndInit() { }
    }

    public class EpiUltraCombo : ComboBox, ISupportInitialize, IEpiBound
    {
        public EpiUltraCombo()
        {
            DropDownStyle = ComboBoxStyle.DropDownList;
        }

        /// <summary>
        /// In this stub DisplayLayout is a separate UltraGridLayout that the ComboBox base never
        /// reads, so settings made on it leave the drop-down unchanged, unlike an Infragistics
        /// UltraCombo, where DisplayLayout lays out the drop-down grid.
        /// </summary>
        public UltraGridLayout DisplayLayout { get; } = new UltraGridLayout();
        public new Infragistics.Win.AutoCompleteMode AutoCompleteMode { get; set; }
        public CheckedListSettings CheckedListSettings { get; } = new CheckedListSettings();
        public string DBColumn { get; set; }
        public string EpiBinding { get; set; }
        public string EpiGuid { get; set; }
        public string EpiLabel { get; set; }
        public Size PreferredDropDownSize { get; set; }
        public bool RetrieveOnActivate { get; set; }

        // The list shows the display column only.
        public void SetColumnFilter(string[] columns)
        {
        }

        void ISupportInitialize.BeginInit() { }

        void ISupportInitialize.EndInit() { }
    }

    public class EpiUltraGrid : DataGridView
    {
        public string EpiBinding { get; set; }
    }

    public static class FormFunctions
    {
        public static object getILaunchSession(object sender)
        {
            ILaunch launch = sender as ILaunch;
            return launch != null ? launch.Session : null;
        }

        // Fills the table with the entries of a list "code~description|code~description" and binds the combo to it.
        public static void ComboFillDescrp(string list, DataTable table, EpiUltraCombo combo, bool numericCodes)
        {
            if (table.Columns.Count == 0)
            {
                table.Columns.Add("Code", numericCodes ? typeof(int) : typeof(string));
                table.Columns.Add("Description", typeof(string));
            }
            table.Clear();
            foreach (string entry in list.Split(new[] { '|' }, StringSplitOptions.RemoveEmptyEntries))
            {
                string[] parts = entry.Split('~');
                table.Rows.Add(numericCodes ? (object)int.Parse(parts[0]) : parts[0], parts[1]);
            }
            combo.DisplayMember = "Description";
            combo.ValueMember = "Code";
            combo.DataSource = table;
        }
    }

    public static class EpiString
    {
        private static readonly Dictionary<string, string> texts = new Dictionary<string, string>
        {
            { "invalidSender", "The sender is not a launch object with a session." },
            { "EventDeregError", "Error unregistering events in " },
        };

        public static string GetString(string key)
        {
            string text;
            return texts.TryGetValue(key, out text) ? text : key;
        }
    }
}
