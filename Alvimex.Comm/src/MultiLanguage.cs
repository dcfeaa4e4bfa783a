/*
 * Holds one process-wide, case-insensitive translation table and fills it from resx files. The
 * constructor first seeds the table with the LangWords enum descriptions. LoadLanguage then merges
 * in the base language file from the LanVer directory, followed by the per-language custom file in
 * the working directory; each later source overwrites earlier text for the same key. The Trans
 * overloads read the table, falling back to the key or to a caller default, and the control
 * overloads push translated text into forms and tool strips using keys of the form prefix_name.
 * UpdateCustLang writes edits both to the table and to the custom resx file.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Resources;
using System.Windows.Forms;

namespace Alvimex.Comm
{
    /// <summary>
    /// 多语言类
    /// </summary>
    public class MultiLanguage
    {
        /// <summary>
        /// 单例
        /// </summary>
        public static readonly MultiLanguage Instance = new MultiLanguage();

        /// <summary>
        /// The default language code: its base file is the fallback when the requested language's
        /// base file is missing, and it is the only code for which enum descriptions are seeded.
        /// </summary>
        private const string DEF_LANG = "zh_CN";

        /// <summary>
        /// This path is relative to the process's current directory, not to the executable's
        /// location.
        /// </summary>
        private const string LANG_DIR = @"..\..\LanVer";

        /// <summary>
        /// 词组词典
        /// </summary>
        private readonly Dictionary<string, string> DicLang = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

        private readonly object _lock = new object();

        /// <summary>
        /// Starts at the default code, so the check in AddEnumKeywords passes when the constructor
        /// runs.
        /// </summary>
        private string _langCode = DEF_LANG;

        /// <summary>
        /// String == is an ordinal, case-sensitive comparison, so "zh_cn" does not count as the
        /// default language.
        /// </summary>
        public bool IsDefaultLang => LangCode == DEF_LANG;

        /// <summary>
        /// 多语言文件代码
        /// </summary>
        public string LangCode
        {
            get { return _langCode; }
            set
            {
                // A blank value is ignored and keeps the current language; any other value reloads
                // at once, even when it equals the current code.
                if (!string.IsNullOrWhiteSpace(value))
                {
                    _langCode = value;
                    // Entries from the previous language are not cleared first, so keys that are
                    // missing from the new files keep their old text.
                    LoadLanguage();
                }
            }
        }

        /// <summary>
        /// 自定义的多语言资源文件
        /// </summary>
        public string CustLangFile
        {
            get
            {
                // The name is relative: LangCode en_US gives Language_en_US.resx in the current
                // directory.
                return "Language_" + LangCode + ".resx";
            }
        }

        /// <summary>
        /// 私有构造，读取枚举词组并加载多语言文件
        /// </summary>
        private MultiLanguage()
        {
            // Enum descriptions are added first, so any key also found in the resx files is
            // overwritten by the file's text.
            AddEnumKeywords();

            LoadLanguage();
        }

        /// <summary>
        /// 翻译
        /// </summary>
        /// <param name="key">词条</param>
        /// <param name="defVal">词典中不存在搜索词条时的缺省值</param>
        /// <returns></returns>
        public string Trans(string key, string defVal = "")
        {
            // value starts as defVal and is replaced by the table's text when the key exists; if
            // it is still null or empty, the key itself is returned. With no entry, Trans("Save")
            // returns "Save" and Trans("Save", "Keep") returns "Keep"; an entry mapped to "" also
            // falls back to the key.
            string value = defVal;
            if (!string.IsNullOrEmpty(key))
            {
                if (DicLang.ContainsKey(key))
                {
                    value = DicLang[key];
                }
            }
            if (string.IsNullOrEmpty(value))
            {
                value = key;
            }
            return value;
        }

        /// <summary>
        /// 翻译
        /// </summary>
        /// <param name="key">预定义的关键词</param>
        /// <returns></returns>
        public string Trans(LangWords key)
        {
            // Looks up the enum member's name, which is the same key that AddEnumKeywords seeds.
            return Trans(key.ToString());
        }

        /// <summary>
        /// 翻译词组
        /// </summary>
        /// <param name="prefix">词条前缀</param>
        /// <param name="key">词条</param>
        /// <param name="defVal">翻译不到时的默认值</param>
        /// <returns></returns>
        public string TransWithPrefix(string prefix, string key, string defVal = "")
        {
            // value starts as key, or as defVal when defVal is non-blank.
            string value = key;
            // A non-blank defVal is returned when the key has no translation.
            if (!string.IsNullOrWhiteSpace(defVal))
            {
                value = defVal;
            }
            // A blank key skips every lookup and returns a non-blank defVal or else the key.
            if (!string.IsNullOrWhiteSpace(key))
            {
                string preDelimiterUnderLine = prefix + "_" + key;//带_分隔符的词组
                string preNoDelimiter = prefix + key;//无分隔符的词组
                // Lookup order is prefix_key, then prefix+key, then key alone, and the first hit
                // wins: prefix "FrmMain" with key "Ok" tries "FrmMain_Ok", then "FrmMainOk", then
                // "Ok".
                if (DicLang.ContainsKey(preDelimiterUnderLine))
                {
                    value = DicLang[preDelimiterUnderLine];
                }
                else if (DicLang.ContainsKey(preNoDelimiter))
                {
                    value = DicLang[preNoDelimiter];
                }
                else if (DicLang.ContainsKey(key))
                {
                    value = DicLang[key];
                }
                // Only an entry whose text is empty reaches this point with an empty value, and it
                // falls back to the key.
                if (string.IsNullOrEmpty(value))
                {
                    value = key;
                }
            }
            return value;
        }

        /// <summary>
        /// 翻译控件的Text的词条
        /// </summary>
        /// <param name="ctlType">窗体类型</param>
        /// <param name="ctl">窗体名称</param>
        public void Trans(string ctlType, Control ctl, bool selfIncluded = true)
        {
            if (ctl == null)
            {
                return;
            }
            //ctlType是一个前缀，通过前缀加上标准，来找到目标词条
            if (selfIncluded && DicLang.Keys.Contains(ctlType))//先把ctl自身翻译一下
            {
                ctl.BeginSetText(Instance.DicLang[ctlType]);
            }
            var subs = ctl.SubControls(); //所有子控件
            foreach (var sub in subs)
            {
                // A tool strip is handed to the ToolStrip overload, which translates its items,
                // not the strip itself, under the same prefix.
                if (sub is ToolStrip)
                {
                    ToolStrip ts = sub as ToolStrip;
                    Trans(ctlType, ts);
                }
                else
                {
                    // ctlType "FrmMain" and a child named "btnOk" look up "FrmMain_btnOk", which
                    // is the key shape that SaveLangDic records.
                    string ctlKey = ctlType + "_" + sub.Name;
                    if (DicLang.Keys.Contains(ctlKey))
                    {
                        string text = sub.GetText();
                        // Only a child whose current text is non-blank gets the translation, so
                        // controls that are empty stay empty.
                        if (!string.IsNullOrWhiteSpace(text))
                        {
                            text = DicLang[ctlKey];
                            sub.SetText(text);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 翻译控件的Text的词条
        /// </summary>
        /// <param name="prefix">词条前缀</param>
        /// <param name="ts">工具栏</param>
        public void Trans(string prefix, ToolStrip ts)
        {
            if (ts == null)
            {
                return;
            }
            var list = ts.SubMenuItems();
            foreach (var item in list)
            {
                // Items use prefix_itemName keys and are translated without checking their current
                // text, unlike the child controls above.
                string ctlKey = prefix + "_" + item.Name;
                if (DicLang.Keys.Contains(ctlKey))
                {
                    string text = DicLang[ctlKey];
                    item.Text = text;
                }
            }
        }

        /// <summary>
        /// 刷新多语言资源
        /// </summary>
        public void Refresh()
        {
            // Re-reads both resx files on top of the current table without clearing it.
            LoadLanguage();
        }

        /// <summary>
        /// 是否包含语言词组
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public bool ContainsKeyword(string key)
        {
            bool containsKey = false;
            if (!string.IsNullOrEmpty(key))
            {
                containsKey = DicLang.ContainsKey(key);
            }
            return containsKey;
        }

        /// <summary>
        /// 更新词组，仅仅Debug模式支持
        /// </summary>
        /// <param name="key"></param>
        /// <param name="text"></param>
        [Conditional("DEBUG")]
        public void UpdateLang(string key, string text)
        {
            if (!string.IsNullOrWhiteSpace(key))
            {
                Dictionary<string, string> dic = new Dictionary<string, string>();
                dic[key] = text;
            }
        }

        /// <summary>
        /// 更新词组，仅仅Debug模式支持
        /// </summary>
        /// <param name="newDic"></param>
        [Conditional("DEBUG")]
        public void UpdateLang(IEnumerable<KeyValuePair<string, string>> newDic)
        {
            // The Conditional attribute removes calls made from code compiled without DEBUG. This
            // method writes into the base language file in LANG_DIR, not the custom file, and does
            // not update the in-memory table.
            if (newDic != null && newDic.Count() > 0)
            {
                string resx = Path.Combine(LANG_DIR, "Language_" + _langCode + ".resx");
                // With keepPartial false, a read failure returns null, so a half-read file is
                // never written back over the original.
                Dictionary<string, string> originDic = ResxToDic(resx, false);
                if (originDic == null) return;
                foreach (var pair in newDic)
                {
                    //key为空或者空白，value为null/""/所有白，忽略处理
                    string key = pair.Key?.Trim();
                    string value = pair.Value;
                    // Blank keys and blank values are skipped, so this overload can only add or
                    // replace entries, never delete them.
                    if (!string.IsNullOrWhiteSpace(key) && !string.IsNullOrWhiteSpace(value))
                    {
                        originDic[key] = value;
                    }
                }
                // The whole file is rewritten with its keys in sorted order.
                DicToResx(originDic, resx);
            }
        }

        /// <summary>
        /// 更新自定义的多语言词条信息
        /// </summary>
        /// <param name="key"></param>
        /// <param name="text"></param>
        public void UpdateCustLang(string key, string text)
        {
            if (!string.IsNullOrWhiteSpace(key))
            {
                Dictionary<string, string> dic = new Dictionary<string, string>();
                dic[key] = text;
                // Delegates to the batch overload, so a null or empty text deletes the key from
                // the custom file.
                UpdateCustLang(dic);
            }
        }

        /// <summary>
        /// 获取自定义多语言内容
        /// </summary>
        /// <returns></returns>
        public Dictionary<string, string> GetCustomResx()
        {
            // Reads with keepPartial true, so a read error still returns the entries read before
            // it; a missing file returns an empty dictionary.
            string resx = CustLangFile;
            var custResxDic = ResxToDic(resx);
            return custResxDic;
        }

        /// <summary>
        /// 更新自定义的多语言词组信息
        /// </summary>
        /// <param name="newDic"></param>
        public void UpdateCustLang(IEnumerable<KeyValuePair<string, string>> newDic)
        {
            if (newDic != null && newDic.Count() > 0)
            {
                string custResx = CustLangFile;
                Dictionary<string, string> custResxDic = ResxToDic(custResx, false);
                // An unreadable file is left as it is rather than rewritten with part of it.
                if (custResxDic == null) return;
                bool removed = false;
                foreach (var pair in newDic)
                {
                    //key为空或者空白，忽略处理；value为null/""，删除词条
                    string key = pair.Key?.Trim();
                    string value = pair.Value;
                    // Unlike UpdateLang, a whitespace-only value is stored here, because only a
                    // null or empty value counts as a delete.
                    if (!string.IsNullOrWhiteSpace(key))
                    {
                        if (string.IsNullOrEmpty(value))
                        {
                            custResxDic.Remove(key);
                            removed = true;
                        }
                        else
                        {
                            // New text goes into the live table at once, so additions need no
                            // reload.
                            DicLang[key] = value;
                            custResxDic[key] = value;
                        }
                    }
                }
                DicToResx(custResxDic, custResx);
                // A removal only touches the file; the reload lets the base language file's text
                // for that key, if it has one, replace the removed custom text in the table.
                if (removed)
                {
                    LoadLanguage();//删掉了自定义的多语言词典，需要执行重新加载多语言文件
                }
            }
        }

        /// <summary>
        /// 加载多语言词典
        /// </summary>
        private void LoadLanguage()
        {
            //先加载LanVer目录中的多语言文件
            string resx = Path.GetFullPath(@"..\..\LanVer\Language_" + LangCode + ".resx");
            // If the current code has no base file, the zh_CN base file is used; if that is also
            // missing, only the custom file is read.
            if (!File.Exists(resx))
            {
                resx = Path.GetFullPath(@"..\..\LanVer\Language_zh_CN.resx");
            }
            if (File.Exists(resx))
            {
                Dictionary<string, string> dic = ResxToDic(resx);
                foreach (var item in dic)
                {
                    DicLang[item.Key] = item.Value;
                }
            }
            //再加载用户自定义的多语言资源文件
            LoadCustLanguage();
        }

        private void LoadCustLanguage()
        {
            string custResx = Path.GetFullPath(CustLangFile);
            if (File.Exists(custResx))
            {
                // Custom entries are applied after the base file, so they win for any key the two
                // files share.
                var dic = ResxToDic(custResx);
                foreach (var item in dic.Keys)
                {
                    DicLang[item] = dic[item];
                }
            }
        }

        private Dictionary<string, string> ResxToDic(string resx, bool keepPartial = true)
        {
            Dictionary<string, string> dic = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            // A missing file returns an empty dictionary, not null; only a read error with
            // keepPartial false returns null.
            if (!File.Exists(resx))
            {
                return dic;
            }
            // UseResXDataNodes makes the reader yield ResXDataNode values, and each one is turned
            // into text by ToString below rather than kept as its typed value.
            ResXResourceReader reader = new ResXResourceReader(resx) { UseResXDataNodes = true };
            try
            {
                foreach (DictionaryEntry dicEntry in reader)
                {
                    ResXDataNode node = dicEntry.Value as ResXDataNode;
                    if (!string.IsNullOrEmpty(node.Name))
                    {
                        // A later duplicate name overwrites an earlier one, and names that differ
                        // only in case collapse into a single entry.
                        dic[node.Name] = node.GetValue((System.ComponentModel.Design.ITypeResolutionService)null).ToString();
                    }
                }
            }
            catch (Exception e)
            {
                // A read error shows a message box and returns whatever entries were read before
                // it, or null when the caller will rewrite the file from the result.
                MessageBox.Show(e.Message);
                if (!keepPartial) return null;
            }
            return dic;
        }

        /// <summary>
        /// 字典转 Resx
        /// </summary>
        /// <param name="dic"></param>
        /// <param name="resx"></param>
        /// <param name="ascending">是否按字母升序</param>
        private void DicToResx(Dictionary<string, string> dic, string resx, bool ascending = true)
        {
            if (dic == null)
            {
                return;
            }
            // ResXResourceWriter replaces the file's contents, so dic must hold every entry that
            // should be kept; Generate writes them out before the writer is disposed.
            using (ResXResourceWriter writer = new ResXResourceWriter(resx))
            {
                var lstDic = dic.Keys.ToList();//键名列表
                // List.Sort on strings uses the default, culture-aware comparer.
                lstDic.Sort();//词典排序
                if (!ascending)
                {
                    lstDic.Reverse();//反转词典 逆序
                }
                foreach (var resName in lstDic)
                {
                    writer.AddResource(resName, dic[resName]);//添加资源
                }
                writer.Generate();
            }
        }

        /// <summary>
        /// 添加枚举词组
        /// </summary>
        private void AddEnumKeywords()
        {
            //读取LangWords枚举的描述内容
            if (LangCode == DEF_LANG)
            {
                // GetFields returns every public field of the enum, and the field name becomes the
                // key; fields with no Description attribute or an empty description are skipped.
                Type t = typeof(LangWords);
                // The descriptions go straight into DicLang as the default-language text.
                Dictionary<string, string> dicLangWords = DicLang;
                var flds = t.GetFields();
                foreach (var fld in flds)
                {
                    var key = fld.Name;
                    // Keys already present are kept, although the table is still empty when the
                    // constructor calls this.
                    if (!ContainsKeyword(key))
                    {
                        var customAttribute = fld.GetCustomAttribute<System.ComponentModel.DescriptionAttribute>();
                        var description = customAttribute?.Description;
                        if (!string.IsNullOrEmpty(description))
                        {
                            dicLangWords[key] = description;
                        }
                    }
                }
            }
        }
    }
}
