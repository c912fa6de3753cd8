/*
 * Copies the shared player settings into a check box and a 0 to 100 number box, writes both back
 * when Save is clicked, and closes without writing on Cancel.
 */
namespace MP3TAGEDITTOR
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Shows and stores CommonFunctions.PlayWidgetStatus and CommonFunctions.PlayVolume.
    /// </summary>
    public class Settings : Form
    {
        private CheckBox checkBox1;
        private Label label1;
        private NumericUpDown numericUpDown1;
        private Button button1;
        private Button button2;

        public Settings()
        {
            this.InitializeComponent();
            base.ControlBox = false;
            base.FormBorderStyle = FormBorderStyle.None;
            this.Text = string.Empty;
            // Only the exact value "on" checks the box; any other value shows unchecked and is
            // stored as "off" by Save.
            this.checkBox1.Checked = CommonFunctions.PlayWidgetStatus == "on";
            // Set after InitializeComponent has fixed the 0 to 100 range; a PlayVolume outside
            // that range makes NumericUpDown throw.
            this.numericUpDown1.Value = CommonFunctions.PlayVolume;
        }

        private void button1_Click(object sender, EventArgs e)
        {
            CommonFunctions.PlayWidgetStatus = this.checkBox1.Checked ? "on" : "off";
            CommonFunctions.PlayVolume = (int) this.numericUpDown1.Value;
            base.Close();
        }

        private void button2_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        private void InitializeComponent()
        {
            this.checkBox1 = new CheckBox();
            this.label1 = new Label();
            this.numericUpDown1 = new NumericUpDown();
            this.button1 = new Button();
            this.button2 = new Button();
            ((ISupportInitialize) this.numericUpDown1).BeginInit();
            base.SuspendLayout();
            this.checkBox1.Font = new Font("Courier New", 11f, FontStyle.Bold);
            this.checkBox1.ForeColor = Color.FromArgb(9, 67, 85);
            this.checkBox1.Location = new Point(16, 16);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new Size(352, 48);
            this.checkBox1.TabIndex = 0;
            this.checkBox1.Text = "Play Widget";
            this.label1.Font = new Font("Courier New", 11f, FontStyle.Bold);
            this.label1.ForeColor = Color.FromArgb(9, 67, 85);
            this.label1.Location = new Point(16, 80);
            this.label1.Name = "label1";
            this.label1.Size = new Size(176, 48);
            this.label1.Text = "Volume";
            this.numericUpDown1.Location = new Point(208, 80);
            this.numericUpDown1.Maximum = 100;
            this.numericUpDown1.Minimum = 0;
            this.numericUpDown1.Name = "numericUpDown1";
            this.numericUpDown1.Size = new Size(160, 41);
            this.numericUpDown1.TabIndex = 1;
            this.button1.Location = new Point(16, 160);
            this.button1.Name = "button1";
            this.button1.Size = new Size(158, 54);
            this.button1.TabIndex = 2;
            this.button1.Text = "Save";
            this.button1.Click += new EventHandler(this.button1_Click);
            this.button2.Location = new Point(210, 160);
            this.button2.Name = "button2";
            this.button2.Size = new Size(158, 54);
            this.button2.TabIndex = 3;
            this.button2.Text = "Cancel";
            this.button2.Click += new EventHandler(this.button2_Click);
            this.AutoScaleDimensions = new SizeF(192f, 192f);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.BackColor = Color.FromArgb(45, 127, 183);
            base.ClientSize = new Size(384, 232);
            base.Controls.Add(this.checkBox1);
            base.Controls.Add(this.label1);
            base.Controls.Add(this.numericUpDown1);
            base.Controls.Add(this.button1);
            base.Controls.Add(this.button2);
            base.Name = "Settings";
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Settings";
            ((ISupportInitialize) this.numericUpDown1).EndInit();
            base.ResumeLayout(false);
        }
    }
}
