/*
 * Returns a new dictionary of three fixed name-to-code pairs on each call, so callers can change
 * their copy without affecting later calls.
 */
using System.Collections.Generic;
using System.Windows.Forms;


public static class DefaultMappings
{
    public static Dictionary<string, string> GetDefaults()
    {
        Dictionary<string, string> dic = new Dictionary<string, string>();
        // Dictionary.Add throws on a duplicate key, so each key added here must stay distinct.
        dic.Add("CaseActionCustomVM", "A1");
        dic.Add("CaseActionControlsVM", "B1");
        dic.Add("CaseActionPresetVM", "C2");
        return dic;
    }
}
