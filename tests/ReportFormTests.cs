/*
 * Exercises the AP Bank File Import report form end to end, with parallelization turned off for
 * the assembly so tests run one after another. Each test builds a Session on a fresh temp XML file
 * and opens the form through Launch.StartForm with no options, a group ID, agent task arguments or
 * process task arguments. It then drives controls found by name and toolbar tools found as
 * ToolStrip items named by tool key. Finally it reads the XML file back to check the report tasks,
 * defaults and process tasks the app server wrote.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Erp.Adapters;
using Erp.UI.Rpt.APBankFileImportReport;
using Ice.Core;
using Ice.Lib.App;
using Ice.Lib.Framework;
using Ice.UI.FormFunctions;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace APBankFileImportReport.Tests
{
    // Each test opens the form as the client shell does, through Launch, on its own app server data file.
    public sealed class ReportFormTests : IDisposable
    {
        private readonly string dataFile = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xml");
        private Form form;

        public void Dispose()
        {
            // Closing before deleting keeps the form from writing the file again after it is gone;
            // File.Delete does not throw when the file was never created.
            form?.Close();
            File.Delete(dataFile);
        }

        private void Open(LaunchFormOptions options, string ssrsPrintOpt = "")
        {
            // Closing the earlier form lets a test reopen with task arguments and read back what
            // the first form wrote to the same data file.
            form?.Close();
            form = new Launch().StartForm(new Session(dataFile) { SsrsPrintOpt = ssrsPrintOpt }, options);
            form.Show();
        }

        private T Get<T>(string name) where T : Control
        {
            // Single makes the test fail when the name matches no control or more than one, so a
            // renamed or duplicated control shows up here.
            return (T)form.Controls.Find(name, true).Single();
        }

        private void Click(string toolKey)
        {
            // First throws when no item carries the tool key, so a tool the toolbar setup did not
            // add fails the test rather than being skipped.
            Strips(form).SelectMany(s => Items(s.Items)).First(i => i.Name == toolKey).PerformClick();
        }

        private static ToolStripItem[] Items(ToolStripItemCollection items)
        {
            // Depth first: each item comes before the items of its drop-down, so menu entries
            // nested at any depth are reached, e.g. ClearTool under the File menu.
            return items.Cast<ToolStripItem>().SelectMany(i => new[] { i }
                .Concat(i is ToolStripDropDownItem ? Items(((ToolStripDropDownItem)i).DropDownItems) : new ToolStripItem[0])).ToArray();
        }

        private static ToolStrip[] Strips(Control parent)
        {
            // The search stops at a ToolStrip and does not look inside it for more strips; items
            // within it are flattened by Items.
            return parent.Controls.Cast<Control>()
                .SelectMany(c => c is ToolStrip ? new[] { (ToolStrip)c } : Strips(c)).ToArray();
        }

        private DataRow[] Tasks()
        {
            DataSet store = new DataSet();
            // The file was written with its schema, so the default read mode restores column
            // types; that is why AgentSchedNum compares to a long and RecurringTask to true.
            store.ReadXml(dataFile);
            // An empty filter keeps every row, sorted by AgentTaskNum ascending, so tasks come
            // back in the order they were numbered.
            return store.Tables["ReportTask"].Select("", "AgentTaskNum");
        }

        [Fact]
        public void OpenFormFillsListsWithGroupIdReadOnlyAndRecurringDisabled()
        {
            Open(null);

            EpiUltraCombo schedule = Get<EpiUltraCombo>("cboSchedule");
            Assert.Equal("AP Bank File Import Report", form.Text);
            // The two styles are those seeded into a new data file.
            Assert.Equal(2, Get<EpiUltraCombo>("cboStyle").Items.Count);
            Assert.Equal("Now", schedule.GetItemText(schedule.Items[0]));
            // Schedule 0 is the seeded "Now" entry, and the value is a long because AgentSchedNum
            // is a long column.
            Assert.Equal(0L, schedule.SelectedValue);
            // Five entries, one per code in the archive list the report service returns.
            Assert.Equal(5, Get<EpiUltraCombo>("cboArchive").Items.Count);
            Assert.True(Get<EpiTextBox>("txtGroupID").ReadOnly);
            Assert.False(Get<EpiCheckBox>("chkRecurring").Enabled);
            Assert.Equal(new[] { "&File", "&Edit", "&Tools", "&Actions", "&Help" },
                Strips(form).OfType<MenuStrip>().Single().Items.Cast<ToolStripItem>().Select(i => i.Text));
        }

        [Fact]
        public void OpenWithGroupIdShowsItAndRunsWithIt()
        {
            Open(new LaunchFormOptions { ValueIn = "G100" });

            Assert.Equal("G100", Get<EpiTextBox>("txtGroupID").Text);
            Click("PrintPreviewTool");
            // Single also checks that opening the form recorded no task before the preview.
            Assert.Equal("G100", Tasks().Single()["GroupID"]);
        }

        [Fact]
        public void SenderWithoutSessionIsRefused()
        {
            // A plain object as sender carries no session, so loading the transaction is refused
            // with the localized invalidSender text.
            Transaction trans = new Transaction(new object());

            ApplicationException refused = Assert.Throws<ApplicationException>(() => trans.TransactionLoad());
            Assert.Equal(EpiString.GetString("invalidSender"), refused.Message);
        }

        [Fact]
        public void PreviewPrintAndGenerateRecordRunsWithTheTypedValues()
        {
            Open(new LaunchFormOptions { ValueIn = "G7" });
            Get<EpiUltraCombo>("cboStyle").SelectedValue = 2;
            Get<EpiUltraCombo>("cboArchive").SelectedValue = 3;
            Get<EpiTextBox>("txtUserDesc").Text = "April payments";

            Click("PrintPreviewTool");
            Click("PrintTool");
            Click("GenerateTool");

            DataRow[] tasks = Tasks();
            Assert.Equal(new[] { "Preview", "Print", "Generate" }, tasks.Select(t => (string)t["AutoAction"]));
            // Each run passes task number 0, so NextNumber hands out max plus one: 1, 2, then 3 in
            // a fresh file.
            Assert.Equal(new[] { 1, 2, 3 }, tasks.Select(t => (int)t["AgentTaskNum"]));
            foreach (DataRow task in tasks)
            {
                Assert.Equal("G7", task["GroupID"]);
                Assert.Equal(2, task["ReportStyleNum"]);
                Assert.Equal(3, task["ArchiveCode"]);
                Assert.Equal("April payments", task["TaskNote"]);
                // Schedule 0 is "Now", left as it was when the form opened.
                Assert.Equal(0L, task["AgentSchedNum"]);
                // The session was opened with an empty print option, so no run carries one.
                Assert.Equal("", task["PrintOption"]);
            }
        }

        [Fact]
        public void PrintClientAndServerToolsAndPrintWithTheClientOption()
        {
            Open(null, "Client");

            Click("PrintTool");
            Click("PrintServerTool");
            Click("PrintClientTool");

            // PrintTool takes the session's option "Client", PrintServerTool records an empty
            // option and PrintClientTool records "Client", giving the three values in run order.
            Assert.Equal(new[] { "Client", "", "Client" }, Tasks().Select(t => (string)t["PrintOption"]));
        }

        [Fact]
        public void SubmitToScheduleKeepsRecurring()
        {
            Open(null);
            Get<EpiUltraCombo>("cboSchedule").SelectedValue = 2L;
            Get<EpiCheckBox>("chkRecurring").Checked = true;

            Click("PrintTool");

            DataRow task = Tasks().Single();
            Assert.Equal(2L, task["AgentSchedNum"]);
            Assert.Equal(true, task["RecurringTask"]);
            // The agent comes from GetNewParameters, which sets SystemTaskAgent on the new row.
            Assert.Equal("SystemTaskAgent", task["AgentID"]);
        }

        [Fact]
        public void RecurringFollowsTheSchedule()
        {
            Open(null);
            EpiUltraCombo schedule = Get<EpiUltraCombo>("cboSchedule");
            EpiCheckBox recurring = Get<EpiCheckBox>("chkRecurring");

            schedule.SelectedValue = 1L;
            Assert.True(recurring.Enabled);
            recurring.Checked = true;
            // Going back to "Now" must both clear and disable Recurring, so a checked box cannot
            // survive onto an immediate run.
            schedule.SelectedValue = 0L;

            Assert.False(recurring.Checked);
            Assert.False(recurring.Enabled);
            Assert.True(schedule.Enabled);
        }

        [Fact]
        public void ClearBringsBackNewParameters()
        {
            Open(null);
            Get<EpiUltraCombo>("cboStyle").SelectedValue = 2;
            Get<EpiTextBox>("txtUserDesc").Text = "April payments";

            Click("ClearTool");

            Assert.Equal("", Get<EpiTextBox>("txtUserDesc").Text);
            // Clear reloads new parameters, whose style is the first seeded style, number 1.
            Assert.Equal(1, Get<EpiUltraCombo>("cboStyle").SelectedValue);
        }

        [Fact]
        public void AgentTaskOpensWithItsValuesAndScheduleDisabled()
        {
            Open(new LaunchFormOptions { ValueIn = "G9" });
            Get<EpiUltraCombo>("cboSchedule").SelectedValue = 1L;
            Get<EpiCheckBox>("chkRecurring").Checked = true;
            Get<EpiTextBox>("txtUserDesc").Text = "Daily import";
            Click("PrintTool");

            // Task 1 is the one just submitted on schedule 1; GetParamsFromAgent throws when the
            // agent, schedule or number does not match a recorded task.
            Open(new ReportArgs { agentID = "SystemTaskAgent", angetSchedNum = 1, agentTaskNum = 1 });

            Assert.Equal("G9", Get<EpiTextBox>("txtGroupID").Text);
            Assert.Equal("Daily import", Get<EpiTextBox>("txtUserDesc").Text);
            Assert.True(Get<EpiCheckBox>("chkRecurring").Checked);
            Assert.Equal(1L, Get<EpiUltraCombo>("cboSchedule").SelectedValue);
            Assert.False(Get<EpiUltraCombo>("cboSchedule").Enabled);

            // An adapter with no parameters yet takes the task's parameters too.
            Launch launch = new Launch();
            launch.StartForm(new Session(dataFile), null);
            TemplateAdapter adapter = new TemplateAdapter(launch);
            adapter.BOConnect();
            adapter.GetParamsFromAgent("SystemTaskAgent", 1, 1);
            Assert.Equal("Daily import", adapter.ReportData.APBankFileImportReportParam.Rows[0]["TaskNote"]);
        }

        [Fact]
        public void DefaultsAreSavedRestoredAndRemoved()
        {
            Open(null);
            EpiTextBox description = Get<EpiTextBox>("txtUserDesc");
            description.Text = "Mine";
            Get<EpiUltraCombo>("cboStyle").SelectedValue = 2;
            // The whole row is saved, but restoring skips GroupID, AgentTaskNum, ProcessID and
            // ProcessTaskNum, so only choices such as style and note come back.
            Click("DefSaveTool");

            description.Text = "Other";
            Get<EpiUltraCombo>("cboStyle").SelectedValue = 1;
            Click("DefGetTool");
            Assert.Equal("Mine", description.Text);
            Assert.Equal(2, Get<EpiUltraCombo>("cboStyle").SelectedValue);

            Click("DefRemoveTool");
            description.Text = "Other";
            // With the defaults removed, GetDefaults finds no row and leaves the form as it is, so
            // "Other" stays.
            Click("DefGetTool");
            Assert.Equal("Other", description.Text);
        }

        [Fact]
        public void ProcessTaskOpensWithItsValues()
        {
            Open(new LaunchFormOptions { ValueIn = "G3" });
            Get<EpiUltraCombo>("cboArchive").SelectedValue = 4;
            Get<EpiTextBox>("txtUserDesc").Text = "Nightly";
            Click("ProcessTool");

            // ProcessID "" matches because the saved row kept the empty default, and task 1 is the
            // first number given; company and system code take no part in finding the task.
            Open(new ProcessArgs { processCompany = "EPIC06", processSystemCode = "ERP", processID = "", taskNum = 1 });

            Assert.Equal("G3", Get<EpiTextBox>("txtGroupID").Text);
            Assert.Equal("Nightly", Get<EpiTextBox>("txtUserDesc").Text);
            Assert.Equal(4, Get<EpiUltraCombo>("cboArchive").SelectedValue);
            DataSet store = new DataSet();
            store.ReadXml(dataFile);
            // FormName is the name the form passed when saving the process task.
            Assert.Equal("Erp.UIRpt.APBankFileImportReport", store.Tables["ProcessTask"].Rows[0]["FormName"]);
        }
    }
}
