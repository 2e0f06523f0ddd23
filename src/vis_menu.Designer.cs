namespace CreazioneOfferta
{
    partial class vis_menu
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
            this.vb1 = new System.Windows.Forms.WebBrowser();
            this.SuspendLayout();
            // 
            // vb1
            // 
            this.vb1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.vb1.Location = new System.Drawing.Point(0, 0);
            this.vb1.MinimumSize = new System.Drawing.Size(20, 20);
            this.vb1.Name = "vb1";
            this.vb1.Size = new System.Drawing.Size(1012, 473);
            this.vb1.TabIndex = 1;
            this.vb1.DocumentCompleted += new System.Windows.Forms.WebBrowserDocumentCompletedEventHandler(this.vb1_DocumentCompleted);
            // 
            // vis_menu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1012, 473);
            this.Controls.Add(this.vb1);
            this.Name = "vis_menu";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "vis_menu";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.vis_menu_Load);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.WebBrowser vb1;
    }
}
