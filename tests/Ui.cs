using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

// The forms share static state and one message loop, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Outlook_Phone_Extractor.Tests
{
    /// <summary>
    /// Drives the program's forms as a user does, modal dialogs included.
    /// </summary>
    static class Ui
    {
        static Ui()
        {
            // The tests keep their settings under a key of their own.
            GlobalVariables.super_category = "Outlook_Phone_Extractor.Tests";
        }

        /// <summary>The settings key, emptied first where asked.</summary>
        internal static Microsoft.Win32.RegistryKey SettingsKey(bool emptied = false)
        {
            string name = "Software\\" + GlobalVariables.super_category;
            if (emptied) Microsoft.Win32.Registry.CurrentUser.DeleteSubKeyTree(name, false);
            return Microsoft.Win32.Registry.CurrentUser.CreateSubKey(name + "\\" + GlobalVariables.ProductRegistryKey);
        }

        /// <summary>
        /// Makes the call and, inside the modal loops it opens, takes the steps in turn; a step that
        /// returns false is tried again on the next tick of a timer.
        /// </summary>
        internal static void Run(Action call, params Func<bool>[] steps)
        {
            int next = 0;
            bool posted = false;
            using (Control poster = new Control())
            using (Timer timer = new Timer { Interval = 50 })
            {
                poster.CreateControl();
                // A step is posted, not taken in the tick: Mono's timer does not tick again while its
                // handler runs, and a step may open a modal loop of its own.
                timer.Tick += delegate
                {
                    if (next == steps.Length || posted) return;
                    posted = true;
                    poster.BeginInvoke((MethodInvoker)delegate { posted = false; if (!steps[next++]()) next--; });
                };
                timer.Start();
                call();
            }
            Assert.Equal(steps.Length, next);
        }

        internal static Form OpenForm(string text)
        {
            return Application.OpenForms.Cast<Form>().LastOrDefault(form => form.Text == text);
        }

        /// <summary>The control of that type, with that text where one is given, skipping as many.</summary>
        internal static T Find<T>(Control parent, string text = null, int skip = 0) where T : Control
        {
            return Descendants(parent).OfType<T>().Where(control => text == null || control.Text == text).Skip(skip).FirstOrDefault();
        }

        private static IEnumerable<Control> Descendants(Control parent)
        {
            return parent.Controls.Cast<Control>().SelectMany(control => new[] { control }.Concat(Descendants(control)));
        }

        /// <summary>A step: clicks the button of the open form with that text.</summary>
        internal static bool Click(string form, string button)
        {
            Form open = OpenForm(form);
            if (open == null) return false;
            Find<Button>(open, button).PerformClick();
            return true;
        }

        internal static string[] Listed(Form mainForm)
        {
            return Find<ListView>(mainForm).Items.Cast<ListViewItem>()
                .Select(item => item.SubItems[0].Text + " " + item.SubItems[1].Text).ToArray();
        }

        /// <summary>
        /// Writes a mailbox of one file a mail, in subfolders where a name holds one, and points the
        /// Outlook stand-in at it.
        /// </summary>
        internal static void Mailbox(params string[] nameAndText)
        {
            string root = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            for (int i = 0; i < nameAndText.Length; i += 2)
            {
                string file = Path.Combine(root, nameAndText[i]);
                Directory.CreateDirectory(Path.GetDirectoryName(file));
                File.WriteAllText(file, nameAndText[i + 1]);
            }
            Environment.SetEnvironmentVariable("OUTLOOK_MAILBOX", root);
        }

        /// <summary>Opens MainForm with the options given, no extraction on opening, and clicks "Extract".</summary>
        internal static MainForm ExtractInMainForm(bool duplicates = false, bool htmlTags = false, bool anyNumber = false)
        {
            GlobalVariables.AutoExtract = false;
            GlobalVariables.SearchDuplicates = duplicates;
            GlobalVariables.HTMLTagsSearch = htmlTags;
            GlobalVariables.SearchAnyNumber = anyNumber;
            MainForm form = new MainForm();
            form.Show();
            Find<Button>(form, "Extract").PerformClick();
            return form;
        }
    }
}
