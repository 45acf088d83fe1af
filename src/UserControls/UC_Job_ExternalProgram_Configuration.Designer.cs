namespace PrilaTix.UserControls
{
    partial class UC_Job_ExternalProgram_Configuration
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
            System.Windows.Forms.Label label2;
            System.Windows.Forms.Label label3;
            System.Windows.Forms.Label label4;
            System.Windows.Forms.Label label5;
            System.Windows.Forms.Label label6;
            System.Windows.Forms.Label label7;
            this.txtShellCommandOrProgramFilePath = new System.Windows.Forms.TextBox();
            this.chkSupress_Output_Window = new System.Windows.Forms.CheckBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.txtSuccessCriteria_FilterResponseText = new System.Windows.Forms.TextBox();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.txtFailureCriteria_FilterResponseText = new System.Windows.Forms.TextBox();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.cmdContinue = new System.Windows.Forms.Button();
            this.cmdCancel = new System.Windows.Forms.Button();
            label1 = new System.Windows.Forms.Label();
            label2 = new System.Windows.Forms.Label();
            label3 = new System.Windows.Forms.Label();
            label4 = new System.Windows.Forms.Label();
            label5 = new System.Windows.Forms.Label();
            label6 = new System.Windows.Forms.Label();
            label7 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label1.Location = new System.Drawing.Point(4, 8);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(250, 14);
            label1.TabIndex = 10;
            label1.Text = "Enter shell command or program file path to run:";
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label2.ForeColor = System.Drawing.Color.SteelBlue;
            label2.Location = new System.Drawing.Point(4, 88);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(250, 14);
            label2.TabIndex = 11;
            label2.Text = "Define Success Criteria";
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label3.Location = new System.Drawing.Point(28, 108);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(250, 14);
            label3.TabIndex = 12;
            label3.Text = "Program output must contain following text:";
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Font = new System.Drawing.Font("Calibri", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label4.Location = new System.Drawing.Point(25, 150);
            label4.Name = "label4";
            label4.Size = new System.Drawing.Size(250, 14);
            label4.TabIndex = 13;
            label4.Text = "Note: Use semicolon (;) to enter multiple lookup entries";
            // 
            // label5
            // 
            label5.AutoSize = true;
            label5.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label5.ForeColor = System.Drawing.Color.IndianRed;
            label5.Location = new System.Drawing.Point(4, 177);
            label5.Name = "label5";
            label5.Size = new System.Drawing.Size(250, 14);
            label5.TabIndex = 14;
            label5.Text = "Define Failure Criteria";
            // 
            // label6
            // 
            label6.AutoSize = true;
            label6.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label6.Location = new System.Drawing.Point(28, 197);
            label6.Name = "label6";
            label6.Size = new System.Drawing.Size(250, 14);
            label6.TabIndex = 15;
            label6.Text = "Program output must not contain following text:";
            // 
            // label7
            // 
            label7.AutoSize = true;
            label7.Font = new System.Drawing.Font("Calibri", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label7.Location = new System.Drawing.Point(25, 239);
            label7.Name = "label7";
            label7.Size = new System.Drawing.Size(250, 14);
            label7.TabIndex = 16;
            label7.Text = "(Note: Use semicolon (;) to enter multiple lookup entries)";
            // 
            // txtShellCommandOrProgramFilePath
            // 
            this.txtShellCommandOrProgramFilePath.Location = new System.Drawing.Point(8, 25);
            this.txtShellCommandOrProgramFilePath.Name = "txtShellCommandOrProgramFilePath";
            this.txtShellCommandOrProgramFilePath.Size = new System.Drawing.Size(470, 22);
            this.txtShellCommandOrProgramFilePath.TabIndex = 0;
            // 
            // chkSupress_Output_Window
            // 
            this.chkSupress_Output_Window.AutoSize = true;
            this.chkSupress_Output_Window.Location = new System.Drawing.Point(8, 55);
            this.chkSupress_Output_Window.Name = "chkSupress_Output_Window";
            this.chkSupress_Output_Window.Size = new System.Drawing.Size(222, 18);
            this.chkSupress_Output_Window.TabIndex = 1;
            this.chkSupress_Output_Window.Text = "Do not show the output window";
            this.chkSupress_Output_Window.UseVisualStyleBackColor = true;
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.SkyBlue;
            this.pictureBox1.Location = new System.Drawing.Point(8, 83);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(469, 2);
            this.pictureBox1.TabIndex = 20;
            this.pictureBox1.TabStop = false;
            // 
            // txtSuccessCriteria_FilterResponseText
            // 
            this.txtSuccessCriteria_FilterResponseText.Location = new System.Drawing.Point(28, 126);
            this.txtSuccessCriteria_FilterResponseText.Name = "txtSuccessCriteria_FilterResponseText";
            this.txtSuccessCriteria_FilterResponseText.Size = new System.Drawing.Size(450, 22);
            this.txtSuccessCriteria_FilterResponseText.TabIndex = 2;
            // 
            // pictureBox2
            // 
            this.pictureBox2.BackColor = System.Drawing.Color.SkyBlue;
            this.pictureBox2.Location = new System.Drawing.Point(8, 172);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(469, 2);
            this.pictureBox2.TabIndex = 21;
            this.pictureBox2.TabStop = false;
            // 
            // txtFailureCriteria_FilterResponseText
            // 
            this.txtFailureCriteria_FilterResponseText.Location = new System.Drawing.Point(28, 215);
            this.txtFailureCriteria_FilterResponseText.Name = "txtFailureCriteria_FilterResponseText";
            this.txtFailureCriteria_FilterResponseText.Size = new System.Drawing.Size(450, 22);
            this.txtFailureCriteria_FilterResponseText.TabIndex = 3;
            // 
            // pictureBox3
            // 
            this.pictureBox3.BackColor = System.Drawing.Color.SkyBlue;
            this.pictureBox3.Location = new System.Drawing.Point(8, 262);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(469, 2);
            this.pictureBox3.TabIndex = 22;
            this.pictureBox3.TabStop = false;
            // 
            // cmdContinue
            // 
            this.cmdContinue.Location = new System.Drawing.Point(322, 270);
            this.cmdContinue.Name = "cmdContinue";
            this.cmdContinue.Size = new System.Drawing.Size(75, 25);
            this.cmdContinue.TabIndex = 4;
            this.cmdContinue.Text = "Continue";
            this.cmdContinue.UseVisualStyleBackColor = true;
            this.cmdContinue.Click += new System.EventHandler(this.cmdContinue_Click);
            // 
            // cmdCancel
            // 
            this.cmdCancel.Location = new System.Drawing.Point(403, 270);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new System.Drawing.Size(75, 25);
            this.cmdCancel.TabIndex = 5;
            this.cmdCancel.Text = "Cancel";
            this.cmdCancel.UseVisualStyleBackColor = true;
            this.cmdCancel.Click += new System.EventHandler(this.cmdCancel_Click);
            // 
            // UC_Job_ExternalProgram_Configuration
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(label1);
            this.Controls.Add(this.txtShellCommandOrProgramFilePath);
            this.Controls.Add(this.chkSupress_Output_Window);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(label2);
            this.Controls.Add(label3);
            this.Controls.Add(this.txtSuccessCriteria_FilterResponseText);
            this.Controls.Add(label4);
            this.Controls.Add(this.pictureBox2);
            this.Controls.Add(label5);
            this.Controls.Add(label6);
            this.Controls.Add(this.txtFailureCriteria_FilterResponseText);
            this.Controls.Add(label7);
            this.Controls.Add(this.pictureBox3);
            this.Controls.Add(this.cmdContinue);
            this.Controls.Add(this.cmdCancel);
            this.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "UC_Job_ExternalProgram_Configuration";
            this.Size = new System.Drawing.Size(483, 320);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.TextBox txtShellCommandOrProgramFilePath;
        private System.Windows.Forms.CheckBox chkSupress_Output_Window;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.TextBox txtSuccessCriteria_FilterResponseText;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.TextBox txtFailureCriteria_FilterResponseText;
        private System.Windows.Forms.PictureBox pictureBox3;
        private System.Windows.Forms.Button cmdContinue;
        private System.Windows.Forms.Button cmdCancel;
    }
}
