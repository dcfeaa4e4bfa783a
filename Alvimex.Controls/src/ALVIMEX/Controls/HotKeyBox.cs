/*
 * A text box that records a key combination from key presses and shows it as text such as
 * "Shift+Ctrl+F5". Setting Keys stores the combination and rewrites Text, and KeyText converts to
 * and from that "+"-joined form through a static, case-insensitive name table.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace ALVIMEX.Controls
{
    /// <summary>
    /// 专门用于显示、录入热键
    /// </summary>
    public class HotKeyBox : TextBox
    {
        static HotKeyBox()
        {
            // "Ctrl" is added as an alias because the enum names that modifier "Control"; the loop
            // then adds every enum name.
            KeyDic = new Dictionary<string, Keys>(StringComparer.OrdinalIgnoreCase);
            KeyDic["Ctrl"] = Keys.Control;
            foreach (Keys item in Enum.GetValues(typeof(Keys)))
                KeyDic[item.ToString()] = item;
        }

        private static readonly Dictionary<string, Keys> KeyDic;
        /// <summary>
        /// Back and Delete clear the binding, and a modifier pressed alone gives None, so the box
        /// shows nothing until a non-modifier key arrives.
        /// </summary>
        private readonly IEnumerable<Keys> ModifyCodes = new[] { Keys.Back, Keys.Delete, Keys.ShiftKey, Keys.ControlKey, Keys.Menu };
        private Keys _keys;

        /// <summary>
        /// 初始化组件
        /// </summary>
        public HotKeyBox()
        {
            // The box stays read-only, so typed characters are never inserted and only OnKeyDown
            // changes the text.
            base.ReadOnly = true;
            TextAlign = HorizontalAlignment.Center;
        }

        /// <summary>
        /// 当前绑定的热键
        /// </summary>
        public Keys Keys
        {
            get { return _keys; }
            set
            {
                _keys = value;
                Text = KeysToText(value);
            }
        }

        /// <summary>
        /// 当前绑定的热键文本
        /// </summary>
        public string KeyText
        {
            get { return KeysToText(Keys); }
            set { Keys = TextToKeys(value); }
        }

        /// <summary>
        /// Hides the inherited ReadOnly from callers and the designer.
        /// </summary>
        [Browsable(false)]
        private bool ReadOnly { get; set; }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            Keys key = Keys.None;
            // Pressing F5 with Ctrl and Shift held gives F5 | Control | Shift.
            if (!ModifyCodes.Contains(e.KeyCode))
                key = e.KeyCode | e.Modifiers;
            Keys = key;
        }

        private static string KeysToText(Keys keys)
        {
            var list = new List<string>();
            var e = new KeyEventArgs(keys);
            // A value with modifiers but no key code yields an empty string.
            if (e.KeyCode != Keys.None)
            {
                if (e.Shift) list.Add("Shift");
                if (e.Control) list.Add("Ctrl");
                if (e.Alt) list.Add("Alt");
                list.Add(e.KeyCode.ToString());
            }
            return string.Join("+", list);
        }

        private static Keys TextToKeys(string text)
        {
            text = text?.Trim() ?? string.Empty;
            // Unknown names are skipped, so "ctrl + a" gives Control | A.
            var list = text.Split(new[] { '+' }, StringSplitOptions.RemoveEmptyEntries).Select(x => x.Trim());
            var key = Keys.None;
            foreach (var item in list)
                if (KeyDic.TryGetValue(item, out var t))
                    key |= t;
            return key;
        }
    }
}
