// Stand-in for the smaller parts of the Epicor client framework and session (Ice.Lib, Ice.Lib.ExtendedProps,
// Ice.Lib.Searches, Ice.Lib.Report, Ice.Lib.ClassAttribute, Ice.UI.FormFunctions, Ice.Common, Ice.Core, Ice.Bpm.Context):
// only the members the report form calls.
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Ice.Lib.Framework;
using Infragistics.Win.UltraWinToolbars;

namespace Ice.Lib
{
    public static class EpiMessageBox
    {
        public static void Show(string text)
        {
            MessageBox.Show(text);
        }
    }

    public static class ExceptionBox
    {
        public static void Show(Exception ex)
        {
            MessageBox.Show(ex.Message, ex.GetType().Name, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }
}

namespace Ice.Lib.ExtendedProps
{
    public enum RuleCondition { Equals, GreaterThan }

    public enum SettingStyle { Disabled }

    public class RuleAction
    {
        internal string Binding;
        internal SettingStyle Style;

        public static RuleAction AddControlSettings(EpiTransaction trans, string binding, SettingStyle style)
        {
            return new RuleAction { Binding = binding, Style = style };
        }
    }

    public class RowRule
    {
        internal readonly List<RuleAction> Actions = new List<RuleAction>();
        private readonly string column;
        private readonly RuleCondition condition;
        private readonly object value;

        public RowRule(string column, RuleCondition condition, object value)
        {
            this.column = column;
            this.condition = condition;
            this.value = value;
        }

        public void AddAction(RuleAction action)
        {
            Actions.Add(action);
        }

        // Compares the row's column with the rule's value as numbers.
        internal bool Holds(DataRow row)
        {
            int comparison = Convert.ToDecimal(row[column]).CompareTo(Convert.ToDecimal(value));
            return condition == RuleCondition.Equals ? comparison == 0 : comparison > 0;
        }
    }
}

namespace Ice.Lib.Searches
{
    public enum DataSetMode { ReportDataSet }

    public class SearchOptions
    {
        public DataSetMode DataSetMode { get; set; }
    }
}

namespace Ice.Lib.Report
{
    public static class EpiReportFunctions
    {
        // Adds the report tools: Clear (File menu and standard toolbar), Print Server/Client (File menu),
        // and the defaults and process task tools in the Actions menu, which it shows.
        public static void AdjustReportToolBar(UltraToolbarsManager manager, string ssrsPrintOpt)
        {
            ToolsCollection fileMenu = ((PopupMenuTool)manager.Tools["FileMenu"]).Tools;
            PopupMenuTool actionsMenu = (PopupMenuTool)manager.Tools["ActionsMenu"];
            AddTool(manager, "ClearTool", "&Clear", fileMenu, 0);
            AddTool(manager, "ClearTool", "&Clear", manager.Toolbars["Standard Tools"].NonInheritedTools, 0);
            AddTool(manager, "PrintServerTool", "Print &Server...", fileMenu, fileMenu.Count - 1);
            AddTool(manager, "PrintClientTool", "Print C&lient...", fileMenu, fileMenu.Count - 1);
            AddTool(manager, "DefSaveTool", "&Save Defaults", actionsMenu.Tools, actionsMenu.Tools.Count);
            AddTool(manager, "DefGetTool", "&Get Defaults", actionsMenu.Tools, actionsMenu.Tools.Count);
            AddTool(manager, "DefRemoveTool", "&Remove Defaults", actionsMenu.Tools, actionsMenu.Tools.Count);
            AddTool(manager, "ProcessTool", "Save as &Process Task", actionsMenu.Tools, actionsMenu.Tools.Count);
            actionsMenu.SharedPropsInternal.Visible = true;
            manager.Build();
        }

        private static void AddTool(UltraToolbarsManager manager, string key, string caption, ToolsCollection place, int index)
        {
            if (manager.Tools[key] == null)
            {
                ButtonTool tool = new ButtonTool(key);
                tool.SharedPropsInternal.Caption = caption;
                manager.Tools.Add(tool);
            }
            place.Insert(index, new ButtonTool(key));
        }
    }
}

namespace Ice.Lib.ClassAttribute
{
    public static class ClassAttributeHandler
    {
        /// <summary>
        /// The body is empty, so no attribute settings reach the data set, whereas Epicor's handler
        /// reads the class's attribute settings into it.
        /// </summary>
        public static void GetAttributes(DataSet dataSet, string className, string classNamespace, object session)
        {
        }
    }
}

namespace Ice.UI.FormFunctions
{
    public class ReportArgs : LaunchFormOptions
    {
        public string agentID;
        public long angetSchedNum;
        public int agentTaskNum;
    }

    public class ProcessArgs : LaunchFormOptions
    {
        public string processCompany;
        public string processSystemCode;
        public string processID;
        public int taskNum;
    }
}

namespace Ice.Common
{
    public class BusinessObjectException : Exception
    {
        public BusinessObjectException(string message) : base(message)
        {
        }
    }
}

namespace Ice.Core
{
    // The user's session; names the app server stand-in's data file.
    public class Session
    {
        public Session(string dataFile)
        {
            DataFile = dataFile;
        }

        public string DataFile { get; private set; }
        public string SsrsPrintOpt { get; set; } = "";
    }
}

namespace Ice.Bpm.Context
{
    public class ContextDataSet : DataSet
    {
    }
}
