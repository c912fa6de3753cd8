/*
 * A borderless, centred box that shows the program's name and the assembly version, and closes
 * when OK is clicked.
 */
namespace MP3TAGEDITTOR
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// The program's name and version.
    /// </summary>
    public class About : Form
    {
        private Label label1;
        private Button button1;

        public About()
        {
            this.InitializeComponent();
            base.ControlBox = false;
            base.FormBorderStyle = FormBorderStyle.None;
            this.Text = string.Empty;
            // The version is read from the running assembly at run time, so this text needs no
            // edit when the version changes.
            this.label1.Text = "MP3TAGEDITTOR\rVersion " + typeof(About).Assembly.GetName().Version;
        }

        private void button1_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.button1 = new Button();
            base.SuspendLayout();
            this.label1.Font = new Font("Courier New", 11f, FontStyle.Bold);
            this.label1.ForeColor = Color.FromArgb(9, 67, 85);
            this.label1.Location = new Point(16, 16);
            this.label1.Name = "label1";
            this.label1.Size = new Size(352, 128);
            this.button1.Location = new Point(112, 160);
            this.button1.Name = "button1";
            this.button1.Size = new Size(158, 54);
            this.button1.TabIndex = 0;
            this.button1.Text = "OK";
            this.button1.Click += new EventHandler(this.button1_Click);
            this.AutoScaleDimensions = new SizeF(192f, 192f);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.BackColor = Color.FromArgb(45, 127, 183);
            base.ClientSize = new Size(384, 232);
            base.Controls.Add(this.label1);
            base.Controls.Add(this.button1);
            base.Name = "About";
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "About";
            base.ResumeLayout(false);
        }
    }
}
