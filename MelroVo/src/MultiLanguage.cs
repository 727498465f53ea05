/*
 * Switches the Windows Forms interface language at run time. SetDefaultLanguage changes the
 * calling thread's UI culture and saves the choice in settings. LoadAll or LoadLanguage then
 * reapplies a form's localized resources, which ComponentResourceManager resolves against that
 * current UI culture. Resources go to the form itself under the "$this" key and to each nested
 * control and menu item under its Name, so control names must match resource keys. The culture
 * must be set before forms are reloaded, or they keep the old language.
 */
using System;
using System.Windows.Forms;
using System.Globalization;
using System.Threading;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Resources;

namespace MelroVo
{
    public class MultiLanguage
    {
        /// <summary>
        /// Culture name of the active language, kept in step with the thread culture and the saved
        /// setting by SetDefaultLanguage.
        /// </summary>
        public static string DefaultLanguage = "zh-CN";

        /// <summary>
        /// The CultureInfo is built first, so an unknown name throws before the field or saved
        /// setting changes. Only the calling thread's UI culture changes, so only resources applied
        /// later on that thread use the new language.
        /// </summary>
        public static void SetDefaultLanguage(string lang)
        {
            Thread.CurrentThread.CurrentUICulture = new CultureInfo(lang);
            DefaultLanguage = lang;

            // Save writes the setting out so the choice outlasts this process.
            MelroVo.Properties.Settings.Default.DefaultLanguage = lang;
            MelroVo.Properties.Settings.Default.Save();
        }

        /// <summary>
        /// formType chooses which embedded resources are read and may differ from the form's
        /// runtime type, which lets several forms share one resource set. A null form is ignored.
        /// </summary>
        public static void LoadLanguage(Form form, Type formType)
        {
            if (form != null)
            {
                ComponentResourceManager resources = new ComponentResourceManager(formType);
                // "$this" holds the form's own properties, such as its caption. Children are
                // handled by Loading.
                resources.ApplyResources(form, "$this");
                Loading(form, resources);
            }
        }

        /// <summary>
        /// Walks the control tree depth first, applying each child's resources before descending
        /// into it. The control passed in is applied here only when it is a MenuStrip, so the
        /// caller handles the root.
        /// </summary>
        private static void Loading(Control control, ComponentResourceManager resources)
        {
            // Menu items sit in MenuStrip.Items, not in Controls, so without this branch the loop
            // below would miss them.
            if (control is MenuStrip)
            {
                resources.ApplyResources(control, control.Name);
                MenuStrip menu = (MenuStrip)control;
                if (menu.Items.Count > 0)
                {
                    foreach (ToolStripMenuItem t in menu.Items)
                    {
                        Loading(t, resources);
                    }
                }
            }
            foreach (Control c in control.Controls)
            {
                resources.ApplyResources(c, c.Name);
                Loading(c, resources);
            }
        }

        /// <summary>
        /// Applies one menu item, then its drop-down items recursively, so submenus of any depth
        /// are translated.
        /// </summary>
        private static void Loading(ToolStripMenuItem item, ComponentResourceManager resources)
        {
            if (item != null)
            {
                resources.ApplyResources(item, item.Name);
                ToolStripMenuItem menu = item;
                if (menu.DropDownItems.Count > 0)
                {
                    foreach (ToolStripItem t in menu.DropDownItems)
                    {
                        // Items that are not ToolStripMenuItem, such as separators, become null
                        // here and are skipped by the null check.
                        Loading(t as ToolStripMenuItem, resources);
                    }
                }
            }
        }

        /// <summary>
        /// Picks a resource type from the form's Name and reapplies it. A name that matches none of
        /// the cases does nothing. Example: IDD_DIN_TRIGGER_V30 loads the IDD_DINTRIGGER resources,
        /// and frmRecords loads IDD_RECORDS. Matching is exact and case-sensitive.
        /// </summary>
        public static void LoadAll(Form form)
        {
            if (form.Name == "frmRTU")
            {
                MultiLanguage.LoadLanguage(form, typeof(frmRTU));
            }
            else if (form.Name == "IDD_ABOUTBOX")
            {
                // Uses the form's runtime type rather than a fixed one.
                MultiLanguage.LoadLanguage(form, form.GetType());
            }
            else if (form.Name == "IDD_AIN_ALARM")
            {
                MultiLanguage.LoadLanguage(form, typeof(IDD_AIN_ALARM));
            }
            else if (form.Name == "IDD_DINTRIGGER")
            {
                MultiLanguage.LoadLanguage(form, typeof(IDD_DINTRIGGER));
            }
            else if (form.Name == "IDD_AINTRIGGER")
            {
                MultiLanguage.LoadLanguage(form, typeof(IDD_AINTRIGGER));
            }
            else if (form.Name == "IDD_AIN_TRIGGER_V30")
            {
                MultiLanguage.LoadLanguage(form, typeof(IDD_AINTRIGGER));
            }
            else if (form.Name == "IDD_ASSOCIATE")
            {
                MultiLanguage.LoadLanguage(form, typeof(IDD_ASSOCIATE));
            }
            else if (form.Name == "IDD_CALLCTRL")
            {
                MultiLanguage.LoadLanguage(form, typeof(IDD_CALLCTRL));
            }
            else if (form.Name == "IDD_CLK_TIMER")
            {
                MultiLanguage.LoadLanguage(form, typeof(IDD_CLK_TIMER));
            }
            else if (form.Name == "IDD_COM_COF")
            {
                MultiLanguage.LoadLanguage(form, typeof(IDD_COM_COF));
            }
            else if (form.Name == "IDD_TREETEST_FORM")
            {
                MultiLanguage.LoadLanguage(form, typeof(IDD_TREETEST_FORM));
            }
            else if (form.Name == "IDD_DIN_ALARM")
            {
                MultiLanguage.LoadLanguage(form, typeof(IDD_DIN_ALARM));
            }
            else if (form.Name == "IDD_DIN_TRIGGER_V30")
            {
                MultiLanguage.LoadLanguage(form, typeof(IDD_DINTRIGGER));
            }
            else if (form.Name == "IDD_DOUT_COF")
            {
                MultiLanguage.LoadLanguage(form, typeof(IDD_DOUT_COF));
            }
            else if (form.Name == "IDD_GPRS_COF_V30")
            {
                MultiLanguage.LoadLanguage(form, typeof(IDD_GPRS_COF_V30EN));
            }
            else if (form.Name == "IDD_NETCONFIG")
            {
                MultiLanguage.LoadLanguage(form, typeof(IDD_NETCONFIG));
            }
            else if (form.Name == "IDD_RECORDS")
            {
                MultiLanguage.LoadLanguage(form, typeof(IDD_RECORDS));
            }
            else if (form.Name == "IDD_SEC_TIMER")
            {
                MultiLanguage.LoadLanguage(form, typeof(IDD_SEC_TIMER));
            }
            else if (form.Name == "IDD_TEL_COF")
            {
                MultiLanguage.LoadLanguage(form, typeof(IDD_TEL_COF));
            }
            else if (form.Name == "IDD_USER")
            {
                MultiLanguage.LoadLanguage(form, typeof(IDD_USER));
            }
            else if (form.Name == "frmRecords")
            {
                MultiLanguage.LoadLanguage(form, typeof(IDD_RECORDS));
            }
        }
    }
}
