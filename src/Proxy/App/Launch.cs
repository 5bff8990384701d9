/*
 * Starts the AP bank file import report UI by creating the transaction first, then the report form
 * built around it.
 */
using Ice;
using Ice.Lib;
using Ice.Lib.Framework;
using Ice.Bpm;
using Ice.Core;
using Epicor.ServiceModel.Channels;
using Ice.Lib.Searches;

namespace Ice.Lib.App
{
    public class Launch : EpiBaseLaunch
    {
        protected override void InitializeLaunch()
        {
            lTrans = new Erp.UI.Rpt.APBankFileImportReport.Transaction(this);
            lForm = new Erp.UI.Rpt.APBankFileImportReport.TemplateReportForm(lTrans);
        }
    }
}
