/*
 * Gives a form mouse-driven moving and edge or corner resizing. The constructor hooks F_MouseDown,
 * F_MouseMove and F_MouseUp on the form itself for resizing. mouse_down, moving, end_moving and
 * full_screen are public handlers for other controls to attach for dragging and maximizing. On
 * each move, F_MouseMove enforces the minimum size, runs startResizer and then marks which edge or
 * corner the cursor is on. F_MouseDown turns those marks into moving flags, and F_MouseUp clears
 * them. Nothing is resized while control.maximized is true.
 */
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace garveRix
{
    class Move_and_Resize
    {
        Form form;

        /// <summary>
        /// Lower bounds for the form. When the form reaches either one, F_MouseMove snaps it 5
        /// pixels larger and ends the resize.
        /// </summary>
        short minimumWidth = 350;
        short minimumHeight = 26;
        /// <summary>
        /// borderDiameter is the band, in pixels inside each edge, that counts as border.
        /// borderSpace is kept clear near each end of an edge, where edge resizing is not detected.
        /// </summary>
        short borderSpace = 20;
        short borderDiameter = 3;
        /// <summary>
        /// Offset of the cursor from the form's top-left corner at the press. Keeping it fixed
        /// stops the form jumping to the cursor during a drag.
        /// </summary>
        int posX, posY;
        bool drag, onFullScreen, on_MinimumSize, onBorderRight, onBorderLeft, onBorderTop, onBorderBottom, onCornerTopRight, onCornerTopLeft, onCornerBottomRight, onCornerBottomLeft, movingRight, movingLeft, movingTop, movingBottom, movingCornerTopRight, movingCornerTopLeft, movingCornerBottomRight, movingCornerBottomLeft;

        public Move_and_Resize(Form form)
        {
            this.form = form;
            this.form.MouseDown += new MouseEventHandler(F_MouseDown);
            this.form.MouseMove += new MouseEventHandler(F_MouseMove);
            this.form.MouseUp += new MouseEventHandler(F_MouseUp);
        }

        /// <summary>
        /// Toggles maximized state using the shared control.maximized flag rather than
        /// form.WindowState. Before maximizing it stores the normal bounds in settings, and
        /// restoring reads them back.
        /// </summary>
        public void full_screen(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                if (control.maximized == true)
                {
                    form.WindowState = FormWindowState.Normal;
                    form.Location = settings.Location;
                    form.Size = new System.Drawing.Size(settings.width, settings.height);
                    control.maximized = false;
                }
                else
                {
                    settings.Location = form.Location;
                    settings.width = form.Width;
                    settings.height = form.Height;
                    form.WindowState = FormWindowState.Maximized;
                    control.maximized = true;
                }
            }
        }

        /// <summary>
        /// Starts a drag on left press. Example: form Left 100 with cursor X 130 gives posX 30, and
        /// a later cursor X 200 moves Left to 170.
        /// </summary>
        public void mouse_down(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                drag = true;
                posX = Cursor.Position.X - form.Left;
                posY = Cursor.Position.Y - form.Top;
            }
        }

        public void moving(object sender, MouseEventArgs e)
        {
            if (drag)
            {
                form.Top = Cursor.Position.Y - posY;
                form.Left = Cursor.Position.X - posX;
            }
            // The cursor shape is reset on every move, whether or not a drag is running.
            form.Cursor = Cursors.Default;
        }

        public void end_moving(object sender, MouseEventArgs e)
        {
            drag = false;
        }

        void F_MouseUp(object sender, MouseEventArgs e)
        {//sets all actions to false so that the user can no longer resize the Form
            // Releasing any mouse button ends all resizing.
            stopResizer();
        }
        
        void F_MouseDown(object sender, MouseEventArgs e)
        {
            // Each moving flag copies its matching on flag at the moment of a left press. Other
            // buttons leave the earlier moving flags as they were.
            if (e.Button == MouseButtons.Left)
            {//sets certain actions to true so that the user can resize the form
                if (onBorderRight == true)
                {
                    movingRight = true;
                }
                else
                {
                    movingRight = false;
                }
                if (onBorderLeft == true)
                {
                    movingLeft = true;
                }
                else
                {
                    movingLeft = false;
                }
                if (onBorderTop == true)
                {
                    movingTop = true;
                }
                else
                {
                    movingTop = false;
                }
                if (onBorderBottom == true)
                {
                    movingBottom = true;
                }
                else
                {
                    movingBottom = false;
                }
                if (onCornerTopRight == true)
                {
                    movingCornerTopRight = true;
                }
                else
                {
                    movingCornerTopRight = false;
                }
                if (onCornerTopLeft == true)
                {
                    movingCornerTopLeft = true;
                }
                else
                {
                    movingCornerTopLeft = false;
                }
                if (onCornerBottomRight == true)
                {
                    movingCornerBottomRight = true;
                }
                else
                {
                    movingCornerBottomRight = false;
                }
                if (onCornerBottomLeft == true)
                {
                    movingCornerBottomLeft = true;
                }
                else
                {
                    movingCornerBottomLeft = false;
                }
            }
        }

        void F_MouseMove(object sender, MouseEventArgs e)
        {
            // While maximized, no resizing or border detection happens at all.
            if (onFullScreen || control.maximized)
            {

            }
            else
            {
                // Example: a width of 340 is not above 350, so the form is set to 355 and
                // on_MinimumSize is raised. That makes stopResizer end the current resize below.
                if (form.Width > minimumWidth)
                {
                }
                else
                {
                    form.Width = minimumWidth + 5;
                    on_MinimumSize = true;
                }

                if (form.Height > minimumHeight)
                {
                }
                else
                {
                    form.Height = minimumHeight + 5;
                    on_MinimumSize = true;
                }


                if (on_MinimumSize)
                {
                    // stopResizer also clears on_MinimumSize, so resizing can resume on the next
                    // move.
                    stopResizer();
                }
                else
                {
                    // Runs on every move, but changes the form only if a moving flag was set by an
                    // earlier left press on a border.
                    startResizer();
                }

                //sets the cursor so that the user sees that he can resize the form and then sets a boolean (so that the action can't be executed before pressing the mouse button)
                if (Cursor.Position.X > form.Location.X + form.Width - borderDiameter && Cursor.Position.Y > (form.Location.Y + borderSpace) && Cursor.Position.Y < form.Location.Y + form.Height - borderSpace)
                {
                    // Right band example: form at X 100 with width 400 matches cursor X above 497,
                    // while Y stays more than 20 pixels from the top and bottom.
                    form.Cursor = Cursors.SizeWE;
                    onBorderRight = true;
                }
                else if (Cursor.Position.X < form.Location.X + borderDiameter && Cursor.Position.Y > (form.Location.Y + borderSpace) && Cursor.Position.Y < form.Location.Y + form.Height - borderSpace)
                {
                    form.Cursor = Cursors.SizeWE;
                    onBorderLeft = true;
                }
                else if (Cursor.Position.Y < form.Location.Y + borderDiameter && Cursor.Position.X > form.Location.X + borderSpace && Cursor.Position.X < form.Location.X + form.Width - borderSpace)
                {
                    form.Cursor = Cursors.SizeNS;
                    onBorderTop = true;
                }
                else if (Cursor.Position.Y > form.Location.Y + form.Height - borderDiameter && Cursor.Position.X > form.Location.X + borderSpace && Cursor.Position.X < form.Location.X + form.Width - borderSpace)
                {
                    form.Cursor = Cursors.SizeNS;
                    onBorderBottom = true;
                }
                else if (Cursor.Position.X == form.Location.X + form.Width - 1 && Cursor.Position.Y == form.Location.Y)
                {
                    form.Cursor = Cursors.SizeNESW;
                    onCornerTopRight = true;
                }
                else if (Cursor.Position.X == form.Location.X && Cursor.Position.Y == form.Location.Y)
                {
                    form.Cursor = Cursors.SizeNWSE;
                    onCornerTopLeft = true;
                }
                else if (Cursor.Position.X == form.Location.X + form.Width - 1 && Cursor.Position.Y == form.Location.Y + form.Height - 1)
                {
                    form.Cursor = Cursors.SizeNWSE;
                    onCornerBottomRight = true;
                }
                else if (Cursor.Position.X == form.Location.X && Cursor.Position.Y == form.Location.Y + form.Height - 1)
                {
                    form.Cursor = Cursors.SizeNESW;
                    onCornerBottomLeft = true;
                }
                else
                {
                    // The on flags are cleared only here, when the cursor is away from every edge
                    // and corner.
                    onBorderRight = false;
                    onBorderLeft = false;
                    onBorderTop = false;
                    onBorderBottom = false;
                    onCornerTopRight = false;
                    onCornerTopLeft = false;
                    onCornerBottomRight = false;
                    onCornerBottomLeft = false;
                    form.Cursor = Cursors.Default;
                }
            }
        }

        /// <summary>
        /// Only the first set flag in this order acts. Right and bottom move the far edge to the
        /// cursor. Left and top grow the size by the cursor's distance past the edge, then move the
        /// edge to the cursor so the opposite side stays put.
        /// </summary>
        private void startResizer()
        {
            //resizes the windows acording to the the implemented booleans and the mouse-position
            if (movingRight == true)
            {
                form.Width = Cursor.Position.X - form.Location.X;
            }
            else if (movingLeft == true)
            {
                // Example: Left 100, Width 400 and cursor X 90 give Width 410 and then Left 90, so
                // the right edge stays at 500.
                form.Width = form.Width + form.Location.X - Cursor.Position.X;
                form.Location = new Point(Cursor.Position.X, form.Location.Y);
            }
            else if (movingTop == true)
            {
                form.Height = form.Height + form.Location.Y - Cursor.Position.Y;
                form.Location = new Point(form.Location.X, Cursor.Position.Y);
            }
            else if (movingBottom == true)
            {
                form.Height = Cursor.Position.Y - form.Location.Y;
            }
            else if (movingCornerTopRight == true)
            {
                form.Width = Cursor.Position.X - form.Location.X;
                form.Height = form.Location.Y - Cursor.Position.Y + form.Height;
                form.Location = new Point(form.Location.X, Cursor.Position.Y);
            }
            else if (movingCornerTopLeft == true)
            {
                // The width and left edge are updated before the height and top, each pair in the
                // same way as the single-edge cases.
                form.Width = form.Width + form.Location.X - Cursor.Position.X;
                form.Location = new Point(Cursor.Position.X, form.Location.Y);
                form.Height = form.Height + form.Location.Y - Cursor.Position.Y;
                form.Location = new Point(form.Location.X, Cursor.Position.Y);
            }
            else if (movingCornerBottomRight == true)
            {
                // The bottom-right corner only changes Size, because the top-left corner stays
                // fixed.
                form.Size = new System.Drawing.Size(Cursor.Position.X - form.Location.X, Cursor.Position.Y - form.Location.Y);
            }
            else if (movingCornerBottomLeft == true)
            {
                form.Width = form.Width + form.Location.X - Cursor.Position.X;
                form.Height = Cursor.Position.Y - form.Location.Y;
                form.Location = new Point(Cursor.Position.X, form.Location.Y);
            }
        }
        private void stopResizer()
        {
            movingRight = false;
            movingLeft = false;
            movingTop = false;
            movingBottom = false;
            movingCornerTopRight = false;
            movingCornerTopLeft = false;
            movingCornerBottomRight = false;
            movingCornerBottomLeft = false;
            form.Cursor = Cursors.Default;
            // The 300 ms pause blocks the UI thread, since this is called from mouse handlers.
            // on_MinimumSize is cleared only after the pause.
            Thread.Sleep(300);
            on_MinimumSize = false;
        }
    } // resizing & moving forms
}
