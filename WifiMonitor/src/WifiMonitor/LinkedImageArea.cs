/*
 * Draws an image onto a host control and turns clicks on it into the Action event. Setting
 * TargetControl moves the Paint and MouseClick handlers from the old control to the new one. Both
 * handlers work from ImageBounds, which is built from Location and the image size, so AreaImage
 * must be set before the host paints or is clicked.
 */
using System.Drawing;
using System.Windows.Forms;

namespace WifiMonitor
{
    /// <summary>
    /// An image drawn on TargetControl at Location that acts as a link: a click inside its bounds
    /// raises Action.
    /// </summary>
    public class LinkedImageArea
    {
        Control targetControl;
        Point location;

        public Image AreaImage { get; set; }
        public event LinkedImageAreaAction Action;

        public Point Location
        {
            get { return location; }
            // Invalidate makes the host repaint, so the image appears at its new position; a
            // change to AreaImage alone does not repaint.
            set { location = value; if (targetControl != null) targetControl.Invalidate(); }
        }

        public Rectangle ImageBounds
        {
            get { return new Rectangle(location, AreaImage.Size); }
        }

        public Control TargetControl
        {
            get { return targetControl; }
            // The value must be non-null, because the handlers are attached to it at once.
            set
            {
                // Unhooking the old control first stops it from still drawing the image and
                // raising Action.
                if (targetControl != null)
                {
                    targetControl.Paint -= targetControl_Paint;
                    targetControl.MouseClick -= targetControl_MouseClick;
                }
                targetControl = value;
                targetControl.Paint += targetControl_Paint;
                targetControl.MouseClick += targetControl_MouseClick;
            }
        }

        void targetControl_Paint(object sender, PaintEventArgs e)
        {
            e.Graphics.DrawImage(AreaImage, ImageBounds);
        }

        void targetControl_MouseClick(object sender, MouseEventArgs e)
        {
            // Click points are in the host's client coordinates, the same as Location: with
            // Location (10,10) and a 16x16 image, clicks from (10,10) to (25,25) count.
            if (ImageBounds.Contains(e.Location) && Action != null)
            {
                Action(this);
            }
        }
    }
}
