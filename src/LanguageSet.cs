/*
 * Translates the visible texts of a Windows Forms form using an XML resource embedded in the
 * assembly, with one resource per language. ReadResource loads that form's name-to-text pairs into
 * a Hashtable with lower-cased keys. SetFormLanguage then walks the controls, going into
 * container, menu, list and grid controls through the helpers. It replaces a text only where the
 * table has a key, so any control without an entry keeps its design-time text.
 */
using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;

namespace MIROZA
{
    public class LanguageSet
    {
        /// <summary>
        /// The language code and ".xml" are appended to this prefix to form the manifest resource
        /// name.
        /// </summary>
        private const string languageResPath = "MIROZA.LanguageUtil.Language_";

        public static void SetFormLanguage(Form form, int languageType)
        {
            // Any value other than the English or ChineseX constants falls back to "ZH".
            string lang = "ZH";
            if (languageType == (int)LanguageType.Langeuage_English) { lang = "EN"; }
            else if (languageType == (int)LanguageType.Langeuage_ChineseX) { lang = "ZHS"; }
            // The resource is loaded outside the try block, so a failure while reading it goes to
            // the caller instead of the console.
            Hashtable table = ReadResource(form.Name, lang);
            try
            {
                // Types are compared exactly, so subclasses of these controls are not descended
                // into. TabControl children are TabPages, and GetSubControls handles those.
                foreach (Control control in form.Controls)
                {
                    if (control.GetType() == typeof(Panel)) GetSubControls(control.Controls, table);
                    if (control.GetType() == typeof(GroupBox)) GetSubControls(control.Controls, table);
                    if (control.GetType() == typeof(TabControl)) GetSubControls(control.Controls, table);
                    if (control.GetType() == typeof(ListView)) GetListView((ListView)control, table);
                    if (control.GetType() == typeof(MenuStrip)) GetMenuStrip(control, table);
                    if (control.GetType() == typeof(ContextMenuStrip)) GetContextMenuStrip(control as ContextMenuStrip, table);
                    if (control.GetType() == typeof(DataGridView)) GetDataGridView(control as DataGridView, table);
                    // Containers get their own Text set too, after their children have been
                    // handled.
                    if (table.Contains(control.Name.ToLower())) control.Text = (string)table[control.Name.ToLower()];
                }
                // 窗口语言设置
                if (table.Contains(form.Name.ToLower())) form.Text = (string)table[form.Name.ToLower()];
            }
            catch (Exception e)
            {
                // An error stops the walk. Texts already replaced stay translated and the rest
                // stay as designed.
                Console.WriteLine(e.ToString());
            }
        }

        public static void SetFormLanguage(Form form)
        {
            SetFormLanguage(form, (int)ApplicationConstant.language);
        }

        /// <summary>
        /// Each menu item's own text is set before recursing into its drop-down, so nesting at any
        /// depth is covered.
        /// </summary>
        private static void GetMenuStrip(Control control, Hashtable table)
        {
            MenuStrip ms = (MenuStrip)control;
            if (ms.Items.Count > 0)
            {
                foreach (ToolStripMenuItem tsi in ms.Items.OfType<ToolStripMenuItem>())
                {
                    // Only menu items are translated; separators and other items are skipped, and
                    // an item with no entry keeps its design-time text.
                    if (table.Contains(tsi.Name.ToLower())) tsi.Text = (string)table[tsi.Name.ToLower()];
                    GetMenStripItem(tsi, table);
                }
            }
        }

        private static void GetMenStripItem(ToolStripMenuItem item, Hashtable table)
        {
            foreach (ToolStripMenuItem tmsi in item.DropDownItems.OfType<ToolStripMenuItem>())
            {
                if (table.Contains(tmsi.Name.ToLower())) tmsi.Text = (string)table[tmsi.Name.ToLower()];
                GetMenStripItem(tmsi, table);
            }
        }

        /// <summary>
        /// Unlike the top-level loop, this also descends into FlowLayoutPanel and TabPage.
        /// </summary>
        private static void GetSubControls(Control.ControlCollection controls, Hashtable table)
        {
            foreach (Control control in controls)
            {
                if (control.GetType() == typeof(Panel)) GetSubControls(control.Controls, table);
                if (control.GetType() == typeof(FlowLayoutPanel)) GetSubControls(control.Controls, table);
                if (control.GetType() == typeof(GroupBox)) GetSubControls(control.Controls, table);
                if (control.GetType() == typeof(TabPage)) GetSubControls(control.Controls, table);
                if (control.GetType() == typeof(TabControl)) GetSubControls(control.Controls, table);
                if (control.GetType() == typeof(MenuStrip)) GetMenuStrip(control, table);
                if (control.GetType() == typeof(DataGridView)) GetDataGridView(control as DataGridView, table);
                if (control.GetType() == typeof(ListView)) GetListView((ListView)control, table);
                if (control.GetType() == typeof(ContextMenuStrip)) GetContextMenuStrip(control as ContextMenuStrip, table);
                if (table.Contains(control.Name.ToLower())) control.Text = (string)table[control.Name.ToLower()];
            }
        }

        /// <summary>
        /// Column keys are the control name plus the column index. For example, column 2 of
        /// "lvFiles" looks up "lvfiles2".
        /// </summary>
        private static void GetListView(ListView lv, Hashtable table)
        {
            for (int i = 0; i < lv.Columns.Count; i++)
            {
                if (table.Contains((lv.Name + i.ToString()).ToLower())) lv.Columns[i].Text = (string)table[(lv.Name + i.ToString()).ToLower()];
            }
        }

        /// <summary>
        /// Uses the same name-plus-index keys as GetListView, but sets HeaderText.
        /// </summary>
        private static void GetDataGridView(DataGridView dg, Hashtable table)
        {
            for (int i = 0; i < dg.Columns.Count; i++)
            {
                if (table.Contains((dg.Name + i.ToString()).ToLower())) dg.Columns[i].HeaderText = (string)table[(dg.Name + i.ToString()).ToLower()];
            }
        }

        private static void GetContextMenuStrip(ContextMenuStrip c, Hashtable table)
        {
            foreach (ToolStripMenuItem tsi in c.Items.OfType<ToolStripMenuItem>())
            {
                if (table.Contains(tsi.Name.ToLower())) tsi.Text = (string)table[tsi.Name.ToLower()];
                GetMenStripItem(tsi, table);
            }
        }

        /// <summary>
        /// Returns the name/text pairs of the Control nodes under the Form element whose Name child
        /// equals frmName. A form with no entry gives an empty table.
        /// </summary>
        private static Hashtable ReadResource(String frmName, String lang)
        {
            Hashtable language_map = new Hashtable();
            XmlReader reader = null;
            Assembly assembly = Assembly.GetExecutingAssembly();
            Stream stream = assembly.GetManifestResourceStream(languageResPath + lang + ".xml");
            reader = new XmlTextReader(stream) { XmlResolver = null };

            XmlDocument doc = new XmlDocument();
            doc.Load(reader);
            XmlNode root = doc.DocumentElement;
            XmlNodeList nodes = root.SelectNodes("Form[Name='" + frmName + "']/Controls/Control");

            foreach (XmlNode node in nodes)
            {
                try
                {
                    XmlNode name = node.SelectSingleNode("@name");
                    XmlNode text = node.SelectSingleNode("@text");
                    if (name != null)
                    {
                        // A missing text attribute or a duplicate name makes this throw. The
                        // general catch shows it in a message box and the loop goes on, keeping
                        // the first text for a duplicate.
                        language_map.Add(name.InnerText.ToLower(), text.InnerText);
                    }
                }
                catch (FormatException e)
                {
                    Console.WriteLine(e.ToString());
                }
                catch (Exception ex)
                {
                    System.Windows.Forms.MessageBox.Show(ex.ToString());
                }
            }
            reader.Close();
            return language_map;
        }

        /// <summary>
        /// Returns the member name from a lambda body such as x =&gt; SomeField. The cast throws if
        /// the body is not a member access.
        /// </summary>
        public static string GetVarName(Expression<Func<string, string>> exp)
        {
            return ((MemberExpression)exp.Body).Member.Name;
        }
    }
}
