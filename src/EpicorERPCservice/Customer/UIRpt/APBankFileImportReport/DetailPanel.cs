/*
 * Builds the report parameter panel, whose designer-laid controls bind to ReportParam columns:
 * group ID, report style, schedule, recurring flag, archive and task note.
 */
#pragma warning disable 1591 // Missing XML comment for publicly visible type or member 'Type_or_Member' must not have public mmembers.

using Infragistics.Win.UltraWinTabs;
using System.Windows.Forms;
using Epicor.ServiceModel.Channels;

namespace Erp.UI.Rpt.APBankFileImportReport
{
    public partial class DetailPanel : Ice.Lib.Framework.EpiBasePanel
    {
        public DetailPanel()
        {
            InitializeComponent();
        }
    }
}
