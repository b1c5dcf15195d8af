/*
 * PictureBox that lets the user drag a rectangle with the left mouse button, draws it as a dashed
 * rubber band while dragging, and reports it through Cropped on release. MouseDown records the
 * start point, MouseMove rebuilds the rectangle from the start and the pointer and repaints, and
 * MouseUp converts it, raises the event and clears both fields. OnPaint draws the band only while
 * both the start point and the rectangle are set.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using System.Collections.Generic;

namespace TELBEVAN 
{
	public class PictureBoxCroppable: PictureBox
	{
		private bool _IsCroppable;
		public bool IsCroppable
		{
			get
			{
				return _IsCroppable;
			}
			set
			{
				_IsCroppable = value;
			}
		}
		public delegate void CroppedEventHandler(Rectangle rect);
		private CroppedEventHandler CroppedEvent;
		
		public event CroppedEventHandler Cropped
		{
		    // Same compare-and-swap retry pattern as the other custom events, so concurrent
		    // subscriptions are not lost.
		    add
		    {
		        CroppedEventHandler croppedEventHandler = CroppedEvent;
		        CroppedEventHandler croppedEventHandler2;
		        do
		        {
		            croppedEventHandler2 = croppedEventHandler;
		            CroppedEventHandler value2 = (CroppedEventHandler)Delegate.Combine(croppedEventHandler2, value);
		            croppedEventHandler = Interlocked.CompareExchange<CroppedEventHandler>(ref CroppedEvent, value2, croppedEventHandler2);
		        }
		        while (croppedEventHandler != croppedEventHandler2);
		    }
		    remove
		    {
		        CroppedEventHandler croppedEventHandler = CroppedEvent;
		        CroppedEventHandler croppedEventHandler2;
		        do
		        {
		            croppedEventHandler2 = croppedEventHandler;
		            CroppedEventHandler value2 = (CroppedEventHandler)Delegate.Remove(croppedEventHandler2, value);
		            croppedEventHandler = Interlocked.CompareExchange<CroppedEventHandler>(ref CroppedEvent, value2, croppedEventHandler2);
		        }
		        while (croppedEventHandler != croppedEventHandler2);
		    }
		}

		public PictureBoxCroppable()
		{
			MouseDown += new MouseEventHandler(PictureBoxCroppable_MouseDown);
			MouseMove += new MouseEventHandler(PictureBoxCroppable_MouseMove);
			MouseUp += new MouseEventHandler(PictureBoxCroppable_MouseUp);
			Cursor = Cursors.Cross;
		}

		private Point? _startPoint;
		private Rectangle? _currentRect;

		private void PictureBoxCroppable_MouseDown(object sender, MouseEventArgs e)
		{
			// Other buttons never start a drag, although later moves and the release do not check
			// the button.
			if (e.Button == MouseButtons.Left) {
				_startPoint = new Point?(e.Location);
			}
		}

		private void PictureBoxCroppable_MouseMove(object sender, MouseEventArgs e)
		{
			if (_startPoint.HasValue) {
				// Both points are clamped to 0..Width and 0..Height, so dragging outside the
				// control stops the band at its edge.
				Func<Point, Point> saneize = delegate(Point pt)
				{
					// saneize N value over the range
					return new Point(Math.Min(Math.Max(pt.X, 0), Width),
					                 Math.Min(Math.Max(pt.Y, 0), Height));
				};
				
				Point b = saneize(_startPoint.Value);
				Point c = saneize(e.Location);
				// The rectangle is normalised so a drag in any direction gives a non-negative
				// size: start (50,40) and pointer (10,60) give x 10, y 40, width 40, height 20.
				// Returning to the start gives zero width and height.
				_currentRect = new Rectangle?(checked(new Rectangle(Math.Min(c.X, b.X), Math.Min(c.Y, b.Y), Math.Abs(c.X - b.X), Math.Abs(c.Y - b.Y))));
				Refresh();
			}
		}

		private void PictureBoxCroppable_MouseUp(object sender, MouseEventArgs e)
		{
			// Ajust based on image size
			Point a = e.Location;

			if (_startPoint.HasValue && _currentRect.HasValue) {
				if (SizeMode == PictureBoxSizeMode.StretchImage && Image != null) {
					// Maps control pixels to image pixels. A 200-wide image in a 100-wide box
					// gives 2.0. In other size modes or with no image it stays in control pixels.
					double xratio = (double)Image.Width / Width;
					double yratio = (double)Image.Height / Height;
					_currentRect = _currentRect.Value.Scale(xratio, yratio);
				}

				// Handlers receive control pixels unless the image was stretched, and a zero-sized
				// rectangle is still reported.
				if (CroppedEvent != null) {
					CroppedEvent(_currentRect.Value);
				}

				// Clearing both fields before Refresh makes OnPaint skip the band, which erases
				// it.
				_startPoint = default(Point?);
				_currentRect = default(Rectangle?);
				this.Refresh();
			} else {
				// A click without movement ends the drag too, so no band follows the pointer.
				_startPoint = default(Point?);
			}
		}
		
		protected override void OnPaint(PaintEventArgs pe)
		{
		    // The base paints the image first, so the band is drawn on top; the pen is disposed
		    // after each paint.
		    base.OnPaint(pe);

		    if (_startPoint.HasValue && _currentRect.HasValue)
		    {
		        using (Pen rubberPen = new Pen(System.Drawing.Brushes.Black, 2.0f))
		        {
		            rubberPen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
		            pe.Graphics.DrawRectangle(rubberPen, _currentRect.Value);
		        }
		    }
		}
	}
}
