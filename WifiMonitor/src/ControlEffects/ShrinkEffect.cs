/*
 * Draws an animated shrink or grow of a control toward one of its corners. Close copies the pixels
 * under the target control from the side control (the target's parent unless set) into a bitmap
 * and hides the target. A Windows Forms timer then shrinks lastw/lasth each tick, and the side
 * control's Paint handler draws the bitmap at that size, anchored to the chosen corner. Open grows
 * the same bitmap back and shows the target again, so it relies on the snapshot and the dx/dy
 * steps left by a prior Close. PerformAction alternates the two, and CompleteAction is called on
 * the tick that finishes either animation.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Drawing;
namespace ControlEffects
{
    public enum ShrinkCornerType
    {
        TopLeft,
        BottomLeft,
        TopRight,
        BotomRight,
    }

    public delegate void EffectCompleteAction(ShrinkEffect sender);

    public class ShrinkEffect : IDisposable
    {        
        /// <summary>
        /// Raster operation that copies source pixels to the destination unchanged.
        /// </summary>
        const int SRCCOPY = 0x00CC0020; // BitBlt dwRop parameter
        [DllImport("gdi32.dll")]
        static extern bool BitBlt(IntPtr hdcDest, int nXDest, int nYDest, int nWidth, int nHeight, IntPtr hdcSrc, int nXSrc, int nYSrc, int dwRop);
        /// <summary>
        /// With only System.Windows.Forms imported this is the Forms timer, so Tick runs on the UI
        /// thread and can touch controls directly.
        /// </summary>
        Timer timer = new Timer();
        /// <summary>
        /// Starts true, so the first PerformAction runs Close.
        /// </summary>
        bool opened = true;
        event EffectCompleteAction completeAction;
        Image snapshootImage;
        /// <summary>
        /// Starting interval that Close and Open restore, because each tick shortens the live timer
        /// interval.
        /// </summary>
        int effectTickTimeoutMs = 111;
        /// <summary>
        /// Current drawn size of the snapshot. Close sets it to the target's full size, CloseTick
        /// takes it down to 0, and OpenTick grows it back from there.
        /// </summary>
        int lastw = 0;
        int lasth = 0;
        /// <summary>
        /// Per-tick step sizes. Only Close computes them, and Open reuses them.
        /// </summary>
        int dx = 0;
        int dy = 0;
        ShrinkCornerType corrner;
        Control targetControl;
        Control sideControl;
        /// <summary>
        /// Selects whether timer_Tick runs CloseTick or OpenTick.
        /// </summary>
        bool opening;
        public ShrinkEffect()
        {
            // Subscribed once for the object's life. Dispose removes it.
            timer.Tick += new EventHandler(timer_Tick);
        }


        public void Dispose()
        {
            this.Dispose(true);
        }


        /// <summary>
        /// Does its work only while timer is non-null, and timer is nulled here, so repeated calls
        /// do nothing. The Paint handler is unhooked so the side control stops calling into this
        /// object.
        /// </summary>
        protected void Dispose(bool disposing)
        {
            if (disposing && timer != null)
            {
                // Removal with a new delegate instance works because delegates compare equal by
                // target and method.
                timer.Tick -= new EventHandler(timer_Tick);
                timer.Stop();
                timer.Dispose();
                timer = null;
                if (snapshootImage != null)
                {
                    snapshootImage.Dispose();
                    snapshootImage = null;
                }
                if (sideControl != null)
                {
                    sideControl.Paint -= new PaintEventHandler(sideControl_Paint);
                }
            }
        }
        public ShrinkCornerType Corner
        {
            get
            {
                return corrner;
            }
            set
            {
                corrner = value;
            }
        }

        public Control TargetControl
        {
            get
            {
                return targetControl;
            }
            set
            {
                targetControl = value;
            }
        }
        /// <summary>
        /// With no side control assigned, the getter falls back to the target's parent. That
        /// fallback does not hook Paint, which only the setter does.
        /// </summary>
        public Control SideControl
        {
            get
            {

                if (sideControl == null && targetControl != null)
                {
                    return targetControl.Parent;
                }
                return sideControl;
            }
            set
            {
                // Paint is hooked only through this setter; Close assigns the default when no
                // SideControl has been assigned.
                if (sideControl != null)
                {
                    sideControl.Paint -= new PaintEventHandler(sideControl_Paint);
                }
                sideControl = value;
                sideControl.Paint += new PaintEventHandler(sideControl_Paint);
            }
        }

        /// <summary>
        /// Scales the snapshot to lastw by lasth and pins it to the chosen corner of the target's
        /// bounds. Example: target Left 10, Width 200, lastw 120, TopRight gives x = 10 + 200 - 120
        /// = 90, so the right edge stays at 210. Nothing is drawn while there is no snapshot.
        /// </summary>
        void sideControl_Paint(object sender, PaintEventArgs e)
        {
            if (snapshootImage != null)
            {
                if (Corner == ShrinkCornerType.TopLeft)
                {
                    e.Graphics.DrawImage(snapshootImage, TargetControl.Left, TargetControl.Top, lastw, lasth);
                }
                else if (Corner == ShrinkCornerType.BottomLeft)
                {

                    e.Graphics.DrawImage(snapshootImage, TargetControl.Left, TargetControl.Top + TargetControl.Height - lasth, lastw, lasth);
                }
                else if (Corner == ShrinkCornerType.TopRight)
                {
                    e.Graphics.DrawImage(snapshootImage, TargetControl.Left + TargetControl.Width - lastw, TargetControl.Top, lastw, lasth);
                }
                else if (Corner == ShrinkCornerType.BotomRight)
                {
                    e.Graphics.DrawImage(snapshootImage, TargetControl.Left + TargetControl.Width - lastw, TargetControl.Top + TargetControl.Height - lasth, lastw, lasth);
                }
            }
        }

        public int EfectTickTimeoutMs
        {
            get
            {
                return effectTickTimeoutMs;
            }
            set
            {
                effectTickTimeoutMs = value;
            }
        }

        /// <summary>
        /// The flag flips as soon as an animation starts, not when it completes, so a second call
        /// mid-animation starts the opposite direction from the current size.
        /// </summary>
        public void PerformAction()
        {
            if (opened)
            {
                Close();
            }
            else
            {
                Open();
            }
            opened = !opened;
        }

        private void Close()
        {
            if (sideControl == null)
            {
                SideControl = targetControl.Parent;
            }
            // The target's Left/Top are in its parent's coordinates and are used as source
            // coordinates in this device context, so the capture lines up when the side control is
            // that parent.
            Graphics parentG = SideControl.CreateGraphics();

            // The previous snapshot is released before it is replaced, because each Close makes a
            // new bitmap.
            if (snapshootImage != null)
            {
                snapshootImage.Dispose();
            }
            lastw = TargetControl.Width;
            lasth = TargetControl.Height;

            // The bitmap takes its resolution from the side control's Graphics and has the
            // target's current size.
            snapshootImage = new Bitmap(lastw, lasth, parentG);

            // Each animation takes about ten steps, so a 200 pixel width shrinks by 20 pixels per
            // tick; a side under 10 pixels moves by 1.
            dx = Math.Max(1, lastw / 10);
            dy = Math.Max(1, lasth / 10);


            Graphics g2 = Graphics.FromImage(snapshootImage);
            // Raw device contexts are needed for BitBlt. Each one is released before its Graphics
            // is disposed, since a Graphics cannot be used while its HDC is held.
            IntPtr parentDeviceContextHandle = parentG.GetHdc();
            IntPtr windowDeviceContextHandle = g2.GetHdc();

            BitBlt(windowDeviceContextHandle, 0, 0, lastw, lasth, parentDeviceContextHandle, targetControl.Left, targetControl.Top, SRCCOPY);

            parentG.ReleaseHdc(parentDeviceContextHandle);
            g2.ReleaseHdc(windowDeviceContextHandle);

            parentG.Dispose();
            g2.Dispose();

            // The target is hidden only after the copy, so the snapshot shows it. From here on
            // only the painted bitmap is visible.
            targetControl.Visible = false;
            opening = false;
            timer.Interval = EfectTickTimeoutMs;
            timer.Start();
        }

        /// <summary>
        /// Grows from the current lastw/lasth using the dx/dy from the last Close. After a finished
        /// Close both sizes are 0.
        /// </summary>
        public void Open()
        {
            opening = true;
            timer.Interval = EfectTickTimeoutMs;
            timer.Start();
            // Forces a Paint so the snapshot is drawn at its current size before the first tick.
            SideControl.Invalidate();
        }

        private void timer_Tick(object sender, EventArgs e)
        {
            if (!opening)
            {
                CloseTick();
            }
            else
            {
                OpenTick();
            }
        }

        /// <summary>
        /// Example for a 200 by 100 target: dx = 20 and dy = 10. After ten ticks both sizes are 0,
        /// which is not below zero. The eleventh tick gives -20 and -10, which are clamped to 0,
        /// and the timer stops. The interval meanwhile runs 111, 101, ..., 11, 1.
        /// </summary>
        private void CloseTick()
        {
            bool finished = false;
            lasth -= dy;
            lastw -= dx;

            if (lasth < 0 || lastw < 0)
            {
                timer.Stop();
                lasth = 0;
                lastw = 0;
                finished = true;
            }
            // Each tick shortens the interval by 10 ms, down to 1 ms, so the effect speeds up.
            timer.Interval = Math.Max(1, timer.Interval - 10);
            // Repaints at the new size. On the finishing tick the snapshot is still held but is
            // drawn at zero size.
            SideControl.Invalidate();
            // The callback runs only on the tick that completes the animation, after the repaint
            // has been requested.
            if (this.CompleteAction != null && finished)
            {
                CompleteAction(this);
            }
        }

        public EffectCompleteAction CompleteAction
        {
            get
            {
                return completeAction;
            }
            set
            {
                completeAction = value;
            }
        }

        /// <summary>
        /// The test is strict, so reaching the exact size takes one extra tick. Example: width 200
        /// with dx 20 grows from 0 to 200 in ten ticks, and the eleventh tick reaches 220, which
        /// snaps to 200 and finishes.
        /// </summary>
        private void OpenTick()
        {
            bool finished = false;
            lasth += dy;
            lastw += dx;
            if (lasth > TargetControl.Height || lastw > TargetControl.Width)
            {
                lasth = TargetControl.Height;
                lastw = TargetControl.Width;

                TargetControl.Visible = true;
                timer.Stop();
                // Once the snapshot is dropped the Paint handler stops drawing, and the next Close
                // captures a fresh one.
                snapshootImage.Dispose();
                snapshootImage = null;
                finished = true;
            }
            timer.Interval = Math.Max(1, timer.Interval - 10);
            SideControl.Invalidate();
            if (this.CompleteAction != null && finished)
            {
                CompleteAction(this);
            }
        }
    }
}
