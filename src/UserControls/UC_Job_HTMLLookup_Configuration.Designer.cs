namespace PrilaTix.UserControls
{
    partial class UC_Job_HTMLLookup_Configuration
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.Windows.Forms.Label label1;
            System.Windows.Forms.Label label5;
            System.Windows.Forms.Label label2;
            System.Windows.Forms.Label label3;
            System.Windows.Forms.Label label4;
            System.Windows.Forms.Label label6;
            System.Windows.Forms.Label label7;
            System.Windows.Forms.Label label8;
            System.Windows.Forms.Label label9;
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UC_Job_HTMLLookup_Configuration));
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.chkSuccessCriteria_VerifyStatusCode_Is_200 = new System.Windows.Forms.CheckBox();
            this.txtURL = new System.Windows.Forms.TextBox();
            this.txtSuccessCriteria_FilterResponseText = new System.Windows.Forms.TextBox();
            this.txtFailureCriteria_FilterResponseText = new System.Windows.Forms.TextBox();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.chkSuccessCriteria_VerifyResponseTime = new System.Windows.Forms.CheckBox();
            this.nudSuccessCriteria_MaxResponseTime = new System.Windows.Forms.NumericUpDown();
            this.cmdContinue = new UC_CommandButton();
            this.cmdCancel = new UC_CommandButton();
            this.chkScanAbusingWords = new System.Windows.Forms.CheckBox();
            this.linkAbusingWords = new System.Windows.Forms.LinkLabel();
            this.linkSpamWords = new System.Windows.Forms.LinkLabel();
            this.chkScanSpamWords = new System.Windows.Forms.CheckBox();
            label1 = new System.Windows.Forms.Label();
            label5 = new System.Windows.Forms.Label();
            label2 = new System.Windows.Forms.Label();
            label3 = new System.Windows.Forms.Label();
            label4 = new System.Windows.Forms.Label();
            label6 = new System.Windows.Forms.Label();
            label7 = new System.Windows.Forms.Label();
            label8 = new System.Windows.Forms.Label();
            label9 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudSuccessCriteria_MaxResponseTime)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label1.Location = new System.Drawing.Point(4, 8);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(171, 14);
            label1.TabIndex = 15;
            label1.Text = "Enter Webpage URL to lookup:";
            // 
            // label5
            // 
            label5.AutoSize = true;
            label5.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label5.ForeColor = System.Drawing.Color.SteelBlue;
            label5.Location = new System.Drawing.Point(4, 78);
            label5.Name = "label5";
            label5.Size = new System.Drawing.Size(120, 14);
            label5.TabIndex = 25;
            label5.Text = "Define Success Criteria";
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Font = new System.Drawing.Font("Calibri", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label2.Location = new System.Drawing.Point(25, 211);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(267, 13);
            label2.TabIndex = 29;
            label2.Text = "Note: Use semicolon (;) to enter multiple lookup entries";
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Font = new System.Drawing.Font("Calibri", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label3.Location = new System.Drawing.Point(25, 325);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(273, 13);
            label3.TabIndex = 35;
            label3.Text = "(Note: Use semicolon (;) to enter multiple lookup entries)";
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label4.ForeColor = System.Drawing.Color.IndianRed;
            label4.Location = new System.Drawing.Point(4, 249);
            label4.Name = "label4";
            label4.Size = new System.Drawing.Size(116, 14);
            label4.TabIndex = 33;
            label4.Text = "Define Failure Criteria";
            // 
            // label6
            // 
            label6.AutoSize = true;
            label6.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label6.Location = new System.Drawing.Point(28, 282);
            label6.Name = "label6";
            label6.Size = new System.Drawing.Size(266, 14);
            label6.TabIndex = 36;
            label6.Text = "HTTP Response must not contain following text:";
            // 
            // label7
            // 
            label7.AutoSize = true;
            label7.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label7.Location = new System.Drawing.Point(28, 167);
            label7.Name = "label7";
            label7.Size = new System.Drawing.Size(245, 14);
            label7.TabIndex = 37;
            label7.Text = "HTTP Response must contain following text:";
            // 
            // label8
            // 
            label8.AutoSize = true;
            label8.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label8.Location = new System.Drawing.Point(291, 121);
            label8.Name = "label8";
            label8.Size = new System.Drawing.Size(60, 14);
            label8.TabIndex = 40;
            label8.Text = "(seconds)";
            // 
            // label9
            // 
            label9.AutoSize = true;
            label9.Font = new System.Drawing.Font("Calibri", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label9.Location = new System.Drawing.Point(25, 404);
            label9.Name = "label9";
            label9.Size = new System.Drawing.Size(186, 13);
            label9.TabIndex = 46;
            label9.Text = "(Note: click on link to change word list)";
            // 
            // pictureBox2
            // 
            this.pictureBox2.BackColor = System.Drawing.Color.SkyBlue;
            this.pictureBox2.Location = new System.Drawing.Point(8, 244);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(469, 2);
            this.pictureBox2.TabIndex = 24;
            this.pictureBox2.TabStop = false;
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.SkyBlue;
            this.pictureBox1.Location = new System.Drawing.Point(8, 73);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(469, 2);
            this.pictureBox1.TabIndex = 23;
            this.pictureBox1.TabStop = false;
            // 
            // chkSuccessCriteria_VerifyStatusCode_Is_200
            // 
            this.chkSuccessCriteria_VerifyStatusCode_Is_200.AutoSize = true;
            this.chkSuccessCriteria_VerifyStatusCode_Is_200.Checked = true;
            this.chkSuccessCriteria_VerifyStatusCode_Is_200.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkSuccessCriteria_VerifyStatusCode_Is_200.Location = new System.Drawing.Point(8, 95);
            this.chkSuccessCriteria_VerifyStatusCode_Is_200.Name = "chkSuccessCriteria_VerifyStatusCode_Is_200";
            this.chkSuccessCriteria_VerifyStatusCode_Is_200.Size = new System.Drawing.Size(222, 18);
            this.chkSuccessCriteria_VerifyStatusCode_Is_200.TabIndex = 1;
            this.chkSuccessCriteria_VerifyStatusCode_Is_200.Text = "HTTP Status Code should be - 200 OK";
            this.chkSuccessCriteria_VerifyStatusCode_Is_200.UseVisualStyleBackColor = true;
            this.chkSuccessCriteria_VerifyStatusCode_Is_200.CheckedChanged += new System.EventHandler(this.chkSuccessCriteria_VerifyStatusCode_Is_200_CheckedChanged);
            // 
            // txtURL
            // 
            this.txtURL.Location = new System.Drawing.Point(8, 25);
            this.txtURL.Name = "txtURL";
            this.txtURL.Size = new System.Drawing.Size(470, 22);
            this.txtURL.TabIndex = 0;
            this.txtURL.Text = "http://www.domain.com/page.php";
            this.txtURL.Enter += new System.EventHandler(this.txtURL_Enter);
            this.txtURL.Leave += new System.EventHandler(this.txtURL_Leave);
            // 
            // txtSuccessCriteria_FilterResponseText
            // 
            this.txtSuccessCriteria_FilterResponseText.Location = new System.Drawing.Point(28, 186);
            this.txtSuccessCriteria_FilterResponseText.Name = "txtSuccessCriteria_FilterResponseText";
            this.txtSuccessCriteria_FilterResponseText.Size = new System.Drawing.Size(450, 22);
            this.txtSuccessCriteria_FilterResponseText.TabIndex = 3;
            // 
            // txtFailureCriteria_FilterResponseText
            // 
            this.txtFailureCriteria_FilterResponseText.Location = new System.Drawing.Point(28, 301);
            this.txtFailureCriteria_FilterResponseText.Name = "txtFailureCriteria_FilterResponseText";
            this.txtFailureCriteria_FilterResponseText.Size = new System.Drawing.Size(450, 22);
            this.txtFailureCriteria_FilterResponseText.TabIndex = 4;
            this.txtFailureCriteria_FilterResponseText.Text = "error; Incorrect syntax; odbc drivers; CLI Driver; SQL Server Driver; sql syntax; divide by zero; Bad arguments; SQL command; unexpected token";
            // 
            // pictureBox3
            // 
            this.pictureBox3.BackColor = System.Drawing.Color.SkyBlue;
            this.pictureBox3.Location = new System.Drawing.Point(8, 441);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(469, 2);
            this.pictureBox3.TabIndex = 32;
            this.pictureBox3.TabStop = false;
            // 
            // chkSuccessCriteria_VerifyResponseTime
            // 
            this.chkSuccessCriteria_VerifyResponseTime.AutoSize = true;
            this.chkSuccessCriteria_VerifyResponseTime.Checked = true;
            this.chkSuccessCriteria_VerifyResponseTime.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkSuccessCriteria_VerifyResponseTime.Location = new System.Drawing.Point(8, 119);
            this.chkSuccessCriteria_VerifyResponseTime.Name = "chkSuccessCriteria_VerifyResponseTime";
            this.chkSuccessCriteria_VerifyResponseTime.Size = new System.Drawing.Size(202, 18);
            this.chkSuccessCriteria_VerifyResponseTime.TabIndex = 2;
            this.chkSuccessCriteria_VerifyResponseTime.Text = "Max. Response Time should be :";
            this.chkSuccessCriteria_VerifyResponseTime.UseVisualStyleBackColor = true;
            // 
            // nudSuccessCriteria_MaxResponseTime
            // 
            this.nudSuccessCriteria_MaxResponseTime.Increment = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.nudSuccessCriteria_MaxResponseTime.Location = new System.Drawing.Point(212, 118);
            this.nudSuccessCriteria_MaxResponseTime.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
            this.nudSuccessCriteria_MaxResponseTime.Name = "nudSuccessCriteria_MaxResponseTime";
            this.nudSuccessCriteria_MaxResponseTime.Size = new System.Drawing.Size(80, 22);
            this.nudSuccessCriteria_MaxResponseTime.TabIndex = 2;
            this.nudSuccessCriteria_MaxResponseTime.Value = new decimal(new int[] {
            60,
            0,
            0,
            0});
            // 
            // cmdContinue
            // 
            this.cmdContinue.BackColor = System.Drawing.Color.Transparent;
            this.cmdContinue.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("cmdContinue.BackgroundImage")));
            this.cmdContinue.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.cmdContinue.LabelText = "Continue";
            this.cmdContinue.Location = new System.Drawing.Point(243, 451);
            this.cmdContinue.Name = "cmdContinue";
            this.cmdContinue.Size = new System.Drawing.Size(114, 24);
            this.cmdContinue.TabIndex = 7;
            this.cmdContinue.Click += new System.EventHandler(this.cmdContinue_Click);
            // 
            // cmdCancel
            // 
            this.cmdCancel.BackColor = System.Drawing.Color.Transparent;
            this.cmdCancel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("cmdCancel.BackgroundImage")));
            this.cmdCancel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.cmdCancel.LabelText = "Cancel";
            this.cmdCancel.Location = new System.Drawing.Point(364, 451);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new System.Drawing.Size(114, 24);
            this.cmdCancel.TabIndex = 8;
            this.cmdCancel.Click += new System.EventHandler(this.cmdCancel_Click);
            // 
            // chkScanAbusingWords
            // 
            this.chkScanAbusingWords.AutoSize = true;
            this.chkScanAbusingWords.Checked = true;
            this.chkScanAbusingWords.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkScanAbusingWords.Location = new System.Drawing.Point(8, 359);
            this.chkScanAbusingWords.Name = "chkScanAbusingWords";
            this.chkScanAbusingWords.Size = new System.Drawing.Size(191, 18);
            this.chkScanAbusingWords.TabIndex = 5;
            this.chkScanAbusingWords.Text = "Page content must not contain";
            this.chkScanAbusingWords.UseVisualStyleBackColor = true;
            // 
            // linkAbusingWords
            // 
            this.linkAbusingWords.AutoSize = true;
            this.linkAbusingWords.Location = new System.Drawing.Point(192, 360);
            this.linkAbusingWords.Name = "linkAbusingWords";
            this.linkAbusingWords.Size = new System.Drawing.Size(90, 14);
            this.linkAbusingWords.TabIndex = 43;
            this.linkAbusingWords.TabStop = true;
            this.linkAbusingWords.Text = "abusing words.";
            this.linkAbusingWords.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkAbusingWords_LinkClicked);
            // 
            // linkSpamWords
            // 
            this.linkSpamWords.AutoSize = true;
            this.linkSpamWords.Enabled = false;
            this.linkSpamWords.Location = new System.Drawing.Point(192, 384);
            this.linkSpamWords.Name = "linkSpamWords";
            this.linkSpamWords.Size = new System.Drawing.Size(76, 14);
            this.linkSpamWords.TabIndex = 45;
            this.linkSpamWords.TabStop = true;
            this.linkSpamWords.Text = "spam words.";
            this.linkSpamWords.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkSpamWords_LinkClicked);
            // 
            // chkScanSpamWords
            // 
            this.chkScanSpamWords.AutoSize = true;
            this.chkScanSpamWords.Enabled = false;
            this.chkScanSpamWords.Location = new System.Drawing.Point(8, 383);
            this.chkScanSpamWords.Name = "chkScanSpamWords";
            this.chkScanSpamWords.Size = new System.Drawing.Size(191, 18);
            this.chkScanSpamWords.TabIndex = 6;
            this.chkScanSpamWords.Text = "Page content must not contain";
            this.chkScanSpamWords.UseVisualStyleBackColor = true;
            // 
            // UC_Job_HTMLLookup_Configuration
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(label9);
            this.Controls.Add(this.linkSpamWords);
            this.Controls.Add(this.chkScanSpamWords);
            this.Controls.Add(this.linkAbusingWords);
            this.Controls.Add(this.chkScanAbusingWords);
            this.Controls.Add(this.nudSuccessCriteria_MaxResponseTime);
            this.Controls.Add(this.chkSuccessCriteria_VerifyResponseTime);
            this.Controls.Add(label7);
            this.Controls.Add(label6);
            this.Controls.Add(label3);
            this.Controls.Add(this.txtFailureCriteria_FilterResponseText);
            this.Controls.Add(this.pictureBox3);
            this.Controls.Add(label4);
            this.Controls.Add(label2);
            this.Controls.Add(this.txtSuccessCriteria_FilterResponseText);
            this.Controls.Add(this.txtURL);
            this.Controls.Add(this.pictureBox2);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.cmdContinue);
            this.Controls.Add(this.cmdCancel);
            this.Controls.Add(label1);
            this.Controls.Add(this.chkSuccessCriteria_VerifyStatusCode_Is_200);
            this.Controls.Add(label5);
            this.Controls.Add(label8);
            this.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "UC_Job_HTMLLookup_Configuration";
            this.Size = new System.Drawing.Size(483, 480);
            this.Load += new System.EventHandler(this.UC_Job_HTMLLookup_Configuration_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudSuccessCriteria_MaxResponseTime)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.PictureBox pictureBox1;
        private UC_CommandButton cmdContinue;
        private UC_CommandButton cmdCancel;
        private System.Windows.Forms.CheckBox chkSuccessCriteria_VerifyStatusCode_Is_200;
        private System.Windows.Forms.TextBox txtURL;
        private System.Windows.Forms.TextBox txtFailureCriteria_FilterResponseText;
        private System.Windows.Forms.PictureBox pictureBox3;
        public System.Windows.Forms.TextBox txtSuccessCriteria_FilterResponseText;
        private System.Windows.Forms.CheckBox chkSuccessCriteria_VerifyResponseTime;
        private System.Windows.Forms.NumericUpDown nudSuccessCriteria_MaxResponseTime;
        private System.Windows.Forms.CheckBox chkScanAbusingWords;
        private System.Windows.Forms.LinkLabel linkAbusingWords;
        private System.Windows.Forms.LinkLabel linkSpamWords;
        private System.Windows.Forms.CheckBox chkScanSpamWords;
    }
}
