/*
 * Binds key/value pairs to a WinForms list control such as a ComboBox, choosing which half is
 * shown and which half becomes the selected value.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Alvimex.Devices
{
    static class ControlExt
    {
        public static void SetDataSource<Tkey, TValue>(this ListControl cmb, IEnumerable<KeyValuePair<Tkey, TValue>> list, bool keyAsValueMember)
        {
            if (cmb != null && list != null)
            {
                // Detaching first lets the member names change while no list is bound, and the new
                // list is attached after them.
                cmb.DataSource = null;
                // True shows each pair's Value and returns its Key as SelectedValue; false does
                // the reverse.
                if (keyAsValueMember)
                {
                    cmb.DisplayMember = "Value";
                    cmb.ValueMember = "Key";
                }
                else
                {
                    cmb.DisplayMember = "Key";
                    cmb.ValueMember = "Value";
                }
                try
                {
                    // ToList copies the sequence into a list for binding; a binding failure is
                    // only logged and the control is left unbound.
                    cmb.DataSource = list.ToList();
                }
                catch (Exception ex)
                {
                    LogHelper.Error(ex.Message);
                }
            }
        }
    }
}
