/*
 * Shows CommonFunctions.temp_songlist in a full-screen KList2 that is painted through a
 * screen-sized back buffer, while a 10 ms timer asks the list whether to repaint. Mouse events go
 * to the list and refresh the form. Show stores the chosen result's path from temp_location, at
 * the same index, in Selectedlocation and opens the tag editor, and Back opens a new song list.
 * Both menu actions tear this form down through leave() before the next screen is created.
 */
namespace MP3TAGEDITTOR
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// The search results: a KList2 of CommonFunctions.temp_songlist, drawn and scrolled as the
    /// song list is.
    /// </summary>
    public class SearchList : Form
    {
        /// <summary>
        /// Items are added in temp_songlist order, so getcurrent() also indexes temp_location.
        /// </summary>
        public KList2 klist;
        private MainMenu mainMenu1;
        private MenuItem menuItem1;
        private MenuItem menuItem2;
        private int screenX;
        private int screenY;
        private Timer timer1;
        private volatile int timerCount;
        private Bitmap backBufferBitmap;
        private Graphics backBuffer;

        public SearchList()
        {
            this.InitializeComponent();
            base.ControlBox = false;
            base.FormBorderStyle = FormBorderStyle.None;
            base.WindowState = FormWindowState.Maximized;
            this.Text = string.Empty;
            this.screenX = Screen.PrimaryScreen.Bounds.Width;
            this.screenY = Screen.PrimaryScreen.Bounds.Height;
            // The buffer covers the whole primary screen, matching the maximized form, and OnPaint
            // copies all of it on each paint.
            this.backBufferBitmap = new Bitmap(this.screenX, this.screenY);
            this.backBuffer = Graphics.FromImage(this.backBufferBitmap);
            this.klist = new KList2(0, 0, this.screenX, this.screenY - 30, "Search Results");
            for (int i = 0; i < CommonFunctions.temp_songlist.Count; i++)
            {
                this.klist.addItem(new KItem(CommonFunctions.temp_songlist[i], " ", "Sub Text"));
            }
            // Runs once, after every result has been added.
            this.klist.PreRender();
            // The timer starts last because its tick calls into klist.
            this.timer1.Enabled = true;
        }

        private void SearchList_MouseDown(object sender, MouseEventArgs e)
        {
            if (this.klist.MouseDown(e))
            {
                // Repaints only when klist.MouseDown returns true.
                base.Refresh();
            }
        }

        private void SearchList_MouseMove(object sender, MouseEventArgs e)
        {
            // As on the song list, drag-scrolling only runs with more than five results.
            if (CommonFunctions.temp_songlist.Count > 5)
            {
                this.klist.MouseMove(e);
                base.Refresh();
            }
        }

        private void SearchList_MouseUp(object sender, MouseEventArgs e)
        {
            this.klist.MouseUp(e);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            this.klist.Render(this.backBuffer);
            e.Graphics.DrawImage(this.backBufferBitmap, 0, 0);
        }

        /// <summary>
        /// Left empty so the background is not erased before OnPaint draws the full back buffer,
        /// which keeps the screen from flickering.
        /// </summary>
        protected override void OnPaintBackground(PaintEventArgs e)
        {
        }

        /// <summary>
        /// Releases the list and the back buffer and closes this form, in the order the song list
        /// leaves. The caller creates the next screen only after that.
        /// </summary>
        private void leave()
        {
            this.timer1.Dispose();
            this.klist.kitems.Clear();
            this.backBuffer.Dispose();
            this.backBufferBitmap.Dispose();
            this.klist.safeexit();
            base.Dispose();
            base.Close();
            GC.Collect();
        }

        private void menuItem1_Click(object sender, EventArgs e)
        {
            try
            {
                // The path is read before leave() clears the list's items; an index outside
                // temp_location throws and shows in the message box.
                CommonFunctions.Selectedlocation = CommonFunctions.temp_location[this.klist.getcurrent()];
                this.leave();
                TagEdittor tagEdittor = new TagEdittor();
                tagEdittor.Show();
                tagEdittor.TopMost = true;
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.ToString());
            }
        }

        private void menuItem2_Click(object sender, EventArgs e)
        {
            this.leave();
            SongList songList = new SongList();
            songList.Show();
            songList.TopMost = true;
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            bool repaint = this.klist.ScreenUpdateTick();
            this.timerCount++;
            // With the 10 ms interval, every tenth tick (about each 100 ms) also runs
            // VelocUpdateTick, and the count restarts at 0.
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

        private void InitializeComponent()
        {
            this.mainMenu1 = new MainMenu();
            this.menuItem1 = new MenuItem();
            this.menuItem2 = new MenuItem();
            this.timer1 = new Timer();
            base.SuspendLayout();
            this.mainMenu1.MenuItems.Add(this.menuItem1);
            this.mainMenu1.MenuItems.Add(this.menuItem2);
            this.menuItem1.Text = "Show";
            this.menuItem1.Click += new EventHandler(this.menuItem1_Click);
            this.menuItem2.Text = "Back";
            this.menuItem2.Click += new EventHandler(this.menuItem2_Click);
            this.timer1.Interval = 10;
            this.timer1.Tick += new EventHandler(this.timer1_Tick);
            this.AutoScaleDimensions = new SizeF(192f, 192f);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            base.ClientSize = new Size(480, 536);
            base.Menu = this.mainMenu1;
            base.Name = "SearchList";
            this.Text = "Search List";
            base.MouseUp += new MouseEventHandler(this.SearchList_MouseUp);
            base.MouseDown += new MouseEventHandler(this.SearchList_MouseDown);
            base.MouseMove += new MouseEventHandler(this.SearchList_MouseMove);
            base.ResumeLayout(false);
        }
    }
}
