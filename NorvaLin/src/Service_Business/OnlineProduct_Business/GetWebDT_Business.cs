/*
 * Fetches plan data through DecorationServices, passing the current user's SerialCode and, for a
 * plan list, the plan Id; both static methods pass the call straight through and keep no state.
 */
using System.Collections.Generic;
using LorriVo;
using System.Windows.Forms;
using BRIRIVIK.Helper;
using BririVik;
using JallaNex;
using JallaNex.Helper;
using NorvaLin.Helper;
using LorriVo.OnlineDecor;

namespace NorvaLin.Service_Business.OnlineProduct_Business
{
    public class GetWebDT_Business
    {
        public static List<PlanInfo> Get_Plan()
        {
            return DecorationServices.GetPlan(AppSettingUser.SerialCode);
        }
        public static ModelProductList Get_PlanList(string Id)
        {
            return DecorationServices.GetPlanList(AppSettingUser.SerialCode, Id);
        }
    }
}
