/*
 * Settings dialog for four boolean extraction options kept in GlobalVariables. On load, the check
 * boxes mirror the current globals and SearchAgainApply is reset to false. Either button opens the
 * product key under HKCU\Software, copies the check boxes into the globals, writes them as
 * registry values and closes the form. The second button also sets SearchAgainApply, so the flag
 * is true only after a successful save through that button.
 */
using Microsoft.Win32;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Outlook_Phone_Extractor
{
    public class SettingForm : Form
    {
        private Button Applybutton;
        /// <summary>
        /// Internal rather than private, so other classes in the assembly can reach this check box.
        /// </summary>
        internal CheckBox duplicate_checkbox;
        private CheckBox htmltags_checkBox;
        private CheckBox auto_extract_checkBox;
        private GroupBox groupBox1;
        private CheckBox checkBox_allnumbers;
        private Button apply_searchagain;

        private System.ComponentModel.IContainer components = null;
        public SettingForm()
        {
            InitializeComponent();
        }
        private void SettingForm_Load(object sender, EventArgs e)
        {
            duplicate_checkbox.Checked = GlobalVariables.SearchDuplicates;
            htmltags_checkBox.Checked = GlobalVariables.HTMLTagsSearch;
            auto_extract_checkBox.Checked = GlobalVariables.AutoExtract;
            checkBox_allnumbers.Checked = GlobalVariables.SearchAnyNumber;
            // Reset on every load so a flag from an earlier visit does not carry over.
            GlobalVariables.SearchAgainApply = false;
        }
        private void Applybutton_Click(object sender, EventArgs e)
        {
            RegistryKey hkcu = Registry.CurrentUser;
            RegistryKey key = null;
            try
            {
                //updateing automatically the settings
                key = hkcu.OpenSubKey("Software\\" + GlobalVariables.super_category + "\\" + GlobalVariables.ProductRegistryKey, true);
                // A missing key is turned into an exception so the shared catch reports it; the
                // key is never created here, and none of the globals change in that case.
                if (key == null) throw new Exception();
                // The globals are updated before the writes, so if a write fails they keep the new
                // values while the registry may still hold the old ones.
                GlobalVariables.AutoExtract = auto_extract_checkBox.Checked;
                GlobalVariables.SearchDuplicates = duplicate_checkbox.Checked;
                GlobalVariables.HTMLTagsSearch = htmltags_checkBox.Checked;
                GlobalVariables.SearchAnyNumber = checkBox_allnumbers.Checked;

                // SetValue with a bool stores its string form as a REG_SZ value.
                key.SetValue("autoExtract", GlobalVariables.AutoExtract);
                key.SetValue("htmltagsearch", GlobalVariables.HTMLTagsSearch);
                key.SetValue("searchdups", GlobalVariables.SearchDuplicates);
                key.SetValue("anynumber", GlobalVariables.SearchAnyNumber);
            }
            catch
            {
                MessageBox.Show("Some error found in save the blocked content,\n\nPlease Re-start the application!",
                    "Update Error Found", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                hkcu.Close();
                if (key != null) key.Close();
                // Close sits in finally, so the dialog shuts whether or not the save succeeded.
                Close();
            }
        }

        private void apply_searchagain_Click(object sender, EventArgs e)
        {
            RegistryKey hkcu = Registry.CurrentUser;
            RegistryKey key = null;
            try
            {
                //updateing automatically the settings
                key = hkcu.OpenSubKey("Software\\" + GlobalVariables.super_category + "\\" + GlobalVariables.ProductRegistryKey, true);
                // Same steps as Apply, followed by setting the flag below.
                if( key == null ) throw new Exception();
                GlobalVariables.AutoExtract = auto_extract_checkBox.Checked;
                GlobalVariables.SearchDuplicates = duplicate_checkbox.Checked;
                GlobalVariables.HTMLTagsSearch = htmltags_checkBox.Checked;
                GlobalVariables.SearchAnyNumber = checkBox_allnumbers.Checked;

                key.SetValue("autoExtract", GlobalVariables.AutoExtract);
                key.SetValue("htmltagsearch", GlobalVariables.HTMLTagsSearch);
                key.SetValue("searchdups", GlobalVariables.SearchDuplicates);
                key.SetValue("anynumber", GlobalVariables.SearchAnyNumber);
                // Set last, so it becomes true only if every registry write succeeded.
                GlobalVariables.SearchAgainApply = true;
            }
            catch
            {
                MessageBox.Show("Some error found in save the blocked content,\n\nPlease Re-start the application!",
                    "Update Error Found", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                hkcu.Close();
                if (key != null) key.Close();
                Close();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region Windows Form Designer generated code

        /// <summary>
        /// auto_extract_checkBox starts checked here, but the Load handler overwrites all four
        /// boxes from the globals before the form is shown.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SettingForm));
            this.Applybutton = new System.Windows.Forms.Button();
            this.duplicate_checkbox = new System.Windows.Forms.CheckBox();
            this.auto_extract_checkBox = new System.Windows.Forms.CheckBox();
            this.htmltags_checkBox = new System.Windows.Forms.CheckBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.checkBox_allnumbers = new System.Windows.Forms.CheckBox();
            this.apply_searchagain = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // Applybutton
            // 
            this.Applybutton.Location = new System.Drawing.Point(100, 184);
            this.Applybutton.Name = "Applybutton";
            this.Applybutton.Size = new System.Drawing.Size(75, 31);
            this.Applybutton.TabIndex = 1;
            this.Applybutton.Text = "Apply";
            this.Applybutton.UseVisualStyleBackColor = true;
            this.Applybutton.Click += new System.EventHandler(this.Applybutton_Click);
            // 
            // duplicate_checkbox
            // 
            this.duplicate_checkbox.AutoSize = true;
            this.duplicate_checkbox.Location = new System.Drawing.Point(55, 26);
            this.duplicate_checkbox.Name = "duplicate_checkbox";
            this.duplicate_checkbox.Size = new System.Drawing.Size(215, 17);
            this.duplicate_checkbox.TabIndex = 0;
            this.duplicate_checkbox.Text = "Search duplicate Phone Numbers";
            this.duplicate_checkbox.UseVisualStyleBackColor = true;
            // 
            // auto_extract_checkBox
            // 
            this.auto_extract_checkBox.AutoSize = true;
            this.auto_extract_checkBox.Checked = true;
            this.auto_extract_checkBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.auto_extract_checkBox.Location = new System.Drawing.Point(55, 94);
            this.auto_extract_checkBox.Name = "auto_extract_checkBox";
            this.auto_extract_checkBox.Size = new System.Drawing.Size(215, 17);
            this.auto_extract_checkBox.TabIndex = 2;
            this.auto_extract_checkBox.Text = "Auto Extract Numbers on Startup";
            this.auto_extract_checkBox.UseVisualStyleBackColor = true;
            // 
            // htmltags_checkBox
            // 
            this.htmltags_checkBox.AutoSize = true;
            this.htmltags_checkBox.Location = new System.Drawing.Point(55, 60);
            this.htmltags_checkBox.Name = "htmltags_checkBox";
            this.htmltags_checkBox.Size = new System.Drawing.Size(162, 17);
            this.htmltags_checkBox.TabIndex = 1;
            this.htmltags_checkBox.Text = "Search from HTML Tags";
            this.htmltags_checkBox.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.checkBox_allnumbers);
            this.groupBox1.Controls.Add(this.duplicate_checkbox);
            this.groupBox1.Controls.Add(this.htmltags_checkBox);
            this.groupBox1.Controls.Add(this.auto_extract_checkBox);
            this.groupBox1.Location = new System.Drawing.Point(10, 4);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(329, 170);
            this.groupBox1.TabIndex = 4;
            this.groupBox1.TabStop = false;
            // 
            // checkBox_allnumbers
            // 
            this.checkBox_allnumbers.AutoSize = true;
            this.checkBox_allnumbers.Location = new System.Drawing.Point(55, 128);
            this.checkBox_allnumbers.Name = "checkBox_allnumbers";
            this.checkBox_allnumbers.Size = new System.Drawing.Size(218, 17);
            this.checkBox_allnumbers.TabIndex = 3;
            this.checkBox_allnumbers.Text = "Search Any Number of Any Digits";
            this.checkBox_allnumbers.UseVisualStyleBackColor = true;
            // 
            // apply_searchagain
            // 
            this.apply_searchagain.Location = new System.Drawing.Point(181, 184);
            this.apply_searchagain.Name = "apply_searchagain";
            this.apply_searchagain.Size = new System.Drawing.Size(158, 31);
            this.apply_searchagain.TabIndex = 5;
            this.apply_searchagain.Text = "Apply and Search Again";
            this.apply_searchagain.UseVisualStyleBackColor = true;
            this.apply_searchagain.Click += new System.EventHandler(this.apply_searchagain_Click);
            // 
            // SettingForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(348, 223);
            this.Controls.Add(this.apply_searchagain);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.Applybutton);
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SettingForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Settings";
            this.Load += new System.EventHandler(this.SettingForm_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }
       
        #endregion

 }// end of Setting Form class
}// end of namespace Outlook_Phone_Extractor
