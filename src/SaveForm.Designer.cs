using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Outlook_Phone_Extractor
{
    partial class SaveForm
    {
        /// <summary>
        ///Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SaveForm));
            this.Okbutton = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.spvRadioButton = new System.Windows.Forms.RadioButton();
            this.nlvRadioButton = new System.Windows.Forms.RadioButton();
            this.csvRadioButton = new System.Windows.Forms.RadioButton();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.Backbutton = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // Okbutton
            // 
            this.Okbutton.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.Okbutton.FlatAppearance.BorderSize = 0;
            this.Okbutton.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.Okbutton.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Okbutton.Location = new System.Drawing.Point(81, 22);
            this.Okbutton.Name = "Okbutton";
            this.Okbutton.Size = new System.Drawing.Size(97, 31);
            this.Okbutton.TabIndex = 1;
            this.Okbutton.Text = "Save";
            this.toolTip1.SetToolTip(this.Okbutton, "Save Result");
            this.Okbutton.UseVisualStyleBackColor = true;
            this.Okbutton.Click += new System.EventHandler(this.Okbutton_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.spvRadioButton);
            this.groupBox1.Controls.Add(this.nlvRadioButton);
            this.groupBox1.Controls.Add(this.csvRadioButton);
            this.groupBox1.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox1.Location = new System.Drawing.Point(9, 6);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(362, 152);
            this.groupBox1.TabIndex = 5;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = " Save Phone Numbers  As: ";
            // 
            // spvRadioButton
            // 
            this.spvRadioButton.AutoSize = true;
            this.spvRadioButton.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.spvRadioButton.Location = new System.Drawing.Point(59, 102);
            this.spvRadioButton.Name = "spvRadioButton";
            this.spvRadioButton.Size = new System.Drawing.Size(212, 19);
            this.spvRadioButton.TabIndex = 7;
            this.spvRadioButton.Text = "Tab Delimited (Opens in Notepad)";
            this.spvRadioButton.UseVisualStyleBackColor = true;
            // 
            // nlvRadioButton
            // 
            this.nlvRadioButton.AutoSize = true;
            this.nlvRadioButton.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.nlvRadioButton.Location = new System.Drawing.Point(59, 67);
            this.nlvRadioButton.Name = "nlvRadioButton";
            this.nlvRadioButton.Size = new System.Drawing.Size(245, 19);
            this.nlvRadioButton.TabIndex = 6;
            this.nlvRadioButton.Text = "NewLine Separated (Opens in Notepad)";
            this.nlvRadioButton.UseVisualStyleBackColor = true;
            // 
            // csvRadioButton
            // 
            this.csvRadioButton.AutoSize = true;
            this.csvRadioButton.Checked = true;
            this.csvRadioButton.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.csvRadioButton.Location = new System.Drawing.Point(59, 32);
            this.csvRadioButton.Name = "csvRadioButton";
            this.csvRadioButton.Size = new System.Drawing.Size(226, 19);
            this.csvRadioButton.TabIndex = 5;
            this.csvRadioButton.TabStop = true;
            this.csvRadioButton.Text = "Comma Separated  (Opens in Excel)";
            this.csvRadioButton.UseVisualStyleBackColor = true;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.Backbutton);
            this.groupBox2.Controls.Add(this.Okbutton);
            this.groupBox2.Location = new System.Drawing.Point(9, 157);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(362, 74);
            this.groupBox2.TabIndex = 6;
            this.groupBox2.TabStop = false;
            // 
            // Backbutton
            // 
            this.Backbutton.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.Backbutton.FlatAppearance.BorderSize = 0;
            this.Backbutton.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.Backbutton.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Backbutton.Location = new System.Drawing.Point(185, 22);
            this.Backbutton.Name = "Backbutton";
            this.Backbutton.Size = new System.Drawing.Size(97, 31);
            this.Backbutton.TabIndex = 2;
            this.Backbutton.Text = "Cancel";
            this.toolTip1.SetToolTip(this.Backbutton, "Cancel");
            this.Backbutton.UseVisualStyleBackColor = true;
            this.Backbutton.Click += new System.EventHandler(this.Backbutton_Click);
            // 
            // SaveForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(380, 237);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupBox2);
            this.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SaveForm";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Save Phone Numbers";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        private System.Windows.Forms.ListView Lvw;
        private System.Windows.Forms.Button Okbutton;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Button Backbutton;
        private ToolTip toolTip1;
        private RadioButton spvRadioButton;
        private RadioButton nlvRadioButton;
        private RadioButton csvRadioButton;
    }
}
