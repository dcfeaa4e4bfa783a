using Alvimex.Comm;
using Alvimex.BLL;
using Alvimex.Entity;
using System;
using System.Linq;
using System.Security.Cryptography;

public sealed class PresetChecker
{
    private PresetChecker() { }
    public static readonly PresetChecker Instance = new PresetChecker();

    private PresetInfoBLL presetInfoBll = new PresetInfoBLL(PresetType.PresetInfo2);


    public bool IsPresetAllowed(string str)
    {
        bool flag = false;
        bool flag2 = !string.IsNullOrWhiteSpace(str);
        if (flag2)
        {
            PresetInfoBLL presetInfoBLL = new PresetInfoBLL(PresetType.PresetInfo2);
            PresetInfoEntity model = presetInfoBLL.GetModel("Prm_CaseShowable2", str);
            bool flag3 = model != null;
            if (flag3)
            {
                decimal num = model.Field4.ToDecimal();
                bool flag4 = model.Field5?.Contains("ConfigVersion") ?? false;
                if (flag4)
                {
                    decimal? amount = RechargeRepository.GetInstance().GetCurrentAmount(str);
                    bool flag5 = amount.HasValue;
                    if (flag5)
                    {
                        flag = (amount.Value >= num);
                    }
                }
                else
                {
                    flag = true;
                }
            }
        }
        return flag;
    }


}
