/*
 * A borderless white window, 480 by 160, centred on screen and kept off the taskbar, showing only
 * the application title in bold 14-point text.
 */
using System.Windows.Forms;

namespace MailMigrationWizard
{
    /// <summary>
    /// Shows the product's title while the program starts.
    /// </summary>
    public class Splash_Screen : Form
    {
        public Splash_Screen()
        {
            InitializeComponent();
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.lbl_Title = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lbl_Title
            // 
            this.lbl_Title.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_Title.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Bold);
            this.lbl_Title.Name = "lbl_Title";
            this.lbl_Title.Text = MessageClass.strAppTitle;
            this.lbl_Title.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Splash_Screen
            // 
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(480, 160);
            this.Controls.Add(this.lbl_Title);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "Splash_Screen";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Label lbl_Title;
    }
}
