namespace PrilaTix
{
    partial class Form_SchedulerSettings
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
            this.ucSchedulerConfiguration = new PrilaTix.UserControls.UC_SchedulerConfiguration();
            this.SuspendLayout();
            // 
            // ucSchedulerConfiguration
            // 
            this.ucSchedulerConfiguration.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ucSchedulerConfiguration.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ucSchedulerConfiguration.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ucSchedulerConfiguration.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucSchedulerConfiguration.Location = new System.Drawing.Point(0, 0);
            this.ucSchedulerConfiguration.Name = "ucSchedulerConfiguration";
            this.ucSchedulerConfiguration.Size = new System.Drawing.Size(348, 297);
            this.ucSchedulerConfiguration.TabIndex = 0;
            this.ucSchedulerConfiguration.UserAction = System.Windows.Forms.DialogResult.None;
            // 
            // Form_SchedulerSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.SkyBlue;
            this.ClientSize = new System.Drawing.Size(348, 297);
            this.ControlBox = false;
            this.Controls.Add(this.ucSchedulerConfiguration);
            this.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "Form_SchedulerSettings";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Job Schedule";
            this.TopMost = true;
            this.ResumeLayout(false);
        }

        #endregion

        private PrilaTix.UserControls.UC_SchedulerConfiguration ucSchedulerConfiguration;
    }
}
