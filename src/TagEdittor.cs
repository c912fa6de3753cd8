/*
 * Loads the tag of CommonFunctions.Selectedlocation and shows six of its text frames in text boxes
 * built from names. Save copies every box into its frame, rewrites the file through ID3v2.Save and
 * then refreshes that song's title in the shared songlist. Back disposes this form and opens a new
 * SongList.
 */
namespace MP3TAGEDITTOR
{
    using System;
    using System.Drawing;
    using System.IO;
    using System.Windows.Forms;

    /// <summary>
    /// Edits the ID3v2 tag of CommonFunctions.Selectedlocation: a text box a text frame.
    /// </summary>
    public class TagEdittor : Form
    {
        private MainMenu mainMenu1;
        private MenuItem menuItem1;
        private MenuItem menuItem2;
        private Label label1;
        private Label[] labels = new Label[6];
        /// <summary>
        /// Filled in InitializeComponent; index i of labels, textBoxes, names and frames belongs to
        /// one field.
        /// </summary>
        private TextBox[] textBoxes = new TextBox[6];
        private string[] names = { "Title", "Artist", "Album", "Year", "Track", "Genre" };
        /// <summary>
        /// The frame each text box shows, at the same index. A version 2.4 tag keeps the year in TDRC.
        /// </summary>
        private string[] frames = { "TIT2", "TPE1", "TALB", "TYER", "TRCK", "TCON" };
        /// <summary>
        /// Set in TagEdittor_Load; if reading failed there it stays null, and the Save handler's
        /// exception is caught and shown.
        /// </summary>
        private ID3v2 tag;

        public TagEdittor()
        {
            this.InitializeComponent();
            base.ControlBox = false;
            base.FormBorderStyle = FormBorderStyle.None;
            base.WindowState = FormWindowState.Maximized;
            this.Text = string.Empty;
        }

        private void TagEdittor_Load(object sender, EventArgs e)
        {
            try
            {
                this.label1.Text = CommonFunctions.Selectedlocation;
                this.tag = new ID3v2(CommonFunctions.Selectedlocation);
                if (this.tag.MinorVersion == 4)
                {
                    // Changed before the read loop, so reading and saving both use TDRC; a file
                    // without a tag reports version 3 and keeps TYER.
                    this.frames[3] = "TDRC";
                }
                for (int i = 0; i < this.frames.Length; i++)
                {
                    // A missing frame reads as an empty string, so its box starts empty.
                    this.textBoxes[i].Text = this.tag.GetText(this.frames[i]);
                }
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.ToString());
            }
        }

        private void menuItem1_Click(object sender, EventArgs e)
        {
            try
            {
                // An emptied box removes its frame. Every other frame is written back as read.
                for (int i = 0; i < this.frames.Length; i++)
                {
                    this.tag.SetText(this.frames[i], this.textBoxes[i].Text);
                }
                this.tag.Save();
                // Locate File gives a path from the root ("\Music\a.mp3"), the scan full paths.
                int index = CommonFunctions.location.IndexOf(Path.GetFullPath(CommonFunctions.Selectedlocation));
                if (index != -1)
                {
                    // gettitle rereads the saved file, so an emptied Title shows the file name
                    // instead, for example "a" for a.mp3.
                    CommonFunctions.songlist[index] = CommonFunctions.gettitle(CommonFunctions.Selectedlocation);
                }
                MessageBox.Show("Tag Saved");
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.ToString());
            }
        }

        private void menuItem2_Click(object sender, EventArgs e)
        {
            // This form is released before the next SongList is created, as the other screens do
            // when they leave.
            base.Dispose();
            base.Close();
            GC.Collect();
            SongList songList = new SongList();
            songList.Show();
            songList.TopMost = true;
        }

        private void InitializeComponent()
        {
            this.mainMenu1 = new MainMenu();
            this.menuItem1 = new MenuItem();
            this.menuItem2 = new MenuItem();
            this.label1 = new Label();
            base.SuspendLayout();
            this.mainMenu1.MenuItems.Add(this.menuItem1);
            this.mainMenu1.MenuItems.Add(this.menuItem2);
            this.menuItem1.Text = "Save";
            this.menuItem1.Click += new EventHandler(this.menuItem1_Click);
            this.menuItem2.Text = "Back";
            this.menuItem2.Click += new EventHandler(this.menuItem2_Click);
            this.label1.ForeColor = Color.FromArgb(101, 190, 248);
            this.label1.Location = new Point(16, 16);
            this.label1.Name = "label1";
            this.label1.Size = new Size(448, 64);
            base.Controls.Add(this.label1);
            for (int i = 0; i < this.names.Length; i++)
            {
                this.labels[i] = new Label();
                this.labels[i].Font = new Font("Courier New", 11f, FontStyle.Bold);
                this.labels[i].ForeColor = Color.FromArgb(9, 67, 85);
                this.labels[i].Location = new Point(16, 96 + (i * 64));
                this.labels[i].Name = "label" + (i + 2);
                this.labels[i].Size = new Size(144, 48);
                this.labels[i].Text = this.names[i];
                this.textBoxes[i] = new TextBox();
                this.textBoxes[i].BackColor = Color.FromArgb(45, 127, 183);
                this.textBoxes[i].ForeColor = Color.FromArgb(101, 190, 248);
                this.textBoxes[i].Location = new Point(160, 96 + (i * 64));
                this.textBoxes[i].Name = "textBox" + (i + 1);
                this.textBoxes[i].Size = new Size(304, 41);
                this.textBoxes[i].TabIndex = i;
                base.Controls.Add(this.labels[i]);
                base.Controls.Add(this.textBoxes[i]);
            }
            this.AutoScaleDimensions = new SizeF(192f, 192f);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.BackColor = Color.FromArgb(31, 103, 144);
            base.ClientSize = new Size(480, 536);
            base.Menu = this.mainMenu1;
            base.Name = "TagEdittor";
            this.Text = "Tag Edittor";
            base.Load += new EventHandler(this.TagEdittor_Load);
            base.ResumeLayout(false);
        }
    }
}
