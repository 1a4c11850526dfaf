using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using NUnit.Framework;

[assembly: Apartment(System.Threading.ApartmentState.STA)]

namespace BusinessWorksBridge.Tests
{
    /// <summary>
    /// Drives the forms as a user does: shows them, reaches their controls by field name, clicks
    /// them, and answers each MessageBox (under Mono a modal form in Application.OpenForms).
    /// </summary>
    static class FormDriver
    {
        const BindingFlags Members = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;

        /// <summary>
        /// Shows the form; the texts of the MessageBoxes its Load raised are in shown.
        /// </summary>
        public static T Show<T>(out List<string> shown) where T : Form, new()
        {
            T form = null;
            shown = Answer(DialogResult.OK, () =>
            {
                form = new T();
                form.Show();
            });
            return form;
        }

        public static T Get<T>(object form, string field)
        {
            return (T)form.GetType().GetField(field, Members).GetValue(form);
        }

        public static object Call(object form, string method, params object[] args)
        {
            return form.GetType().GetMethod(method, Members).Invoke(form, args);
        }

        /// <summary>
        /// Clicks a button, link or menu item through its own Click event and returns the texts of
        /// the MessageBoxes that came up, each answered with answer.
        /// </summary>
        public static List<string> Click(object form, string field, DialogResult answer = DialogResult.OK)
        {
            object control = form.GetType().GetField(field, Members).GetValue(form);
            return Answer(answer, () =>
            {
                if (control is LinkLabel link)
                {
                    typeof(LinkLabel).GetMethod("OnLinkClicked", Members).Invoke(link, new object[] { new LinkLabelLinkClickedEventArgs(link.Links[0]) });
                }
                else if (control is ToolStripItem item)
                {
                    item.PerformClick();
                }
                else
                {
                    typeof(Control).GetMethod("OnClick", Members).Invoke(control, new object[] { EventArgs.Empty });
                }
            });
        }

        /// <summary>
        /// Runs action while a timer answers every MessageBox it raises; returns their texts.
        /// </summary>
        public static List<string> Answer(DialogResult answer, Action action)
        {
            var texts = new List<string>();
            var answered = new HashSet<Form>();
            var timer = new Timer { Interval = 20 };
            timer.Tick += (s, e) =>
            {
                foreach (Form open in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (open.GetType().Name == "MessageBoxForm" && answered.Add(open))
                    {
                        texts.Add((string)open.GetType().GetField("msgbox_text", Members).GetValue(open));
                        open.DialogResult = answer;
                    }
                }
            };
            timer.Start();
            try
            {
                action();
                Application.DoEvents();
            }
            finally
            {
                timer.Stop();
                timer.Dispose();
            }
            return texts;
        }

        /// <summary>
        /// The program's stored settings, to set before a form loads and to reset after a test.
        /// </summary>
        public static ApplicationSettingsBase Settings
        {
            get
            {
                Type type = typeof(frmTaxOptimizer).Assembly.GetType("BusinessWorksBridge.Properties.Settings");
                return (ApplicationSettingsBase)type.GetProperty("Default", BindingFlags.Public | BindingFlags.Static).GetValue(null);
            }
        }

        /// <summary>
        /// A fresh folder holding the gateway stand-in and its sample company; returns the exe path.
        /// </summary>
        public static string CopyGateway()
        {
            string folder = Path.Combine(Path.GetTempPath(), "bwg-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            foreach (string name in new[] { "BWGAccess.exe", "Sample.txt" })
            {
                File.Copy(Path.Combine(TestContext.CurrentContext.TestDirectory, name), Path.Combine(folder, name));
            }
            return Path.Combine(folder, "BWGAccess.exe");
        }
    }
}
