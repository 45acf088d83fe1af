namespace PrilaTix
{
    partial class Form_ShellCommand_Configuration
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.ucExternalProgram_Configuration = new PrilaTix.UserControls.UC_Job_ExternalProgram_Configuration();
            this.SuspendLayout();
            // 
            // ucExternalProgram_Configuration
            // 
            this.ucExternalProgram_Configuration.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ucExternalProgram_Configuration.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ucExternalProgram_Configuration.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucExternalProgram_Configuration.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ucExternalProgram_Configuration.Location = new System.Drawing.Point(0, 0);
            this.ucExternalProgram_Configuration.Name = "ucExternalProgram_Configuration";
            this.ucExternalProgram_Configuration.Size = new System.Drawing.Size(483, 320);
            this.ucExternalProgram_Configuration.TabIndex = 0;
            // 
            // Form_ShellCommand_Configuration
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.SkyBlue;
            this.ClientSize = new System.Drawing.Size(483, 320);
            this.ControlBox = false;
            this.Controls.Add(this.ucExternalProgram_Configuration);
            this.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "Form_ShellCommand_Configuration";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Custom Program Monitor";
            this.TopMost = true;
            this.ResumeLayout(false);
        }

        #endregion

        private PrilaTix.UserControls.UC_Job_ExternalProgram_Configuration ucExternalProgram_Configuration;
    }
}
