namespace PrilaTix.Controls
{
    partial class ToolbarControls
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ToolbarControls));
            this.ButtonMinimize = new System.Windows.Forms.PictureBox();
            this.ButtonMaximize = new System.Windows.Forms.PictureBox();
            this.ButtonClose = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.ButtonMinimize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ButtonMaximize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ButtonClose)).BeginInit();
            this.SuspendLayout();
            // 
            // ButtonMinimize
            // 
            this.ButtonMinimize.BackColor = System.Drawing.Color.DimGray;
            this.ButtonMinimize.BackgroundImage = global::PrilaTix.Properties.Resources.Minimize;
            this.ButtonMinimize.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.ButtonMinimize.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ButtonMinimize.Dock = System.Windows.Forms.DockStyle.Left;
            this.ButtonMinimize.Location = new System.Drawing.Point(0, 0);
            this.ButtonMinimize.Name = "ButtonMinimize";
            this.ButtonMinimize.Size = new System.Drawing.Size(28, 27);
            this.ButtonMinimize.TabIndex = 10;
            this.ButtonMinimize.TabStop = false;
            this.ButtonMinimize.Click += new System.EventHandler(this.ButtonMinimize_Click);
            // 
            // ButtonMaximize
            // 
            this.ButtonMaximize.BackColor = System.Drawing.Color.DimGray;
            this.ButtonMaximize.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ButtonMaximize.BackgroundImage")));
            this.ButtonMaximize.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.ButtonMaximize.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ButtonMaximize.Dock = System.Windows.Forms.DockStyle.Right;
            this.ButtonMaximize.Location = new System.Drawing.Point(28, 0);
            this.ButtonMaximize.Name = "ButtonMaximize";
            this.ButtonMaximize.Size = new System.Drawing.Size(28, 27);
            this.ButtonMaximize.TabIndex = 9;
            this.ButtonMaximize.TabStop = false;
            this.ButtonMaximize.Click += new System.EventHandler(this.ButtonMaximize_Click);
            // 
            // ButtonClose
            // 
            this.ButtonClose.BackColor = System.Drawing.Color.DimGray;
            this.ButtonClose.BackgroundImage = global::PrilaTix.Properties.Resources.Close;
            this.ButtonClose.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.ButtonClose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ButtonClose.Dock = System.Windows.Forms.DockStyle.Right;
            this.ButtonClose.Location = new System.Drawing.Point(56, 0);
            this.ButtonClose.Name = "ButtonClose";
            this.ButtonClose.Size = new System.Drawing.Size(28, 27);
            this.ButtonClose.TabIndex = 8;
            this.ButtonClose.TabStop = false;
            this.ButtonClose.Click += new System.EventHandler(this.ButtonClose_Click);
            // 
            // ToolbarControls
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.LightSlateGray;
            this.Controls.Add(this.ButtonMaximize);
            this.Controls.Add(this.ButtonMinimize);
            this.Controls.Add(this.ButtonClose);
            this.Name = "ToolbarControls";
            this.Size = new System.Drawing.Size(84, 27);
            this.Load += new System.EventHandler(this.ToolbarControls_Load);
            ((System.ComponentModel.ISupportInitialize)(this.ButtonMinimize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ButtonMaximize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ButtonClose)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.PictureBox ButtonMinimize;
        private System.Windows.Forms.PictureBox ButtonMaximize;
        private System.Windows.Forms.PictureBox ButtonClose;
    }
}
