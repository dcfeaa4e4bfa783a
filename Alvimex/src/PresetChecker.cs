/*
 * Decides whether the preset named by a string may be used. It looks up that preset's record and
 * allows it outright unless Field5 mentions ConfigVersion. In that case it compares the current
 * recharge amount with the threshold in Field4. One shared instance is exposed through Instance.
 */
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
        if (!string.IsNullOrWhiteSpace(str))
        {
            PresetInfoBLL presetInfoBLL = new PresetInfoBLL(PresetType.PresetInfo2);
            PresetInfoEntity model = presetInfoBLL.GetModel("Prm_CaseShowable2", str);
            if (model != null)
            {
                decimal num = model.Field4.ToDecimal();
                // A null Field5 counts as not containing the marker, so the preset is allowed
                // without an amount check.
                if (model.Field5?.Contains("ConfigVersion") ?? false)
                {
                    decimal? amount = RechargeRepository.GetInstance().GetCurrentAmount(str);
                    // A missing amount leaves the result false.
                    if (amount.HasValue)
                    {
                        // For example, a threshold of 50 allows an amount of 50 and denies 49.99.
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
