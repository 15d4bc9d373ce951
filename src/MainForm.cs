/*
 * Builds the main window and fills its list by walking Outlook's folders depth first, pulling
 * phone-like runs out of each mail body with one regular expression. The numbers field keeps the
 * whole last extraction. The list view shows either all of it or a filtered subset, renumbered
 * from 1 each time. Extraction runs on load when AutoExtract is set, on the Extract button, and
 * after the settings dialog when SearchAgainApply is set. Every option is read from
 * GlobalVariables at each extraction, so a changed setting takes effect on the next run.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Outlook = Microsoft.Office.Interop.Outlook;

namespace Outlook_Phone_Extractor
{
    /// <summary>
    /// The main window: lists the phone numbers found in the mail in Outlook, filters and saves them.
    /// </summary>
    public class MainForm : Form
    {
        // An optional "+", then digits in groups that single spaces, dashes or dots may join and
        // brackets may enclose.
        private static readonly Regex PhonePattern = new Regex(@"(?<![\d+])\+?(?:\(\d+\)|\d+)(?:[ .\-]?(?:\(\d+\)|\d+))*");

        // The numbers of the last extraction, in the order they were found.
        private List<string> numbers = new List<string>();

        private ListView phoneListView;
        private Button extractButton;
        private ComboBox filterComboBox;
        private TextBox filterTextBox;
        private Button filterButton;
        private Button settingsButton;
        private Button saveButton;
        private Button exitButton;

        public MainForm()
        {
            InitializeComponent();
            // filterButton_Click tells the options apart only by index 0 to 3, so the order of Arr
            // decides what each index means.
            filterComboBox.Items.AddRange(FilterOptionItem.Arr);
            // Selecting the first option keeps SelectedIndex off -1; a DropDownList gives the user
            // no way to clear it.
            filterComboBox.SelectedIndex = 0;
        }

        private void MainForm_Load(object sender, EventArgs e)
        {
            if (GlobalVariables.AutoExtract)
                Extract();
        }

        /// <summary>
        /// Replaces the list with the phone numbers in every mail of every folder in Outlook.
        /// </summary>
        private void Extract()
        {
            numbers.Clear();
            try
            {
                Outlook.Application outlook = new Outlook.Application();
                foreach (Outlook.MAPIFolder folder in outlook.GetNamespace("MAPI").Folders)
                    ExtractFolder(folder);
            }
            catch
            {
                // Clearing again here drops any numbers found before the failure, so a failed run
                // shows an empty list rather than a partial one.
                numbers.Clear();
                MessageBox.Show("Outlook could not be reached, so no phone numbers were extracted.", "Outlook Not Found",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            ShowNumbers(numbers);
        }

        private void ExtractFolder(Outlook.MAPIFolder folder)
        {
            foreach (object item in folder.Items)
            {
                Outlook.MailItem mail = item as Outlook.MailItem;
                if (mail == null) continue;
                // HTMLBody keeps tag attributes, so a number like tel:5551234567 inside a link is
                // found only with HTMLTagsSearch set. The lookbehind stops a match from starting
                // right after a digit or "+", and a separator between groups must be a single
                // character, so "555  1234 567" gives "555" and "1234 567".
                foreach (Match match in PhonePattern.Matches(GlobalVariables.HTMLTagsSearch ? mail.HTMLBody : mail.Body))
                {
                    // Only digits are counted, never separators: "+1 (555) 123-4567" has 11 and is
                    // kept, while "2024" has 4 and is dropped unless SearchAnyNumber is set (&&
                    // binds tighter than ||).
                    int digits = match.Value.Count(char.IsDigit);
                    if ((GlobalVariables.SearchAnyNumber || digits >= 7 && digits <= 15)
                        && (GlobalVariables.SearchDuplicates || !numbers.Contains(match.Value)))
                        numbers.Add(match.Value);
                }
            }
            // A folder's own mails come before its subfolders, so numbers are listed depth first,
            // in the order the folders are enumerated.
            foreach (Outlook.MAPIFolder subfolder in folder.Folders)
                ExtractFolder(subfolder);
        }

        private void ShowNumbers(IEnumerable<string> shown)
        {
            phoneListView.Items.Clear();
            foreach (string number in shown)
                phoneListView.Items.Add(new ListViewItem(new[] { (phoneListView.Items.Count + 1).ToString(), number }));
        }

        private void extractButton_Click(object sender, EventArgs e)
        {
            Extract();
        }

        private void filterButton_Click(object sender, EventArgs e)
        {
            string text = filterTextBox.Text;
            int digits = 0;
            // Only the digit-count option parses the text. An empty text skips the check and shows
            // every number, and a refused value returns before the list is touched.
            if (text != "" && filterComboBox.SelectedIndex == 3 && !int.TryParse(text, out digits))
            {
                MessageBox.Show("Please enter the number of digits as a whole number.", "Filter",
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // The options are taken by their position in FilterOptionItem.Arr.
            ShowNumbers(numbers.Where(number => text == ""
                || filterComboBox.SelectedIndex == 0 && number.StartsWith(text)
                || filterComboBox.SelectedIndex == 1 && number.EndsWith(text)
                || filterComboBox.SelectedIndex == 2 && number.Contains(text)
                || filterComboBox.SelectedIndex == 3 && number.Count(char.IsDigit) == digits));
        }

        private void settingsButton_Click(object sender, EventArgs e)
        {
            using (SettingForm form = new SettingForm())
                form.ShowDialog(this);
            // The flag is read after the modal dialog has closed, so a new extraction replaces the
            // list only when the dialog set it.
            if (GlobalVariables.SearchAgainApply)
                Extract();
        }

        private void saveButton_Click(object sender, EventArgs e)
        {
            // SaveForm receives the list view itself, not the numbers field.
            using (SaveForm form = new SaveForm(phoneListView))
                form.ShowDialog(this);
        }

        private void exitButton_Click(object sender, EventArgs e)
        {
            Close();
        }

        // Application.Run() has no main form, so the program ends only here.
        private void MainForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            Application.Exit();
        }

        private void InitializeComponent()
        {
            this.phoneListView = new ListView { View = View.Details, FullRowSelect = true, GridLines = true };
            this.phoneListView.SetBounds(12, 45, 460, 300);
            this.phoneListView.Columns.Add("S.No.", 60);
            this.phoneListView.Columns.Add("Phone Number", 370);
            this.extractButton = new Button { Text = "Extract", Location = new System.Drawing.Point(12, 12) };
            this.extractButton.Click += new EventHandler(this.extractButton_Click);
            this.filterComboBox = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Location = new System.Drawing.Point(93, 13) };
            this.filterTextBox = new TextBox { Location = new System.Drawing.Point(220, 13) };
            this.filterButton = new Button { Text = "Filter", Location = new System.Drawing.Point(326, 12) };
            this.filterButton.Click += new EventHandler(this.filterButton_Click);
            this.settingsButton = new Button { Text = "Settings", Location = new System.Drawing.Point(12, 355) };
            this.settingsButton.Click += new EventHandler(this.settingsButton_Click);
            this.saveButton = new Button { Text = "Save", Location = new System.Drawing.Point(316, 355) };
            this.saveButton.Click += new EventHandler(this.saveButton_Click);
            this.exitButton = new Button { Text = "Exit", Location = new System.Drawing.Point(397, 355) };
            this.exitButton.Click += new EventHandler(this.exitButton_Click);
            this.ClientSize = new System.Drawing.Size(484, 390);
            this.Controls.AddRange(new Control[] { phoneListView, extractButton, filterComboBox, filterTextBox,
                filterButton, settingsButton, saveButton, exitButton });
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = Application.ProductName;
            this.Load += new EventHandler(this.MainForm_Load);
            this.FormClosed += new FormClosedEventHandler(this.MainForm_FormClosed);
        }
    }
}
