/*
 * Keeps one static translation dictionary, keyed by the Chinese text, which LoadLeftAndRight
 * replaces from a JSON file and which both GetContorlText and the recursive control walk read.
 */
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Newtonsoft.Json;

namespace Vellevia.LibCore
{
    /// <summary>
    /// 多语言：界面按中文编写，其他语言的译文放在程序目录下的 Languages\{语言}.json，
    /// 没有译文的文字保持中文
    /// </summary>
    public static class MultiLanguage
    {
        private static Dictionary<string, string> texts = new Dictionary<string, string>();

        /// <summary>
        /// 取一段文字在当前语言中的译文
        /// </summary>
        public static string GetContorlText(string text)
        {
            // The lookup is exact, so text that differs in any character comes back unchanged.
            return text != null && texts.TryGetValue(text, out string value) ? value : text;
        }

        /// <summary>
        /// 载入语言，并把窗体上的所有控件（左侧菜单和右侧页面）换成该语言；
        /// 设计器把每个控件的中文文字存在 AccessibleName 中
        /// </summary>
        public static void LoadLeftAndRight(Control form, string language, out string languageModle)
        {
            languageModle = language;
            string path = Path.Combine(Application.StartupPath, "Languages", language + ".json");
            // Replaces the shared dictionary for every caller; a missing file gives an empty one.
            texts = File.Exists(path) ? JsonConvert.DeserializeObject<Dictionary<string, string>>(File.ReadAllText(path)) : new Dictionary<string, string>();
            SetControlText(form);
        }

        private static void SetControlText(Control control)
        {
            // Controls without a matching key keep their current Text, so loading a language
            // without translations does not bring back the Chinese.
            if (control.AccessibleName != null && texts.ContainsKey(control.AccessibleName))
            {
                control.Text = texts[control.AccessibleName];
            }
            foreach (Control child in control.Controls)
            {
                SetControlText(child);
            }
        }
    }
}
