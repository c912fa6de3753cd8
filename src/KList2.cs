using System.Windows.Forms;

using System.Drawing;

namespace MP3TAGEDITTOR
{
    /// <summary>
    /// Kinetic list: items are pre-rendered into one tall bitmap, and a window of `height` pixels
    /// starting at slidingY is drawn. Drags set veloc, which keeps scrolling and decays on the tick
    /// methods.
    /// </summary>
    public class KList2
    {
        public int itemHeight = 40;
        public int titleHeight = 30;
        private Bitmap theBitmap;
        private Bitmap selectionBitmap;
        private string title;
        private int width;
        private int height;
        private int x;
        private int y;
        private int oldX, oldY;
        public int slidingY;

        private int oldSelection;
        public int selection;
        public int select;


        public int veloc;
        public bool drag;
        public System.Collections.ArrayList kitems;


        private Bitmap selectImg;

        public KList2(int x, int y, int width, int height, string title)
        {
            kitems = new System.Collections.ArrayList();
            this.width = width;
            this.height = height;
            this.x = x;
            this.y = y;
            this.title = title;
            // If the resource fails to load, selectImg stays null and both selection drawers fall
            // back to solid fills.
            try
            {
                selectImg = new Bitmap(UIResource.select);
            }
            catch
            {
            }

            // The selection image is exactly one item tall.
            selectionBitmap = new Bitmap(width, itemHeight);
        }

        // Add item to the list
        public void addItem(KItem item)
        {
            kitems.Add(item);
        }



        /// <summary>
        /// Snapshot of kitems as they are now, so call this again after adding items. An empty list
        /// gives a zero-height Bitmap, which throws.
        /// </summary>
        public void PreRender()
        {
            theBitmap = new Bitmap(width, kitems.Count * itemHeight);
            Graphics g = Graphics.FromImage(theBitmap);

            SolidBrush brush;
            Pen pen;
            Font font;

            // Fill the background of the bitmap.
            // NOTE: The Bitmap size is itemHeight * itemCount.
            SolidBrush brush1 = new SolidBrush(Color.FromArgb(31, 103, 144));
            g.FillRectangle(brush1, 0, 0, width, kitems.Count * itemHeight);
            brush1.Dispose();

            pen = new Pen(Color.Black);
            brush = new SolidBrush(Color.White);
            font = new Font("Arial", 10, FontStyle.Bold);

            int k = 0;
            foreach (KItem item in kitems)
            {
                g.DrawRectangle(pen, -1, k, width + 1, itemHeight);
                g.DrawString(item.text, font, brush, new RectangleF(5, k + 4, width, itemHeight));
                k += itemHeight;
            }

            pen.Dispose();
            brush.Dispose();
            font.Dispose();
            g.Dispose();
        }

        /// <summary>
        /// Uses the y from the latest MouseDown or MouseMove and does not clamp the result.
        /// </summary>
        public void MouseDoubleClick()
        {
            // Set the selection from the last mouse position
            selection = (oldY + slidingY - y) / itemHeight;
        }

        public void MouseUp(MouseEventArgs e)
        {
            drag = false;
        }

        // This method should be hook up to the Form's MouseDown event
        public bool MouseDown(MouseEventArgs e)
        {
            oldX = e.X;
            oldY = e.Y;

            // Determine if something is being grabbed or just a deceleration
            if (!drag && veloc == 0)
            {
                // Find which item is being selected
                oldSelection = selection;
                // Only a fresh press selects; a press during a drag or while coasting just stops
                // the motion. Example: y=0, slidingY=80, press at 25 gives (25+80)/40 = 2.
                selection = (e.Y + slidingY - y) / itemHeight;
                
                 // Clamps against clamplist, not kitems, so both must hold the same count. An
                 // empty song list gives -1.
                 if (selection > clamplist.Count -1 || selection <0)
                {
                    selection = clamplist.Count - 1; 
                }                
            }
            
            veloc = 0;

            return true;
        }

        // The list that a tap is clamped against: the search results, one entry an item.
        protected virtual System.Collections.Generic.List<string> clamplist
        {
            get { return CommonFunctions.temp_songlist; }
        }

        public int getcurrent()
        {
            return selection;
        }

        public void safeexit()
        {
            // theBitmap exists only after PreRender has run.
            theBitmap.Dispose();
            if (selectImg != null)
                selectImg.Dispose();
            selectionBitmap.Dispose();
        }

        // This method should be hook up to the Form's MouseMove event
        public void MouseMove(MouseEventArgs e)
        {
            // Determine if the user dragged the mouse
            if (e.Button == MouseButtons.Left)
            {

                // Calculate veloc from drag, ito make it look "real"
                veloc = (oldY - e.Y) / 2;
                // veloc is halved and then doubled, so odd moves lose a pixel: dragging up 7 px
                // gives veloc 3 and scrolls 6. This step uses the uncapped value; the cap below
                // only limits the coasting ticks.
                slidingY += veloc * 2;

                // Don't scroll if we scroll out of range.
                if (slidingY < 0)
                    slidingY = 0;
                // When the content is shorter than the view, this bound is negative and leaves
                // slidingY below zero until ScreenUpdateTick runs.
                if (slidingY > kitems.Count * itemHeight - height)
                    slidingY = kitems.Count * itemHeight - height;

                // Keep track of the old x,y so we can calculate drag.
                oldX = e.X;
                oldY = e.Y;

                // Cap veloc
                veloc = CapVeloc(veloc);
                // Set drag flag
                drag = true;
            }
        }

        // This method makes sure veloc is not to big
        public int CapVeloc(int v)
        {
            // At most 15 pixels per tick in either direction.
            if (v < -15)
                return -15;
            if (v > 15)
                return 15;
            return v;
        }

        // This method should be called whenever the screen update
        // (Somewhere in your game loop)        
        public bool ScreenUpdateTick()
        {
            // Move the drawing pointer about the veloc
            slidingY += veloc;

            // Again, make sure we don't scroll out of bounds
            if (slidingY < 0) slidingY = 0;
            if (slidingY > kitems.Count * itemHeight - height)
                slidingY = kitems.Count * itemHeight - height;
            // Needed after the upper clamp for content shorter than the view, which would
            // otherwise go negative.
            if (slidingY < 0) slidingY = 0;

            // Returns true while coasting, so the caller keeps redrawing.
            if (veloc != 0)
                return true;

            return false;
        }

        // This method should be called whenever the veloc update
        // (Somewhere in your game loop)
        public bool VelocUpdateTick()
        {
            // Moves veloc one step toward zero, so a veloc of 15 stops after 15 ticks. Always
            // returns false.
            if (veloc < 0)
                veloc++;
            if (veloc > 0)
                veloc--;

            // Redraw needed?
            return false;
        }


        /// <summary>
        /// selection must be a valid index into kitems.
        /// </summary>
        public void RenderSelection()
        {

            Graphics g = Graphics.FromImage(selectionBitmap);
            KItem item = (KItem)kitems[selection];

            if (selectImg != null)
            {

                g.DrawImage(selectImg, 0, 0);
            }
            else
            {
                SolidBrush brush1 = new SolidBrush(Color.FromArgb(21, 87, 118));
                g.FillRectangle(brush1, new Rectangle(0, 0, width, itemHeight));
                brush1.Dispose();
            }
            Font font = new Font("Ariel", 10f, FontStyle.Bold);
            SolidBrush brush = new SolidBrush(Color.FromArgb(101, 190, 248));
            g.DrawString(item.text, font, brush, new RectangleF(5, 4, width, itemHeight));

            font.Dispose();
            brush.Dispose();
            g.Dispose();
        }

        // This method should be called whenever the image need to be rendered
        // (During the OnPaint method or whenever you draw the screen)
        public void Render(Graphics g)
        {
            Font font;
            SolidBrush brush;
            Pen pen;

            // Screen y of the selected row. Example: y=0, selection 5, slidingY 120 gives 0 + 200
            // - 120 = 80.
            int drawY = 0;


            // Keeps the list and its selection bar inside the list area.
            g.SetClip(new Rectangle(x, y, width, height));
            // Draw the bitmap of the list
            g.DrawImage(theBitmap, new Rectangle(x, y, width, height), new Rectangle(0, slidingY, width, height), GraphicsUnit.Pixel);

            // Draw the selection bar
            // Calculate where to put, if any...
            drawY = y + (itemHeight * selection - slidingY);

            // Update only if nessasary
            if (selection != oldSelection)
                RenderSelection();

            if (select >= 0 && drawY <= height)
            {
                KItem item = (KItem)kitems[selection];
                if (selectImg != null)
                {
                    g.DrawImage(selectImg, new Rectangle(x, drawY, width, itemHeight), new Rectangle(0, 0, width, itemHeight), GraphicsUnit.Pixel);
                }
                else
                {
                    brush = new SolidBrush(Color.LightGray);
                    g.FillRectangle(brush, new Rectangle(x, drawY, width, itemHeight));
                    brush.Dispose();
                }
                font = new Font("Ariel", 10f, FontStyle.Bold);
                brush = new SolidBrush(Color.FromArgb(101, 190, 248));
                pen = new Pen(Color.Red);
                g.DrawString(item.text, font, brush, new RectangleF(x + 5, drawY + 4, width, itemHeight));
                font.Dispose();
                brush.Dispose();
                pen.Dispose();
            }
        }
    }


}
