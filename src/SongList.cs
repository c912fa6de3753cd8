/*
 * Shows every song in the shared CommonFunctions.songlist as a full-screen, touch-scrolled KList
 * that is drawn into an off-screen bitmap, with a 10 ms timer driving its scrolling. Three
 * draggable overlay panels sit on top of the list: a search box, a folder browser for picking an
 * .mp3 starting from the root, and a play/stop widget backed by a Windows Media Player COM object.
 * Picking a song, searching or closing hands the result to the next form through shared
 * CommonFunctions fields. The form then releases the player, the list items, the back buffer, the
 * list and itself, in that order, before it opens the next form or exits.
 */
namespace MP3TAGEDITTOR
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.IO;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;
    using WMPLib;

    public class SongList : Form
    {
        private IContainer components;
        private List<string> kpath = new List<string>();
        public KList klist;
        private MainMenu mainMenu1;
        /// <summary>
        /// Primary-screen size, captured once in the constructor to size both the back buffer and
        /// the list.
        /// </summary>
        private int screenX;
        private int screenY;
        private Timer timer1;
        /// <summary>
        /// Counts timer ticks between velocity updates and is reset to 0 every tenth tick, so it
        /// stays in the range 0 to 9.
        /// </summary>
        private volatile int timerCount;
        private MenuItem menuItem1;
        private MenuItem menuItem2;
        private MenuItem menuItem3;
        private Panel panel2;
        private TextBox textBox8;
        private Button button4;
        private Button button3;
        private MenuItem menuItem4;
        private Label label9;
        private Panel panel3;
        private Button button7;
        private MenuItem menuItem5;
        private MenuItem menuItem6;
        private MenuItem menuItem7;
        private MenuItem menuItem8;
        private MenuItem menuItem9;
        private PictureBox pictureBox1;
        private Panel panel1;
        private Button button6;
        private Button button5;
        private Button button2;
        private Button button1;
        private ListBox listBox1;
        private PictureBox pictureBox2;
        /// <summary>
        /// One COM player per form, created with the form and released only by Disposewmp.
        /// </summary>
        private WindowsMediaPlayer player = new WindowsMediaPlayerClass();
        /// <summary>
        /// Folder currently shown in the browser panel, where "\" is the root; it is reset to the
        /// root whenever the browser is cancelled or a file is chosen.
        /// </summary>
        private string temploc = @"\";

        public SongList()
        {
            this.InitializeComponent();
            base.ControlBox = false;
            base.FormBorderStyle = FormBorderStyle.None;
            base.WindowState = FormWindowState.Maximized;
            this.Text = string.Empty;
            this.screenX = Screen.PrimaryScreen.Bounds.Width;
            this.screenY = Screen.PrimaryScreen.Bounds.Height;
            // The bitmap covers the whole screen so OnPaint can copy the list in a single draw.
            this.backBufferBitmap = new Bitmap(this.screenX, this.screenY);
            this.backBuffer = Graphics.FromImage(this.backBufferBitmap);
            // The list leaves the bottom 30 pixels of the screen uncovered.
            this.klist = new KList(0, 0, this.screenX, this.screenY - 30, "All Tracks");
            for (int i = 0; i < CommonFunctions.songlist.Count; i++)
            {
                // Items are added in songlist order, so a KList index also indexes the parallel
                // CommonFunctions.location list.
                this.klist.addItem(new KItem(CommonFunctions.songlist[i], " ", "Sub Text"));
            }
            this.klist.PreRender();
            // The timer is enabled only here, after klist exists and is pre-rendered, because
            // every tick calls into klist.
            this.timer1.Enabled = true;
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // Steps up one folder. For "\Music\Rock" the last separator is at 6, giving "\Music".
            // For "\Music" it is at 0, so the else branch lists the root, and the root "\" also
            // lands there.
            int length = this.temploc.LastIndexOf(@"\");
            if (length != 0)
            {
                this.temploc = this.temploc.Substring(0, length);
                this.loadselectlist(this.temploc);
            }
            else
            {
                this.loadselectlist(@"\");
                this.temploc = @"\";
            }
        }

        private void button2_Click(object sender, EventArgs e)
        {
            if (this.listBox1.SelectedIndex != -1)
            {
                string name = this.listBox1.SelectedItem.ToString();
                string path;
                // At the root the name is appended directly, so "\" plus "Music" becomes "\Music"
                // and not "\\Music".
                if (this.temploc != @"\")
                {
                    path = this.temploc + @"\" + name;
                }
                else
                {
                    path = this.temploc + name;
                }
                // The browse path only moves into a folder, never onto a file.
                if (Directory.Exists(path))
                {
                    this.temploc = path;
                    this.loadselectlist(this.temploc);
                }
                else
                {
                    MessageBox.Show("Not a valid Directory");
                }
            }
            else
            {
                MessageBox.Show("Please Choose a Folder");
            }
        }

        private void button3_Click(object sender, EventArgs e)
        {
            try
            {
                // search appends to these shared lists, so they are emptied first to keep results
                // from earlier searches out.
                CommonFunctions.temp_location.Clear();
                CommonFunctions.temp_songlist.Clear();
                if (this.textBox8.Text.Length > 0)
                {
                    this.search(this.textBox8.Text);
                    if (CommonFunctions.temp_songlist.Count > 0)
                    {
                        // The same teardown runs before every hand-off. The player stops and is
                        // released, the list and the buffers are freed, and the form closes before
                        // the next form opens. The results stay in the CommonFunctions lists after
                        // this form is gone.
                        this.Disposewmp();
                        this.klist.kitems.Clear();
                        this.backBuffer.Dispose();
                        this.backBufferBitmap.Dispose();
                        this.klist.safeexit();
                        base.Dispose();
                        base.Close();
                        GC.Collect();
                        SearchList searchList = new SearchList();
                        searchList.Show();
                        searchList.TopMost = true;
                    }
                    else
                    {
                        MessageBox.Show("0 Search results...");
                    }
                }
                else
                {
                    MessageBox.Show("Please Enter a Search Criteria!");
                }
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.ToString());
            }
        }

        private void button4_Click(object sender, EventArgs e)
        {
            this.panel2.Visible = false;
        }

        private void button5_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.listBox1.SelectedIndex == -1)
                {
                    MessageBox.Show("Please Select a Folder");
                }
                else if (this.listBox1.SelectedItem.ToString().ToLower().IndexOf(".mp3") != -1)
                {
                    if (this.temploc == @"\")
                    {
                        CommonFunctions.Selectedlocation = @"\" + this.listBox1.SelectedItem.ToString();
                    }
                    else
                    {
                        CommonFunctions.Selectedlocation = this.temploc + @"\" + this.listBox1.SelectedItem.ToString();
                    }
                    // The browse path is reset here so the next browse starts again at the root.
                    this.temploc = @"\";
                    try
                    {
                        // Playback stops before the player is released. If stopping fails, a
                        // message is shown and the teardown still continues.
                        this.player.controls.stop();
                        this.pictureBox1.Image = UIResource.play;
                        this.action = 0;
                    }
                    catch (Exception exception)
                    {
                        MessageBox.Show("File is in use" + exception.ToString());
                    }
                    this.panel1.Visible = false;
                    this.Disposewmp();
                    this.klist.kitems.Clear();
                    this.backBuffer.Dispose();
                    this.backBufferBitmap.Dispose();
                    this.klist.safeexit();
                    base.Dispose();
                    base.Close();
                    GC.Collect();
                    TagEdittor tagEdittor = new TagEdittor();
                    tagEdittor.Show();
                    tagEdittor.TopMost = true;
                }
                else
                {
                    MessageBox.Show("Please Select an Mp3 File");
                }
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.ToString());
            }
        }

        private void button6_Click(object sender, EventArgs e)
        {
            this.panel1.Visible = false;
            this.temploc = @"\";
        }

        private void button7_Click(object sender, EventArgs e)
        {
            this.panel3.Visible = false;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            // The timer is not in components, so it would keep ticking into the released list.
            if (disposing)
            {
                this.timer1.Dispose();
            }
            base.Dispose(disposing);
        }

        private void SongList_Load(object sender, EventArgs e)
        {
            this.pictureBox1.Image = UIResource.play;
            // The play widget is shown only when the shared setting is exactly "on".
            if (CommonFunctions.PlayWidgetStatus == "on")
            {
                this.panel3.Visible = true;
            }
        }

        private void SongList_MouseDown(object sender, MouseEventArgs e)
        {
            // KList reports whether the press changed what it shows, and the form repaints only
            // then.
            if (this.klist.MouseDown(e))
            {
                base.Refresh();
            }
            // The widget's visibility is synced again with the shared setting on every press, so a
            // change to that setting takes effect on the next press.
            if (CommonFunctions.PlayWidgetStatus == "on")
            {
                this.panel3.Visible = true;
            }
            else
            {
                this.panel3.Visible = false;
            }
        }

        private void SongList_MouseMove(object sender, MouseEventArgs e)
        {
            // Drag scrolling is forwarded only when the shared list holds more than 5 songs. With
            // 5 or fewer, mouse moves are ignored.
            if (CommonFunctions.songlist.Count > 5)
            {
                this.klist.MouseMove(e);
                base.Refresh();
            }
        }

        private void SongList_MouseUp(object sender, MouseEventArgs e)
        {
            this.klist.MouseUp(e);
        }

        public void Disposewmp()
        {
            // Each step has its own try, so a player that fails to stop is still released. The
            // field is then set to null, so this runs only on paths that close the form.
            try
            {
                this.player.controls.stop();
            }
            catch (Exception)
            {
            }
            try
            {
                Marshal.FinalReleaseComObject(this.player);
            }
            catch (Exception)
            {
            }
            this.player = null;
            GC.Collect();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            // The list is rendered off screen and copied in one draw. Together with the empty
            // OnPaintBackground, the screen is never cleared between frames, which keeps scrolling
            // from flickering.
            this.klist.Render(this.backBuffer);
            e.Graphics.DrawImage(this.backBufferBitmap, 0, 0);
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
        }

        /// <summary>
        /// Folders are listed first, then .mp3 files, each by its last path segment only, split at
        /// the platform's separator (Mono joins "\Music" and "a.mp3" as "\Music/a.mp3"). Example:
        /// "\Music\a.mp3" has its last separator at 6, so Substring(7, 12 - 6 - 1) gives "a.mp3".
        /// </summary>
        public void loadselectlist(string Parent)
        {
            this.listBox1.Items.Clear();
            // GetDirectories and GetFiles return full paths, which the loops below reduce to bare
            // names. Only .mp3 files are listed, so other files never reach the browser.
            string[] directories = Directory.GetDirectories(Parent);
            string[] files = Directory.GetFiles(Parent, "*.mp3");
            foreach (string directory in directories)
            {
                int separator = directory.LastIndexOf(Path.DirectorySeparatorChar);
                // If no separator is found, LastIndexOf returns -1 and the whole string is kept,
                // because Substring(0, Length) is the full path.
                string name = directory.Substring(separator + 1, (directory.Length - separator) - 1);
                this.listBox1.Items.Add(name);
            }
            foreach (string file in files)
            {
                int separator = file.LastIndexOf(Path.DirectorySeparatorChar);
                string name = file.Substring(separator + 1, (file.Length - separator) - 1);
                this.listBox1.Items.Add(name);
            }
        }

        private void menuItem1_Click(object sender, EventArgs e)
        {
            try
            {
                try
                {
                    this.player.controls.stop();
                    this.pictureBox1.Image = UIResource.play;
                    this.action = 0;
                }
                catch (Exception exception)
                {
                    MessageBox.Show("File is in use" + exception.ToString());
                }
                // DoEvents lets the stopped player and the icon change take effect before teardown
                // begins.
                System.Windows.Forms.Application.DoEvents();
                // The current KList index picks the path from the location list, which stays in
                // step with songlist by fill order.
                CommonFunctions.Selectedlocation = CommonFunctions.location[this.klist.getcurrent()];
                this.Disposewmp();
                this.klist.kitems.Clear();
                this.backBuffer.Dispose();
                this.backBufferBitmap.Dispose();
                this.klist.safeexit();
                base.Dispose();
                base.Close();
                GC.Collect();
                TagEdittor tagEdittor = new TagEdittor();
                tagEdittor.Show();
                tagEdittor.TopMost = true;
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.ToString());
            }
        }

        private void menuItem3_Click(object sender, EventArgs e)
        {
            this.panel2.Visible = true;
        }

        private void menuItem4_Click(object sender, EventArgs e)
        {
            try
            {
                this.player.controls.stop();
                this.pictureBox1.Image = UIResource.play;
                this.action = 0;
            }
            catch (Exception exception)
            {
                MessageBox.Show("File is in use" + exception.ToString());
            }
            this.Disposewmp();
            this.klist.kitems.Clear();
            this.backBuffer.Dispose();
            this.backBufferBitmap.Dispose();
            this.klist.safeexit();
            base.Dispose();
            base.Close();
            GC.Collect();
            // Application.Exit runs only after the player and the drawing resources of this form
            // have been released.
            System.Windows.Forms.Application.Exit();
        }

        private void menuItem5_Click(object sender, EventArgs e)
        {
            MessageBox.Show("Er. Sample Author\rEmail:author@mail.example\rPhone: +00-0000000000");
        }

        private void menuItem6_Click(object sender, EventArgs e)
        {
            About about = new About();
            about.Show();
            about.TopMost = true;
        }

        private void menuItem8_Click(object sender, EventArgs e)
        {
            this.panel1.Visible = true;
            // Update paints the panel at once, before the directory scan below, which can take a
            // moment on a large root.
            this.panel1.Update();
            this.loadselectlist(@"\");
        }

        private void menuItem9_Click(object sender, EventArgs e)
        {
            try
            {
                Settings settings = new Settings();
                settings.Show();
                settings.TopMost = true;
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.ToString());
            }
        }

        private void panel1_MouseDown(object sender, MouseEventArgs e)
        {
            // Screen coordinates of the mouse and the panel's location at the press are kept as
            // the drag anchor.
            this.p1mox = Control.MousePosition.X;
            this.p1lox = this.panel1.Location.X;
            this.p1moy = Control.MousePosition.Y;
            this.p1loy = this.panel1.Location.Y;
        }

        private void panel1_MouseMove(object sender, MouseEventArgs e)
        {
            // The panel keeps its offset from the cursor. Pressed at mouse X 100 with the panel at
            // X 10, moving the mouse to 130 puts the panel at 10 + 130 - 100 = 40.
            // Control.MousePosition is in screen coordinates, so the panel moving under the cursor
            // does not skew the result.
            this.panel1.Location = new Point((this.p1lox + Control.MousePosition.X) - this.p1mox, (this.p1loy + Control.MousePosition.Y) - this.p1moy);
        }

        private void panel2_MouseDown(object sender, MouseEventArgs e)
        {
            this.p2mox = Control.MousePosition.X;
            this.p2lox = this.panel2.Location.X;
            this.p2moy = Control.MousePosition.Y;
            this.p2loy = this.panel2.Location.Y;
        }

        private void panel2_MouseMove(object sender, MouseEventArgs e)
        {
            this.panel2.Location = new Point((this.p2lox + Control.MousePosition.X) - this.p2mox, (this.p2loy + Control.MousePosition.Y) - this.p2moy);
        }

        private void panel3_MouseDown(object sender, MouseEventArgs e)
        {
            this.mox = Control.MousePosition.X;
            this.lox = this.panel3.Location.X;
            this.moy = Control.MousePosition.Y;
            this.loy = this.panel3.Location.Y;
        }

        private void panel3_MouseMove(object sender, MouseEventArgs e)
        {
            this.panel3.Location = new Point((this.lox + Control.MousePosition.X) - this.mox, (this.loy + Control.MousePosition.Y) - this.moy);
        }

        private void pictureBox1_Click(object sender, EventArgs e)
        {
            // action is 0 while stopped and 1 while playing, and the icon always shows the action
            // the next click will take.
            if (this.action == 0)
            {
                try
                {
                    // The player loads the path of the song currently selected in the list, with
                    // volume taken from the shared PlayVolume setting.
                    this.player.URL = CommonFunctions.location[this.klist.getcurrent()];
                    this.player.settings.volume = CommonFunctions.PlayVolume;
                    this.player.controls.play();
                    this.pictureBox1.Image = UIResource.stop;
                    this.action = 1;
                    System.Windows.Forms.Application.DoEvents();
                }
                catch (Exception exception)
                {
                    MessageBox.Show("Error Playing. Details: " + exception.ToString());
                }
            }
            else
            {
                try
                {
                    this.player.controls.stop();
                    this.pictureBox1.Image = UIResource.play;
                    this.action = 0;
                    System.Windows.Forms.Application.DoEvents();
                }
                catch (Exception exception)
                {
                    MessageBox.Show("Error Stopping. Details: " + exception.ToString());
                }
            }
        }

        /// <summary>
        /// Matching is a case-insensitive substring test, so "beat" matches "The Beatles". An empty
        /// input would match every song, which button3 prevents by checking the length first. Each
        /// match adds its title and its location together, keeping the two result lists parallel.
        /// </summary>
        public void search(string input)
        {
            for (int i = 0; i < CommonFunctions.songlist.Count; i++)
            {
                if (CommonFunctions.songlist[i].ToLower().IndexOf(input.ToLower()) > -1)
                {
                    CommonFunctions.temp_songlist.Add(CommonFunctions.songlist[i]);
                    CommonFunctions.temp_location.Add(CommonFunctions.location[i]);
                }
            }
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // ScreenUpdateTick runs on every tick and reports whether a repaint is needed.
            // VelocUpdateTick runs on every tenth tick, which is about every 100 ms at the 10 ms
            // interval.
            bool repaint = this.klist.ScreenUpdateTick();
            this.timerCount++;
            if ((this.timerCount % 10) == 0)
            {
                this.timerCount = 0;
                this.klist.VelocUpdateTick();
            }
            if (repaint)
            {
                base.Refresh();
            }
        }

        /// <summary>
        /// Builds the menu and the three overlay panels: panel2 for search, panel3 for the play
        /// widget and panel1 for the folder browser. All three start hidden. The timer's interval
        /// is set here but it is enabled only in the constructor.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(SongList));
            this.mainMenu1 = new MainMenu();
            this.menuItem1 = new MenuItem();
            this.menuItem2 = new MenuItem();
            this.menuItem6 = new MenuItem();
            this.menuItem5 = new MenuItem();
            this.menuItem7 = new MenuItem();
            this.menuItem9 = new MenuItem();
            this.menuItem8 = new MenuItem();
            this.menuItem3 = new MenuItem();
            this.menuItem4 = new MenuItem();
            this.timer1 = new Timer();
            this.panel2 = new Panel();
            this.pictureBox2 = new PictureBox();
            this.label9 = new Label();
            this.textBox8 = new TextBox();
            this.button4 = new Button();
            this.button3 = new Button();
            this.panel3 = new Panel();
            this.pictureBox1 = new PictureBox();
            this.button7 = new Button();
            this.panel1 = new Panel();
            this.button6 = new Button();
            this.button5 = new Button();
            this.button2 = new Button();
            this.button1 = new Button();
            this.listBox1 = new ListBox();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel1.SuspendLayout();
            base.SuspendLayout();
            this.mainMenu1.MenuItems.Add(this.menuItem1);
            this.mainMenu1.MenuItems.Add(this.menuItem2);
            this.menuItem1.Text = "Show";
            this.menuItem1.Click += new EventHandler(this.menuItem1_Click);
            this.menuItem2.MenuItems.Add(this.menuItem6);
            this.menuItem2.MenuItems.Add(this.menuItem5);
            this.menuItem2.MenuItems.Add(this.menuItem7);
            this.menuItem2.MenuItems.Add(this.menuItem9);
            this.menuItem2.MenuItems.Add(this.menuItem8);
            this.menuItem2.MenuItems.Add(this.menuItem3);
            this.menuItem2.MenuItems.Add(this.menuItem4);
            this.menuItem2.Text = "OPTIONS";
            this.menuItem6.Text = "About App";
            this.menuItem6.Click += new EventHandler(this.menuItem6_Click);
            this.menuItem5.Text = "About Me";
            this.menuItem5.Click += new EventHandler(this.menuItem5_Click);
            this.menuItem7.Text = "-";
            this.menuItem9.Text = "Settings";
            this.menuItem9.Click += new EventHandler(this.menuItem9_Click);
            this.menuItem8.Text = "Locate File";
            this.menuItem8.Click += new EventHandler(this.menuItem8_Click);
            this.menuItem3.Text = "Search List";
            this.menuItem3.Click += new EventHandler(this.menuItem3_Click);
            this.menuItem4.Text = "Close";
            this.menuItem4.Click += new EventHandler(this.menuItem4_Click);
            this.timer1.Interval = 10;
            this.timer1.Tick += new EventHandler(this.timer1_Tick);
            this.panel2.BackColor = Color.FromArgb(45, 127, 183);
            this.panel2.Controls.Add(this.pictureBox2);
            this.panel2.Controls.Add(this.label9);
            this.panel2.Controls.Add(this.textBox8);
            this.panel2.Controls.Add(this.button4);
            this.panel2.Controls.Add(this.button3);
            this.panel2.Location = new Point(42, 64);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(384, 178);
            this.panel2.Visible = false;
            this.panel2.MouseMove += new MouseEventHandler(this.panel2_MouseMove);
            this.panel2.MouseDown += new MouseEventHandler(this.panel2_MouseDown);
            this.pictureBox2.Image = (Image) resources.GetObject("pictureBox2.Image");
            this.pictureBox2.Location = new Point(4, 6);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new Size(48, 48);
            this.pictureBox2.SizeMode = PictureBoxSizeMode.StretchImage;
            this.label9.Font = new Font("Courier New", 11f, FontStyle.Bold);
            this.label9.ForeColor = Color.FromArgb(9,67,85);
            this.label9.Location = new Point(94, 8);
            this.label9.Name = "label9";
            this.label9.Size = new Size(244, 40);
            this.label9.Text = "Search File";
            this.textBox8.BackColor = Color.FromArgb(45, 127, 183);
            this.textBox8.ForeColor = Color.FromArgb(101, 190, 248);
            this.textBox8.Location = new Point(62, 60);
            this.textBox8.Name = "textBox8";
            this.textBox8.Size = new Size(262, 41);
            this.textBox8.TabIndex = 2;
            this.button4.Location = new Point(210, 114);
            this.button4.Name = "button4";
            this.button4.Size = new Size(158, 54);
            this.button4.TabIndex = 1;
            this.button4.Text = "Cancel";
            this.button4.Click += new EventHandler(this.button4_Click);
            this.button3.Location = new Point(16, 114);
            this.button3.Name = "button3";
            this.button3.Size = new Size(158, 54);
            this.button3.TabIndex = 0;
            this.button3.Text = "Search";
            this.button3.Click += new EventHandler(this.button3_Click);
            this.panel3.BackColor = Color.FromArgb(45, 127, 183);
            this.panel3.Controls.Add(this.pictureBox1);
            this.panel3.Controls.Add(this.button7);
            this.panel3.Location = new Point(6, 408);
            this.panel3.Name = "panel3";
            this.panel3.Size = new Size(120, 80);
            this.panel3.Visible = false;
            this.panel3.MouseMove += new MouseEventHandler(this.panel3_MouseMove);
            this.panel3.MouseDown += new MouseEventHandler(this.panel3_MouseDown);
            this.pictureBox1.Location = new Point(4, 4);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new Size(72, 72);
            this.pictureBox1.SizeMode = PictureBoxSizeMode.StretchImage;
            this.pictureBox1.Click += new EventHandler(this.pictureBox1_Click);
            this.button7.Location = new Point(80, 4);
            this.button7.Name = "button7";
            this.button7.Size = new Size(34, 28);
            this.button7.TabIndex = 2;
            this.button7.Text = "x";
            this.button7.Click += new EventHandler(this.button7_Click);
            this.panel1.BackColor = Color.FromArgb(45, 127, 183);
            this.panel1.Controls.Add(this.button6);
            this.panel1.Controls.Add(this.button5);
            this.panel1.Controls.Add(this.button2);
            this.panel1.Controls.Add(this.button1);
            this.panel1.Controls.Add(this.listBox1);
            this.panel1.Location = new Point(10, 30);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(322, 366);
            this.panel1.Visible = false;
            this.panel1.MouseMove += new MouseEventHandler(this.panel1_MouseMove);
            this.panel1.MouseDown += new MouseEventHandler(this.panel1_MouseDown);
            this.button6.Location = new Point(164, 318);
            this.button6.Name = "button6";
            this.button6.Size = new Size(136, 40);
            this.button6.TabIndex = 4;
            this.button6.Text = "Cancel";
            this.button6.Click += new EventHandler(this.button6_Click);
            this.button5.Location = new Point(16, 318);
            this.button5.Name = "button5";
            this.button5.Size = new Size(136, 40);
            this.button5.TabIndex = 3;
            this.button5.Text = "Select";
            this.button5.Click += new EventHandler(this.button5_Click);
            this.button2.Location = new Point(164, 268);
            this.button2.Name = "button2";
            this.button2.Size = new Size(84, 40);
            this.button2.TabIndex = 2;
            this.button2.Text = ">>";
            this.button2.Click += new EventHandler(this.button2_Click);
            this.button1.Location = new Point(68, 268);
            this.button1.Name = "button1";
            this.button1.Size = new Size(84, 40);
            this.button1.TabIndex = 1;
            this.button1.Text = "<<";
            this.button1.Click += new EventHandler(this.button1_Click);
            this.listBox1.ForeColor = Color.BlueViolet;
            this.listBox1.Location = new Point(6, 6);
            this.listBox1.Name = "listBox1";
            this.listBox1.Size = new Size(308, 234);
            this.listBox1.TabIndex = 0;
            this.AutoScaleDimensions = new SizeF(192f, 192f);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            base.AutoScroll = true;
            base.ClientSize = new Size(480, 536);
            base.Controls.Add(this.panel2);
            base.Controls.Add(this.panel1);
            base.Controls.Add(this.panel3);
            base.Location = new Point(0, 52);
            base.Menu = this.mainMenu1;
            base.Name = "SongList";
            this.Text = "Song List";
            base.Load += new EventHandler(this.SongList_Load);
            base.MouseUp += new MouseEventHandler(this.SongList_MouseUp);
            base.MouseDown += new MouseEventHandler(this.SongList_MouseDown);
            base.MouseMove += new MouseEventHandler(this.SongList_MouseMove);
            this.panel2.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            base.ResumeLayout(false);
        }

        private Bitmap backBufferBitmap;
        private Graphics backBuffer;
        /// <summary>
        /// Play state used by pictureBox1_Click: 0 means stopped and 1 means playing.
        /// </summary>
        private int action;
        /// <summary>
        /// Drag anchor for panel3: the mouse position and the panel location captured when it is
        /// pressed.
        /// </summary>
        private int mox;
        private int lox;
        private int moy;
        private int loy;
        /// <summary>
        /// Drag anchor for panel2, captured the same way.
        /// </summary>
        private int p2mox;
        private int p2lox;
        private int p2moy;
        private int p2loy;
        /// <summary>
        /// Drag anchor for panel1, captured the same way.
        /// </summary>
        private int p1mox;
        private int p1lox;
        private int p1moy;
        private int p1loy;
    }
}
