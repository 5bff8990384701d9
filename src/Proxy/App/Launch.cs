using Ice;
using Ice.Lib;
using Ice.Lib.Framework;
using Ice.Bpm;
using Ice.Core;
using Ice.Lib.Customization;
using Epicor.ServiceModel.Channels;
using Ice.BO;
using Ice.Lib.Searches;
using Ice.Adapters;
using Ice.Contracts;
using Erp.Customization;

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
