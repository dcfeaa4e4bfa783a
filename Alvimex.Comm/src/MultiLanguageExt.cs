/*
 * Adds two extensions built on the MultiLanguage singleton. The first is a debug-only hook that,
 * when a form closes, gathers the texts of its label-like controls under the keys that
 * Trans(ctlType, Control) reads. The second lets a LangWords value be translated directly through
 * the singleton.
 */
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace Alvimex.Comm
{
    /// <summary>
    /// 多语言扩展
    /// </summary>
	public static class MultiLanguageExt
    {
        /// <summary>
        /// 把多语言词组保存到文件中
        /// </summary>
        /// <param name="frm">当前窗体</param>
        [Conditional("DEBUG")]
        public static void SaveLangDic(this System.Windows.Forms.Form frm)
        {
            //窗体关闭时采集控件词组
            void Form_Closed(object sender, System.EventArgs e)
            {
                // Keys are the form's type name for its caption and TypeName_ControlName for its
                // children, matching what MultiLanguage.Trans reads when the type name is the
                // prefix.
                if (sender is System.Windows.Forms.Form form)
                {
                    var dic = new System.Collections.Generic.Dictionary<string, string>
                    {
                        [form.GetType().Name] = form.Text
                    };
                    var subs = form.SubControls().ToList();//所有子控件，为了去除 CS1061 错误，使用ToList方法
                    foreach (var item in subs)
                    {
                        // Only labels, check boxes, buttons, tab pages and group boxes with
                        // non-blank text are collected.
                        if (IsLableControl(item))
                        {
                            if (!string.IsNullOrWhiteSpace(item.Text))
                            {
                                dic[form.GetType().Name + "_" + item.Name] = item.Text;
                            }
                        }
                    }
                    int count = dic.Count;
                }
            }

            bool IsLableControl(Control ctl)
            {
                return
                    ctl is System.Windows.Forms.Label
                    || ctl is System.Windows.Forms.CheckBox
                    || ctl is System.Windows.Forms.Button
                    || ctl is System.Windows.Forms.TabPage
                    || ctl is System.Windows.Forms.GroupBox;
            }
            // Besides the DEBUG-only Conditional attribute, the hook also depends on the folder
            // the executable runs from.
            if (frm != null)
            {
                // This takes the name of the folder that holds the executable; the handler is
                // attached only when that name is exactly "Debug", compared case-sensitively.
                string exeDir = Path.GetFileName(Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath));
                var lang = MultiLanguage.Instance.LangCode;
                //只有在Debug目录中运行时，采集窗体控件的词组
                if (exeDir == "Debug")
                {
                    frm.FormClosed += Form_Closed;
                }
            }
        }

        /// <summary>
        /// 翻译
        /// </summary>
        /// <param name="key">预定义的关键词</param>
        /// <returns></returns>
        public static string Trans(this LangWords key)
        {
            // Performs the same lookup as MultiLanguage.Trans(LangWords) and is called as
            // key.Trans().
            return MultiLanguage.Instance.Trans(key.ToString());
        }
    }
}
