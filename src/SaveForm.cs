/*
 * Dialog that writes the phone numbers from a ListView to a file, always taking SubItems[1] of
 * each item. Clicking Save first checks GlobalVariables.IsRegistered: an unregistered user may
 * open the registration form, and if that registers them the click retries; otherwise nothing is
 * saved. A registered user picks a path, and one of three layouts is written depending on the
 * radio buttons. The form closes after a successful write.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace Outlook_Phone_Extractor
{
    public partial class SaveForm : Form
    {
        
        /// <summary>
        /// Leaves Lvw unset; only the overload below supplies the list that Save reads.
        /// </summary>
        public SaveForm()
        {
            InitializeComponent();
        }
       
         //defining Save form constructor with parameters
        public SaveForm(ListView templist)
        {
            InitializeComponent();
            // Stores a reference to the caller's ListView, so Save reads the items as they stand
            // when it is clicked.
            this.Lvw = templist;
        }
        
         //event handler for Ok button
        private void Okbutton_Click(object sender, System.EventArgs e)
        {
            string path="";
            SaveFileDialog filedialog = new SaveFileDialog();
            // The loop runs at most twice: the continue after a successful registration starts it
            // again, and every other path reaches the break at its end.
            while (true)
            {
                if (!GlobalVariables.IsRegistered) { 

                    if (MessageBox.Show("You are not registered user. Results can be saved after registration.\n" +
                        "Please purchase the registration for full featured Outlook Mobile And Phone Extractor v4.5" +
                        "\nDo you want to register now?", "Registration Required",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.Yes)
                    {
                        GlobalClass.ShowRegistrationForm();
                        if (GlobalVariables.IsRegistered) continue;
                    }
                }
                else{
                    // The filter only limits what the dialog lists; the layout written below still
                    // follows the radio buttons.
                    if (csvRadioButton.Checked)
                        filedialog.Filter = "CSV (*.csv , Open in Excel)|*.csv";
                    else if (nlvRadioButton.Checked)
                        filedialog.Filter = "Text (*.txt) |*.txt";
                    else if(spvRadioButton.Checked)
                        filedialog.Filter =  "Text (*.txt) |*.txt";
                   
                    // The dialog result is ignored; a cancel leaves FileName empty, and the
                    // empty-path checks below treat that as nothing to save.
                    filedialog.ShowDialog();
                    path = filedialog.FileName;
                    StreamWriter strWriter = null;

                    try
                    {
                        // FileMode.OpenOrCreate does not truncate, so an existing file is deleted
                        // first; otherwise shorter output would leave the old file's tail behind.
                        // OverwritePrompt is true by default, so the user has already confirmed
                        // the replacement.
                        if (filedialog.OverwritePrompt && path != "" && System.IO.File.Exists(path))
                            System.IO.File.Delete(path);

                        if (path != "")
                        {
                            FileStream fstrm;

                            if (csvRadioButton.Checked)//writing csv comma seprated file
                            {
                                fstrm = new FileStream(path, FileMode.OpenOrCreate, FileAccess.Write);
                                strWriter = new StreamWriter(fstrm);
                                int totalItems = Lvw.Items.Count;
                                // The divisor sets how many numbers share one CSV row. With fewer
                                // than 64000 items it is 0, and each number gets its own row.
                                // Otherwise each row holds divisor + 1 numbers; for example,
                                // 130000 items give a divisor of 2, so rows of 3 and 43334 rows in
                                // all.
                                int divisor = totalItems / 64000;
                                if (divisor == 0)
                                {
                                    for (int i = 0; i < totalItems; i++)
                                        strWriter.Write(Lvw.Items[i].SubItems[1].Text + ",\r\n");
                                }
                                else
                                {
                                    for (int i = 0; i < totalItems; )
                                    {
                                        // j runs from 0 to divisor inclusive, and the i check ends
                                        // the last row early when the items run out.
                                        for (int j = 0; j <= divisor && i < totalItems; j++, i++)
                                            strWriter.Write(Lvw.Items[i].SubItems[1].Text + ",");
                                        strWriter.Write("\r\n");
                                    }
                                }
                                // Closing the writer flushes its buffered text to the file.
                                strWriter.Close();
                                // A null writer tells the finally block there is nothing left to
                                // close.
                                strWriter = null;
                                fstrm.Close();
                                fstrm = null;
                            }

                            // The three buttons share one group box and csv starts checked, so
                            // only one of these blocks runs.
                            if (nlvRadioButton.Checked) //writing new line separated file .
                            {
                                fstrm = new FileStream(path, FileMode.OpenOrCreate, FileAccess.Write);
                                strWriter = new StreamWriter(fstrm);
                                // One number per line, so the file ends with a line break.
                                foreach (ListViewItem lstItem in Lvw.Items)
                                    strWriter.WriteLine(lstItem.SubItems[1].Text);
                                strWriter.Close();
                                strWriter = null;
                                fstrm.Close();
                                fstrm = null;
                            }

                            if (spvRadioButton.Checked) //writing space separated file .
                            {
                                fstrm = new FileStream(path, FileMode.OpenOrCreate, FileAccess.Write);
                                strWriter = new StreamWriter(fstrm);
                                // All numbers go on one line, each followed by a single space,
                                // with no closing line break.
                                foreach (ListViewItem lstItem in Lvw.Items) 
                                    strWriter.Write(lstItem.SubItems[1].Text + " ");
                                strWriter.Close();
                                strWriter = null;
                                fstrm.Close();
                                fstrm = null;
                            }

                            // Reached only when a path was chosen; after a cancelled dialog the
                            // click ends silently and the form stays open.
                            MessageBox.Show("Extracted Phone Numbers successfully saved.", "Saved Numbers",
                                        MessageBoxButtons.OK, MessageBoxIcon.Information);
                            Close();
                        }
                    }
                    catch
                    {
                        // Any exception from the delete, open or write lands here; the form stays
                        // open, but the loop still breaks, so the user has to click Save again.
                        MessageBox.Show("Extracted Phone Numbers could not be saved.", "Numbers not Saved",
                                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    finally
                    {
                        // The dialog is disposed after this one attempt, and the loop breaks right
                        // after it. A write that failed midway left the file open; closing it here
                        // releases the file, even if its last flush fails again.
                        filedialog.Dispose();
                        try { if (strWriter != null) strWriter.Close(); }
                        catch { }
                    }
                }
                break;
            }
        } 
        
        /// <summary>
        /// Event handler for Cancel button.
        /// </summary>
        private void Backbutton_Click(object sender, System.EventArgs e)
        {
            // Closes without writing anything and leaves the caller's ListView untouched.
            Close();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

    }// end of SaveForm class
}// end of namespace Outlook_Phone_Extractor
