/*
 * Builds the MultiCompany process transaction first, then the form that takes it, so this order is
 * required.
 */
using Ice.Lib.Framework;
using Erp.UI.Proc.MultiCompany;

    namespace Ice.Lib.App
    {
        public class Launch: EpiBaseLaunch
        {
            protected override void InitializeLaunch()
            {

                lTrans = new Erp.UI.Proc.MultiCompany.Transaction(this);
                lForm = new Erp.UI.Proc.MultiCompany.MultiCompanyProcForm(lTrans);
            }
        }
    }
