/*
 * Renders a palette-indexed sprite as a grid of coloured cells and turns mouse input into editing
 * events. Mouse handlers convert client coordinates to sprite pixels through the same cell scale
 * OnPaint draws with. Freehand strokes go straight out as PixelDrawn events. Shape and selection
 * drags instead draw into an overlay bitmap that is painted over the sprite and committed on mouse
 * up. Selections travel through the clipboard as JSON byte grids that the paste tool reads back.
 * Tool state comes from the nearest SpriteDesigner ancestor, and all pixel changes are made by the
 * subscribers, except paste, which writes to the sprite directly.
 */
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Threading;
using System.Windows.Forms;

namespace TELBEVAN
{
	/// <summary>
	/// Pixel-editing surface. Its settings (Zoom, TransparencyMode, ForeColor) only take effect on
	/// the next paint.
	/// </summary>
	[DesignerGenerated]
	public class SpriteEditor : ScrollableControl
	{
		public delegate void CoordsChangedEventHandler(Point coords);

		public delegate void PixelFillEventHandler(SpriteBase aSprite, int pixelX, int pixelY);

		public delegate void PixelDrawnEventHandler(SpriteBase aSprite, int pixelX, int pixelY, bool isForeground);

		public delegate void ColourPickedEventHandler(SpriteBase aSprite, int pixelX, int pixelY, bool isForeground);

		public delegate void RefreshPreviewEventHandler();

		/// <summary>
		/// Which shape a Ctrl/Shift or selection-tool drag is building in the overlay.
		/// </summary>
		private enum eLineType
		{
			Line,
			Circle,
			Rectangle,
			Selection
		}

		private IContainer components;

		private SpriteBase _selectedSprite;

		private bool _zoom;

		private bool _gridLines;

		/// <summary>
		/// Sprite-sized bitmap whose white pixels mark the shape being dragged. It is read only
		/// while _lineOrigin has a value.
		/// </summary>
		private Bitmap _lineOverlay;

		/// <summary>
		/// Sprite pixel where the current shape drag started, or null during freehand drawing.
		/// While set, OnPaint draws the overlay and mouse up commits it.
		/// </summary>
		private Point? _lineOrigin;

		private eLineType _lineType;

		/// <summary>
		/// Pixel extent of the last paint. It stays null until OnPaint has run with a sprite.
		/// </summary>
		private Size? _drawnSize;

		/// <summary>
		/// Selection rectangle in sprite pixels, already clipped to the sprite, that is copied when
		/// the selection drag ends.
		/// </summary>
		private Rectangle _selectedRect;

		private ETransparencyMode _TransparencyMode;

		private CoordsChangedEventHandler CoordsChangedEvent;

		private PixelFillEventHandler PixelFillEvent;

		private PixelDrawnEventHandler PixelDrawnEvent;

		private ColourPickedEventHandler ColourPickedEvent;

		private RefreshPreviewEventHandler RefreshPreviewEvent;

		/// <summary>
		/// True between the first left/right-button event of a drag and mouse up or leave. The
		/// first event is the one that creates the undo point and picks the shape mode.
		/// </summary>
		private bool _mouseActive;

		/// <summary>
		/// Static, so the missing-sprite message appears at most once per process rather than once
		/// per editor.
		/// </summary>
		private static bool _doneNoSpriteWarning;

		/// <summary>
		/// One SolidBrush per alpha-adjusted colour, reused across paints. Entries are never
		/// removed.
		/// </summary>
		private Dictionary<Color, Brush> _brushCache = new Dictionary<Color, Brush>();

		/// <summary>
		/// Compared with the current pixel to decide whether a move counts as a new cell.
		/// </summary>
		private Point _lastPixel = new Point(-1, -1);

		[DebuggerNonUserCode]
		protected override void Dispose(bool disposing)
		{
			try
			{
				if (disposing && components != null)
				{
					components.Dispose();
				}
			}
			finally
			{
				base.Dispose(disposing);
			}
		}

		[DebuggerStepThrough]
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
        }

		public SpriteEditor()
		{
			// The press also runs the move handler, so a click alone paints one pixel or starts a
			// shape. MouseLeave is treated as a release, which commits or ends any drag.
			MouseMove += SpriteEditor_MouseMove;
			MouseDown += SpriteEditor_MouseMove;
			MouseDown += SpriteEditor_MouseDown;
			MouseUp += SpriteEditor_MouseUp;
			MouseLeave += SpriteEditor_MouseUp;
			Resize += SpriteEditor_Resize;
			_selectedSprite = null;
			_zoom = true;
			_gridLines = false;
			_lineType = eLineType.Line;
			_mouseActive = false;
			InitializeComponent();
			DoubleBuffered = true;
			base.ForeColor = Color.Transparent;
			SetStyle(ControlStyles.SupportsTransparentBackColor, value: true);
			base.BackColor = Color.Transparent;
		}

		/// <summary>
		/// Runs a paint into a throwaway 1x1 bitmap when the size is not yet known. OnPaint fills
		/// in _drawnSize as a side effect, because the bottom-right cell is measured even when it
		/// lies outside the clip.
		/// </summary>
		public Size DrawnSize
		{
			get
			{
				if (!_drawnSize.HasValue)
				{
					using (Bitmap bitmap = new Bitmap(1, 1, PixelFormat.Format32bppArgb))
					using (Graphics graphics = Graphics.FromImage((Image)bitmap))
						InvokePaint(this, new PaintEventArgs(graphics, new Rectangle(0, 0, 1, 1)));
				}
				return _drawnSize.Value;
			}
		}

		/// <summary>
		/// Changing this does not repaint. The new scale applies from the next paint or mouse
		/// event.
		/// </summary>
		public bool Zoom
		{
			get
			{
				return _zoom;
			}
			set
			{
				_zoom = value;
			}
		}

		public bool ShowGridLines
		{
			get
			{
				return _gridLines;
			}
			set
			{
				_gridLines = value;
				Refresh();
			}
		}

		public ETransparencyMode TransparencyMode
		{
			get
			{
				return _TransparencyMode;
			}
			set
			{
				_TransparencyMode = value;
			}
		}

		/// <summary>
		/// Walks up the parent chain to the first SpriteDesigner. It returns null when there is
		/// none, and the tool properties below then fall back to off and a brush width of 1.
		/// </summary>
		private SpriteDesigner parentDesigner
		{
			get
			{
				Control control = Parent;
				while (true)
				{
					if (control == null)
					{
						return null;
					}
					if (control is SpriteDesigner)
					{
						break;
					}
					control = control.Parent;
				}
				return (SpriteDesigner)control;
			}
		}

		/// <summary>
		/// Reads the designer's brush-width combo box. Widths above 1 switch the move handler to
		/// the round-brush loop.
		/// </summary>
		private int brushWidth
		{
			get
			{
				if (parentDesigner != null)
				{
					return Conversions.ToInteger(parentDesigner.cbxBrushWidth.SelectedItem);
				}
				return 1;
			}
		}

		private bool DrawSolid
		{
			get
			{
				int result;
				if (parentDesigner != null)
				{
					result = (parentDesigner.btnDrawSolid.Checked ? 1 : 0);
				}
				else
				{
					result = 0;
				}
				return (byte)result != 0;
			}
		}

		public bool SelectingPixels
		{
			get
			{
				int result;
				if (parentDesigner != null)
				{
					result = (parentDesigner.btnToolSelectCopy.Checked ? 1 : 0);
				}
				else
				{
					result = 0;
				}
				return (byte)result != 0;
			}
		}

		public bool PastingPixels
		{
			get
			{
				int result;
				if (parentDesigner != null)
				{
					result = (parentDesigner.btnToolPaste.Checked ? 1 : 0);
				}
				else
				{
					result = 0;
				}
				return (byte)result != 0;
			}
		}

		public bool PickingColours
		{
			get
			{
				int result;
				if (parentDesigner != null)
				{
					result = (parentDesigner.btnToolColourPicker.Checked ? 1 : 0);
				}
				else
				{
					result = 0;
				}
				return (byte)result != 0;
			}
		}

		public SpriteBase SelectedSprite
		{
			get
			{
				return _selectedSprite;
			}
			set
			{
				_selectedSprite = value;
				Refresh();
			}
		}

		/// <summary>
		/// Each add and remove accessor combines or removes the handler and swaps it in with
		/// CompareExchange. If another thread changed the field meanwhile, it retries with the
		/// newer value, so concurrent subscriptions are not lost.
		/// </summary>
		public event CoordsChangedEventHandler CoordsChanged
		{
			add
			{
				CoordsChangedEventHandler coordsChangedEventHandler = CoordsChangedEvent;
				CoordsChangedEventHandler coordsChangedEventHandler2;
				do
				{
					coordsChangedEventHandler2 = coordsChangedEventHandler;
					CoordsChangedEventHandler value2 = (CoordsChangedEventHandler)Delegate.Combine(coordsChangedEventHandler2, value);
					coordsChangedEventHandler = Interlocked.CompareExchange(ref CoordsChangedEvent, value2, coordsChangedEventHandler2);
				}
				while ((object)coordsChangedEventHandler != coordsChangedEventHandler2);
			}
			remove
			{
				CoordsChangedEventHandler coordsChangedEventHandler = CoordsChangedEvent;
				CoordsChangedEventHandler coordsChangedEventHandler2;
				do
				{
					coordsChangedEventHandler2 = coordsChangedEventHandler;
					CoordsChangedEventHandler value2 = (CoordsChangedEventHandler)Delegate.Remove(coordsChangedEventHandler2, value);
					coordsChangedEventHandler = Interlocked.CompareExchange(ref CoordsChangedEvent, value2, coordsChangedEventHandler2);
				}
				while ((object)coordsChangedEventHandler != coordsChangedEventHandler2);
			}
		}

		public event PixelFillEventHandler PixelFill
		{
			add
			{
				PixelFillEventHandler pixelFillEventHandler = PixelFillEvent;
				PixelFillEventHandler pixelFillEventHandler2;
				do
				{
					pixelFillEventHandler2 = pixelFillEventHandler;
					PixelFillEventHandler value2 = (PixelFillEventHandler)Delegate.Combine(pixelFillEventHandler2, value);
					pixelFillEventHandler = Interlocked.CompareExchange(ref PixelFillEvent, value2, pixelFillEventHandler2);
				}
				while ((object)pixelFillEventHandler != pixelFillEventHandler2);
			}
			remove
			{
				PixelFillEventHandler pixelFillEventHandler = PixelFillEvent;
				PixelFillEventHandler pixelFillEventHandler2;
				do
				{
					pixelFillEventHandler2 = pixelFillEventHandler;
					PixelFillEventHandler value2 = (PixelFillEventHandler)Delegate.Remove(pixelFillEventHandler2, value);
					pixelFillEventHandler = Interlocked.CompareExchange(ref PixelFillEvent, value2, pixelFillEventHandler2);
				}
				while ((object)pixelFillEventHandler != pixelFillEventHandler2);
			}
		}

		public event PixelDrawnEventHandler PixelDrawn
		{
			add
			{
				PixelDrawnEventHandler pixelDrawnEventHandler = PixelDrawnEvent;
				PixelDrawnEventHandler pixelDrawnEventHandler2;
				do
				{
					pixelDrawnEventHandler2 = pixelDrawnEventHandler;
					PixelDrawnEventHandler value2 = (PixelDrawnEventHandler)Delegate.Combine(pixelDrawnEventHandler2, value);
					pixelDrawnEventHandler = Interlocked.CompareExchange(ref PixelDrawnEvent, value2, pixelDrawnEventHandler2);
				}
				while ((object)pixelDrawnEventHandler != pixelDrawnEventHandler2);
			}
			remove
			{
				PixelDrawnEventHandler pixelDrawnEventHandler = PixelDrawnEvent;
				PixelDrawnEventHandler pixelDrawnEventHandler2;
				do
				{
					pixelDrawnEventHandler2 = pixelDrawnEventHandler;
					PixelDrawnEventHandler value2 = (PixelDrawnEventHandler)Delegate.Remove(pixelDrawnEventHandler2, value);
					pixelDrawnEventHandler = Interlocked.CompareExchange(ref PixelDrawnEvent, value2, pixelDrawnEventHandler2);
				}
				while ((object)pixelDrawnEventHandler != pixelDrawnEventHandler2);
			}
		}

		public event ColourPickedEventHandler ColourPicked
		{
			add
			{
				ColourPickedEventHandler colourPickedEventHandler = ColourPickedEvent;
				ColourPickedEventHandler colourPickedEventHandler2;
				do
				{
					colourPickedEventHandler2 = colourPickedEventHandler;
					ColourPickedEventHandler value2 = (ColourPickedEventHandler)Delegate.Combine(colourPickedEventHandler2, value);
					colourPickedEventHandler = Interlocked.CompareExchange(ref ColourPickedEvent, value2, colourPickedEventHandler2);
				}
				while ((object)colourPickedEventHandler != colourPickedEventHandler2);
			}
			remove
			{
				ColourPickedEventHandler colourPickedEventHandler = ColourPickedEvent;
				ColourPickedEventHandler colourPickedEventHandler2;
				do
				{
					colourPickedEventHandler2 = colourPickedEventHandler;
					ColourPickedEventHandler value2 = (ColourPickedEventHandler)Delegate.Remove(colourPickedEventHandler2, value);
					colourPickedEventHandler = Interlocked.CompareExchange(ref ColourPickedEvent, value2, colourPickedEventHandler2);
				}
				while ((object)colourPickedEventHandler != colourPickedEventHandler2);
			}
		}

		public event RefreshPreviewEventHandler RefreshPreview
		{
			add
			{
				RefreshPreviewEventHandler refreshPreviewEventHandler = RefreshPreviewEvent;
				RefreshPreviewEventHandler refreshPreviewEventHandler2;
				do
				{
					refreshPreviewEventHandler2 = refreshPreviewEventHandler;
					RefreshPreviewEventHandler value2 = (RefreshPreviewEventHandler)Delegate.Combine(refreshPreviewEventHandler2, value);
					refreshPreviewEventHandler = Interlocked.CompareExchange(ref RefreshPreviewEvent, value2, refreshPreviewEventHandler2);
				}
				while ((object)refreshPreviewEventHandler != refreshPreviewEventHandler2);
			}
			remove
			{
				RefreshPreviewEventHandler refreshPreviewEventHandler = RefreshPreviewEvent;
				RefreshPreviewEventHandler refreshPreviewEventHandler2;
				do
				{
					refreshPreviewEventHandler2 = refreshPreviewEventHandler;
					RefreshPreviewEventHandler value2 = (RefreshPreviewEventHandler)Delegate.Remove(refreshPreviewEventHandler2, value);
					refreshPreviewEventHandler = Interlocked.CompareExchange(ref RefreshPreviewEvent, value2, refreshPreviewEventHandler2);
				}
				while ((object)refreshPreviewEventHandler != refreshPreviewEventHandler2);
			}
		}

		private float ModePixWidth()
		{
			return _selectedSprite.PixelAspectRatioWidth;
		}

		/// <summary>
		/// Sprites shorter than 100 rows are drawn at double size when not zoomed.
		/// </summary>
		private float LoadScreenScale()
		{
			float result;
			if (_selectedSprite.Height < 100)
			{
				result = 2f;
			}
			else
			{
				result = 1f;
			}
			return result;
		}

		/// <summary>
		/// Cell width in screen pixels. Zoom stretches the sprite across the control; otherwise it
		/// is the sprite's aspect ratio times the load-screen scale. For example, an 80-wide sprite
		/// in a 320-wide control gives 4.
		/// </summary>
		private float PixWidth => (float)(Zoom ? ((double)Width / (double)_selectedSprite.Width) : ((double)(ModePixWidth() * LoadScreenScale())));

		private float PixHeight => (float)(Zoom ? ((double)Height / (double)_selectedSprite.Height) : ((double)LoadScreenScale()));

		/// <summary>
		/// Returns the cached brush for the colour, creating and storing it on first use. Callers
		/// must not dispose it.
		/// </summary>
		private Brush brushCache(Color aColour)
		{
			Brush result;
			if (!_brushCache.TryGetValue(aColour, out result))
			{
				result = new SolidBrush(aColour);
				_brushCache[aColour] = result;
			}
			return result;
		}

		/// <summary>
		/// Paints only the cells that touch the clip rectangle, then grid lines when cells are
		/// large enough.
		/// </summary>
		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			if (_selectedSprite == null || SpriteSet.Current == null || e.Graphics == null)
			{
				return;
			}
			float pixWidth = PixWidth;
			// Grid lines appear only when each cell is more than 3 screen pixels in both
			// directions, so they do not swamp small views.
			bool flag = ShowGridLines && PixHeight > 3f && pixWidth > 3f;
			bool hasBackground = BackgroundImage != null || Parent?.BackgroundImage != null;
			// Cell alpha is 160 when a background image shows through and the mode is not
			// Composition, so the background stays visible. Otherwise cells are opaque at 255.
			int num = (hasBackground ? ((TransparencyMode == ETransparencyMode.Composition) ? 255 : 160) : 255);
			// Ends up holding the right and bottom edges of the bottom-right cell. At 20 per cell on
			// a 16-wide sprite, the width is 320.
			_drawnSize = new Size(0, 0);
			// Pixel bytes missing from the pen colour table stay Transparent.
			Dictionary<byte, ColourDescription> dictionary = Extensions.AsDictionary<byte, ColourDescription>(SelectedSprite.PenColours);
			int num2 = _selectedSprite.Height - 1;
			for (int i = 0; i <= num2; i = checked(i + 1))
			{
				// Each cell edge is rounded separately and the size is taken as the difference, so
				// neighbouring cells share edges without gaps. With PixHeight 2.5, row 0 spans 0
				// to Round(2.5)=2 and row 1 spans 2 to Round(5.0)=5, giving heights 2 and 3.
				int num3 = checked((int)Math.Round((double)((float)(i * PixHeight))));
				int num4 = checked(checked((int)Math.Round((double)((float)((i + 1) * PixHeight)))) - num3);
				int num5 = _selectedSprite.Width - 1;
				for (int j = 0; j <= num5; j = checked(j + 1))
				{
					int num6 = checked((int)Math.Round((double)((float)((float)j * pixWidth))));
					int num7 = checked(checked((int)Math.Round((double)((float)((float)(j + 1) * pixWidth)))) - num6);
					Rectangle rectangle = new Rectangle(num6, num3, num7, num4);
					// Measured before the clip test, so DrawnSize stays correct for partial
					// repaints.
					if (i == _selectedSprite.Height - 1 && j == _selectedSprite.Width - 1)
					{
						_drawnSize = new Size(Math.Max(rectangle.Right, _drawnSize.Value.Width), Math.Max(rectangle.Bottom, _drawnSize.Value.Height));
					}
					if (rectangle.IntersectsWith(e.ClipRectangle))
					{
						Color color = Color.Transparent;
						byte pixel = _selectedSprite.GetPixel(j, i);
						if (dictionary.ContainsKey(pixel))
						{
							color = dictionary[pixel].Colour;
						}
						// White overlay pixels override the sprite colour with ForeColor, showing
						// the pending shape before it is committed.
						if (_lineOrigin.HasValue && _lineOverlay.GetPixel(j, i).ToArgb() == Color.White.ToArgb())
						{
							color = ForeColor;
						}
						// When zoomed, transparent cells get a checkerboard. With a background in
						// Composition mode they are left unpainted so the background shows. When
						// not zoomed, they are filled with the configured transparent colour
						// instead.
						if (color == Color.Transparent && Zoom)
						{
							if (!hasBackground || TransparencyMode != ETransparencyMode.Composition)
							{
								HatchBrush val = new HatchBrush(HatchStyle.LargeCheckerBoard, Color.FromArgb(num, My.MySettingsProperty.Settings.TransparentColour), Color.FromArgb(num, Color.White));
								e.Graphics.FillRectangle((Brush)val, rectangle);
								val.Dispose();
							}
						}
						else
						{
							if (color == Color.Transparent)
							{
								color = My.MySettingsProperty.Settings.TransparentColour;
							}
							Brush val3 = brushCache(Color.FromArgb(num, color));
							e.Graphics.FillRectangle(val3, rectangle);
						}
					}
				}
				// Draws the line along the top of each row once that row's cells are painted. Rows
				// flagged by DrawMinorGridlineY get a 2-pixel pen.
				if (flag && e.ClipRectangle.IntersectsWith(new Rectangle(0, (int)Math.Round((double)((float)((float)i * PixHeight))), (int)Math.Round((double)((float)((float)Width * pixWidth))), 1)))
				{
					Pen val4 = new Pen((Brush)Brushes.DarkKhaki, (float)((!_selectedSprite.DrawMinorGridlineY(i)) ? 1 : 2));
					e.Graphics.DrawLine(val4, 0f, (float)((float)i * PixHeight), (float)((float)pixWidth * (float)_selectedSprite.Width), (float)((float)i * PixHeight));
					val4.Dispose();
				}
			}
			// Vertical grid lines are drawn last, after every row, so cell fills do not cover
			// them.
			if (!flag)
			{
				return;
			}
			int num8 = _selectedSprite.Width - 1;
			for (int k = 0; k <= num8; k = checked(k + 1))
			{
				if (e.ClipRectangle.IntersectsWith(new Rectangle((int)Math.Round((double)((float)((float)k * pixWidth))), 0, 1, (int)Math.Round((double)Math.Ceiling(PixHeight) * (double)_selectedSprite.Height))))
				{
					Pen val5 = new Pen((Brush)Brushes.DarkKhaki, (float)((!_selectedSprite.DrawMinorGridlineX(k)) ? 1 : 2));
					e.Graphics.DrawLine(val5, (float)((float)k * pixWidth), 0f, (float)((float)k * pixWidth), (float)(PixHeight * (float)_selectedSprite.Height));
					val5.Dispose();
				}
			}
		}

		/// <summary>
		/// Truncation goes toward zero, so positions up to one cell left of or above the control
		/// map to pixel 0 rather than -1. For example, X=-5 with 20-pixel cells gives -0.25, which
		/// becomes 0.
		/// </summary>
		private Point mouseToPixel(Point mouseLoc)
		{
			Point result = default(Point);
			result.X = checked((int)Math.Round(Math.Truncate((double)((float)((float)mouseLoc.X / PixWidth)))));
			result.Y = checked((int)Math.Round(Math.Truncate((double)((float)((float)mouseLoc.Y / PixHeight)))));
			return result;
		}

		/// <summary>
		/// Handles both moves and presses. While the paste or colour-picker tool is active, the
		/// press is handled only by SpriteEditor_MouseDown.
		/// </summary>
		private void SpriteEditor_MouseMove(object sender, MouseEventArgs e)
		{
			if (PastingPixels || PickingColours)
			{
				return;
			}
			if (_selectedSprite == null)
			{
				if (e.Button == MouseButtons.Left && !_doneNoSpriteWarning)
				{
					Interaction.MsgBox("You must create a new sprite before drawing...", MsgBoxStyle.OkOnly, null);
					_doneNoSpriteWarning = true;
				}
				return;
			}
			Point coords = PointToClient(Control.MousePosition);
			Point point = mouseToPixel(coords);
			checked
			{
				// CoordsChanged fires only for points inside the sprite. Drawing below still
				// proceeds for outside points, and subscribers receive those coordinates as they
				// are.
				if (point != _lastPixel && point.X < _selectedSprite.Width && point.X >= 0 && point.Y < _selectedSprite.Height && point.Y >= 0)
				{
					CoordsChangedEventHandler coordsChangedEvent = CoordsChangedEvent;
					if (coordsChangedEvent != null)
					{
						coordsChangedEvent(point);
					}
				}
				if (e.Button != MouseButtons.Left && e.Button != MouseButtons.Right)
				{
					return;
				}
				// First event of a drag: takes one undo point for the whole stroke or shape and
				// fixes the mode from the keys held now. The selection tool wins over the
				// modifiers; otherwise Ctrl+Shift gives a rectangle, Shift a circle and Ctrl a
				// line.
				if (!_mouseActive)
				{
					_selectedSprite.CreateUndoPoint();
					if ((ModifierKeys & Keys.Control) == Keys.Control || (ModifierKeys & Keys.Shift) == Keys.Shift || SelectingPixels)
					{
						_lineOrigin = point;
						if (SelectingPixels)
						{
							_lineType = eLineType.Selection;
						}
						else if ((ModifierKeys & Keys.Control) == Keys.Control && (ModifierKeys & Keys.Shift) == Keys.Shift)
						{
							_lineType = eLineType.Rectangle;
						}
						else if ((ModifierKeys & Keys.Shift) == Keys.Shift)
						{
							_lineType = eLineType.Circle;
						}
						else
						{
							_lineType = eLineType.Line;
						}
					}
					else
					{
						_lineOrigin = default(Point?);
					}
				}
				_mouseActive = true;
				// Shape drags redraw the whole overlay from the origin to the current point and
				// then return. Nothing reaches the sprite until mouse up.
				if (_lineOrigin.HasValue && point != _lastPixel)
				{
					// The new bitmap starts black, so only the shape's pixels are white.
					Bitmap val = new Bitmap(_selectedSprite.Width, _selectedSprite.Height, PixelFormat.Format32bppRgb);
					Graphics val2 = Graphics.FromImage((Image)val);
					Pen val3 = new Pen(Brushes.White, (float)brushWidth);
					if (_lineType == eLineType.Line)
					{
						val2.DrawLine(val3, _lineOrigin.Value, point);
					}
					else
					{
						// Normalises a drag in any direction to a positive rectangle. Origin (5,5)
						// to point (2,8) gives size (-3,3), which becomes X=2, Y=5, width 3,
						// height 3.
						Rectangle rectangle = new Rectangle(_lineOrigin.Value, new Size(point.X - _lineOrigin.Value.X, point.Y - _lineOrigin.Value.Y));
						rectangle = new Rectangle(Math.Min(rectangle.Left, rectangle.Right), Math.Min(rectangle.Top, rectangle.Bottom), Math.Abs(rectangle.Width), Math.Abs(rectangle.Height));
						if (_lineType == eLineType.Circle)
						{
							if (DrawSolid)
							{
								val2.FillEllipse(Brushes.White, rectangle);
							}
							else
							{
								val2.DrawEllipse(val3, rectangle);
							}
						}
						else if (SelectingPixels)
						{
							val3.DashStyle = DashStyle.Dot;
							// Clips the selection to the sprite so the later copy stays inside its
							// bounds.
							rectangle.Intersect(_selectedSprite.Rect);
							val2.DrawRectangle(val3, rectangle);
							_selectedRect = rectangle;
						}
						else if (DrawSolid)
						{
							val2.FillRectangle(Brushes.White, rectangle);
						}
						else
						{
							val2.DrawRectangle(val3, rectangle);
						}
					}
					val3.Dispose();
					val2.Dispose();
					_lineOverlay?.Dispose();
					_lineOverlay = val;
					Invalidate();
					return;
				}
				// The left button draws the foreground colour and the right button the background.
				// Only the touched cell plus a 2-pixel margin is repainted.
				if (brushWidth == 1)
				{
					PixelDrawnEvent?.Invoke(_selectedSprite, point.X, point.Y, e.Button == MouseButtons.Left);
					Invalidate(new Rectangle((int)Math.Round((double)(point.X * PixWidth)), (int)Math.Round((double)(point.Y * PixHeight)), (int)Math.Round((double)(PixWidth + 2f)), (int)Math.Round((double)(PixHeight + 2f))));
				}
				else
				{
					// Round brush: offsets within ceil(width/2) are kept when their distance, with
					// X shifted by 0.49, is at most width/2. For width 2, only offsets (-1,0) at
					// 0.51 and (0,0) at 0.49 pass, so two side-by-side pixels are drawn.
					double num2 = (double)brushWidth / 2.0;
					int num3 = (int)Math.Round(Math.Ceiling(num2));
					int num4 = 0 - num3;
					int num5 = num3;
					for (int i = num4; i <= num5; i = checked(i + 1))
					{
						int num6 = 0 - num3;
						int num7 = num3;
						for (int j = num6; j <= num7; j = checked(j + 1))
						{
							if (Math.Sqrt(Math.Pow((double)i + 0.49, 2.0) + Math.Pow(j, 2.0)) <= num2)
							{
								PixelDrawnEvent?.Invoke(_selectedSprite, checked(point.X + i), checked(point.Y + j), e.Button == MouseButtons.Left);
							}
						}
					}
					// Repaints a square twice the brush width in cells, starting ceil(width/2)
					// cells up and left of the point, to cover the stamped pixels.
					Invalidate(new Rectangle((int)Math.Round((double)((point.X - num3) * PixWidth)), (int)Math.Round((double)((point.Y - num3) * PixHeight)), (int)Math.Round((double)((float)((float)brushWidth * PixWidth) * 2f)), (int)Math.Round((double)((float)((float)brushWidth * PixHeight) * 2f))));
				}
				// Releases the mouse capture WinForms takes on a press.
				Capture = false;
			}
		}

		/// <summary>
		/// Handles the press-only tools: fill, paste and colour pick. Fill and paste each take
		/// their own undo point.
		/// </summary>
		private void SpriteEditor_MouseDown(object sender, MouseEventArgs e)
		{
			Point point = mouseToPixel(PointToClient(Control.MousePosition));
			// The middle button flood-fills through the PixelFill subscribers and then refreshes
			// both the editor and the preview.
			if (e.Button == MouseButtons.Middle)
			{
				if (_selectedSprite != null)
				{
					_selectedSprite.CreateUndoPoint();
					PixelFillEvent?.Invoke(_selectedSprite, point.X, point.Y);
					Refresh();
					RefreshPreviewEvent?.Invoke();
				}
				return;
			}
			if (e.Button != MouseButtons.Left && e.Button != MouseButtons.Right)
			{
				return;
			}
			// Pastes the clipboard's JSON byte grid with its first index as X, placing its
			// top-left cell at the clicked pixel. Any exception during parsing or writing shows
			// the message instead.
			if (PastingPixels)
			{
				string text = Clipboard.GetText();
				if (string.IsNullOrEmpty(text))
				{
					return;
				}
				try
				{
					byte[,] array = JsonConvert.DeserializeObject<byte[,]>(text);
					// Created only after the text has parsed, so invalid clipboard text leaves no
					// undo entry.
					_selectedSprite.CreateUndoPoint();
					int num = array.GetLength(0) - 1;
					checked
					{
						for (int i = 0; i <= num; i++)
						{
							int num2 = array.GetLength(1) - 1;
							for (int j = 0; j <= num2; j++)
							{
								byte b = array[i, j];
								bool noChange = false;
								_selectedSprite.SetPixel(i + point.X, j + point.Y, b, ref noChange);
							}
						}
						Invalidate();
						RefreshPreviewEvent?.Invoke();
						return;
					}
				}
				catch (Exception)
				{
					Interaction.MsgBox("No valid pixel data on clipboard, select something first.", MsgBoxStyle.OkOnly, null);
					return;
				}
			}
			// Reports the clicked pixel. The left button selects the foreground colour and the
			// right the background.
			if (PickingColours)
			{
				ColourPickedEvent?.Invoke(_selectedSprite, point.X, point.Y, e.Button == MouseButtons.Left);
			}
		}

		/// <summary>
		/// Also runs on MouseLeave. It ends the drag and commits any pending shape.
		/// </summary>
		private void SpriteEditor_MouseUp(object sender, EventArgs e)
		{
			_mouseActive = false;
			if (_lineOrigin.HasValue)
			{
				// Every white overlay pixel is sent as a foreground draw whichever button made the
				// drag. A selection drag copies instead of drawing.
				if (_lineType != eLineType.Selection)
				{
					int num = _selectedSprite.Height - 1;
					for (int i = 0; i <= num; i = checked(i + 1))
					{
						int num2 = checked(_selectedSprite.Width - 1);
						for (int j = 0; j <= num2; j = checked(j + 1))
						{
							Color pixel = _lineOverlay.GetPixel(j, i);
							if (pixel.ToArgb() == Color.White.ToArgb())
							{
								PixelDrawnEvent?.Invoke(_selectedSprite, j, i, isForeground: true);
							}
						}
					}
				}
				else
				{
					SelectCopyPixels(_selectedRect);
				}
				// Clearing the origin hides the overlay in OnPaint and makes the next drag choose
				// its mode again.
				_lineOrigin = default(Point?);
				Invalidate();
			}
			RefreshPreviewEvent?.Invoke();
		}

		/// <summary>
		/// Copies the rectangle with its right and bottom edges included. Dragging from (2,3) to
		/// (5,4) gives width 3 and height 1, so a 4x2 grid covering columns 2–5 and rows 3–4 is
		/// copied. The clipboard gets both the JSON text that paste reads and a picture.
		/// </summary>
		public void SelectCopyPixels(Rectangle rect)
		{
			byte[,] array = checked(new byte[rect.Width + 1, rect.Height + 1]);
			rect = checked(new Rectangle(rect.X, rect.Y, rect.Width + 1, rect.Height + 1));
			int num = checked(rect.Width - 1);
			for (int i = 0; i <= num; i = checked(i + 1))
			{
				int num2 = checked(rect.Height - 1);
				for (int j = 0; j <= num2; j = checked(j + 1))
				{
					byte pixel = _selectedSprite.GetPixel(checked(i + rect.Left), checked(j + rect.Top));
					array[i, j] = pixel;
				}
			}
			string text = JsonConvert.SerializeObject((object)array);
			DataObject dataObject = new DataObject();
			dataObject.SetText(text);
			// The image is rendered at scale 3, so the rectangle is scaled by 3 times the aspect
			// width across and 3 down before cropping.
			Image image = _selectedSprite.GetImage(3);
			image = Extensions.Crop(image, Extensions.Scale(rect, 3f * _selectedSprite.PixelAspectRatioWidth, 3.0));
			dataObject.SetImage(image);
			Clipboard.SetDataObject(dataObject);
			// Activates the paste button on the designer, so the next click pastes the copied
			// pixels.
			parentDesigner.btnToolPaste.PerformClick();
		}

		/// <summary>
		/// Cell sizes depend on the control size when zoomed, so any resize triggers a full
		/// repaint.
		/// </summary>
		private void SpriteEditor_Resize(object sender, EventArgs e)
		{
			Refresh();
		}
	}
}
