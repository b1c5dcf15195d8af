/*
 * Shows every palette colour in a reorderable list and lets the user choose which of them become
 * the sprite set's inks, and in what order. The current inks come first in ink order, followed by
 * the unused palette entries. Each row keeps its palette index in its Tag. Dragging a row or
 * pressing + or - moves it, and annotateList renumbers and labels the rows after the load and
 * after every move. On OK the palette indices of the first 16 rows replace SpriteSet.Current.Inks;
 * Cancel only closes the dialog.
 */
using Microsoft.VisualBasic.CompilerServices;
using TELBEVAN.PlatformProviders;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace TELBEVAN
{
	[DesignerGenerated()]
	public class InkSelectGeneric : Form
	{

		//Form overrides dispose to clean up the component list.
		[DebuggerNonUserCode()]
		protected override void Dispose(bool disposing)
		{
			// The finally block makes base.Dispose run even if disposing the component container
			// throws.
			try
			{
				if (disposing && components is object)
				{
					components.Dispose();
				}
			}
			finally
			{
				base.Dispose(disposing);
			}
		}

		//Required by the Windows Form Designer
		private System.ComponentModel.IContainer components;

		//NOTE: The following procedure is required by the Windows Form Designer
		//It can be modified using the Windows Form Designer.  
		//Do not modify it using the code editor.
		[DebuggerStepThrough()]
		private void InitializeComponent()
		{
			btnCancel = new Button();
			btnOK = new Button();
			Label1 = new Label();
			lvInks = new ListViewReorderable();
			ColumnHeader1 = new ColumnHeader();
			ColumnHeader2 = new ColumnHeader();
			ColumnHeader3 = new ColumnHeader();
			SuspendLayout();
			// 
			// btnCancel
			// 
			btnCancel.Anchor = (AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Right);
			btnCancel.Location = new System.Drawing.Point(293, 522);
			btnCancel.Name = "btnCancel";
			btnCancel.Size = new System.Drawing.Size(75, 23);
			btnCancel.TabIndex = 1;
			btnCancel.Text = "Cancel";
			btnCancel.UseVisualStyleBackColor = true;
			// 
			// btnOK
			// 
			btnOK.Anchor = (AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Right);
			btnOK.Location = new System.Drawing.Point(212, 522);
			btnOK.Name = "btnOK";
			btnOK.Size = new System.Drawing.Size(75, 23);
			btnOK.TabIndex = 2;
			btnOK.Text = "OK";
			btnOK.UseVisualStyleBackColor = true;
			// 
			// Label1
			// 
			Label1.AutoSize = true;
			Label1.Location = new System.Drawing.Point(12, 9);
			Label1.Name = "Label1";
			Label1.Size = new System.Drawing.Size(246, 13);
			Label1.TabIndex = 3;
			Label1.Text = "Drag colours to rearrange, or use +, - keys to move";
			// 
			// lvInks
			// 
			lvInks.AllowDrop = true;
			lvInks.AllowReorder = true;
			lvInks.Anchor = (AnchorStyles)(AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
			lvInks.Columns.AddRange(new ColumnHeader[] { ColumnHeader1, ColumnHeader2, ColumnHeader3 });
			lvInks.FullRowSelect = true;
			lvInks.LineColor = System.Drawing.Color.Red;
			lvInks.Location = new System.Drawing.Point(2, 30);
			lvInks.MultiSelect = false;
			lvInks.Name = "lvInks";
			lvInks.Size = new System.Drawing.Size(378, 486);
			lvInks.TabIndex = 0;
			lvInks.UseCompatibleStateImageBehavior = false;
			lvInks.View = View.Details;
			// 
			// ColumnHeader1
			// 
			ColumnHeader1.Text = "Ink";
			// 
			// ColumnHeader2
			// 
			ColumnHeader2.Text = "Palette";
			ColumnHeader2.Width = 158;
			// 
			// ColumnHeader3
			// 
			ColumnHeader3.Text = "Descr.";
			ColumnHeader3.Width = 149;
			// 
			// InkSelectGeneric
			// 
			AutoScaleDimensions = new System.Drawing.SizeF(6.0f, 13.0f);
			AutoScaleMode = AutoScaleMode.Font;
			ClientSize = new System.Drawing.Size(380, 557);
			Controls.Add(Label1);
			Controls.Add(btnOK);
			Controls.Add(btnCancel);
			Controls.Add(lvInks);
			Name = "InkSelectGeneric";
			Text = "Ink Select";
			ResumeLayout(false);
			PerformLayout();
		}

		internal ListViewReorderable _lvInks;

		internal virtual ListViewReorderable lvInks
		{
			get
			{
				return _lvInks;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				// Handlers are detached from the old list control before the new one is stored and
				// wired, so the reorder and key events follow whichever control is assigned.
				var value_ItemsReordered = new ListViewReorderable.ItemsReorderedEventHandler(lvInks_ItemsReordered);
				var value_KeyPress = new KeyPressEventHandler(lvInks_KeyPress);
				var withBlock = _lvInks;
				if (withBlock is object)
				{
					withBlock.ItemsReordered -= value_ItemsReordered;
					withBlock.KeyPress -= value_KeyPress;
				}

				_lvInks = value;
				withBlock = _lvInks;
				if (withBlock is object)
				{
					withBlock.ItemsReordered += value_ItemsReordered;
					withBlock.KeyPress += value_KeyPress;
				}
			}
		}

		internal Button _btnCancel;

		internal virtual Button btnCancel
		{
			get
			{
				return _btnCancel;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				var value_Click = new EventHandler(this.btnCancel_Click);
				var withBlock = _btnCancel;
				if (withBlock is object)
				{
					withBlock.Click -= value_Click;
				}

				_btnCancel = value;
				withBlock = _btnCancel;
				if (withBlock is object)
				{
					withBlock.Click += value_Click;
				}
			}
		}

		internal Button _btnOK;

		internal virtual Button btnOK
		{
			get
			{
				return _btnOK;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				var value_Click = new EventHandler(this.btnOK_Click);
				var withBlock = _btnOK;
				if (withBlock is object)
				{
					withBlock.Click -= value_Click;
				}

				_btnOK = value;
				withBlock = _btnOK;
				if (withBlock is object)
				{
					withBlock.Click += value_Click;
				}
			}
		}

		internal ColumnHeader _ColumnHeader1;

		internal virtual ColumnHeader ColumnHeader1
		{
			get
			{
				return _ColumnHeader1;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_ColumnHeader1 = value;
			}
		}

		internal ColumnHeader _ColumnHeader2;

		internal virtual ColumnHeader ColumnHeader2
		{
			get
			{
				return _ColumnHeader2;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_ColumnHeader2 = value;
			}
		}

		internal ColumnHeader _ColumnHeader3;

		internal virtual ColumnHeader ColumnHeader3
		{
			get
			{
				return _ColumnHeader3;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_ColumnHeader3 = value;
			}
		}

		internal Label _Label1;

		internal virtual Label Label1
		{
			get
			{
				return _Label1;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_Label1 = value;
			}
		}

		public InkSelectGeneric() : base()
		{
			// Subscribing to Load before InitializeComponent is harmless, because Load only fires
			// once the form is shown and the list already exists.
			Load += InkSelectGeneric_Load;
			InitializeComponent();
		}


		private void InkSelectGeneric_Load(object sender, EventArgs e)
		{
			// OrderByDescending on Contains puts palette entries used as inks (true) before unused
			// ones (false). ThenBy IndexOf sorts the used ones by ink slot, while unused ones all
			// give -1 and keep palette order because LINQ ordering is stable. For example, with a
			// palette of 4 and Inks {3,1}, the rows are 3, 1, 0, 2. The checked byte cast throws
			// once an index passes 255.
			var q = SpriteSet.Current.Palette.Select((col, i) => new { col = col, i = Conversions.ToInteger(i) }).OrderByDescending(pal => SpriteSet.Current.Inks.Contains(checked((byte)pal.i))).ThenBy(pal => SpriteSet.Current.Inks.IndexOf(checked((byte)pal.i)));
			foreach (var col in q)
			{
				// The first column is left blank here; annotateList writes the row position into
				// it.
				var lvi = lvInks.Items.Add("");
				// Without this, the swatch BackColor set on the palette sub-item would be ignored
				// in favour of the item's style.
				lvi.UseItemStyleForSubItems = false;
				var subItem = lvi.SubItems.Add(col.i.ToString("X2"));
				subItem.BackColor = col.col;
				// The Tag carries the palette index through every move and is the value OK reads
				// back.
				lvi.Tag = col.i;
				lvi.SubItems.Add("");
			}
			annotateList();
		}

		private void annotateList()
		{
			// Each row is paired with its current position, because labels depend on position
			// rather than on palette index.
			var q = lvInks.Items.Cast<ListViewItem>().Select((lvi, i) => new { lvi = lvi, i = Conversions.ToInteger(i) });
			foreach (var lvi in q)
			{
				var withBlock = lvi.lvi;
				// Only the first 16 positions get a number, matching the 16 rows that OK saves.
				if (lvi.i < 16)
				{
					withBlock.Text = lvi.i.ToString();
				}
				else
				{
					withBlock.Text = "";
				}
				// Index 2 is the description sub-item added last in Load.
				var subitem = withBlock.SubItems[2];
				// On other platforms the description text is left as it was.
				if (SpriteSet.Current.TargetPlatform == EPlatform.Amstrad_CPC)
				{
					if (lvi.i < 2)
					{
						// All modes are available for inks 0 and 1
						subitem.Text = "Modes 0,1,2";
					}
					else if (lvi.i < 4)
					{
						// Modes 0 and 1 are available for inks 2 and 3
						subitem.Text = "Modes 0,1";
					}
					else if (lvi.i < 16)
					{
						// Mode 0 is available for inks 4 to 15
						subitem.Text = "Modes 0";
					}
					else
					{
						subitem.Text = "Not available";
					}
				}
				else if (SpriteSet.Current.TargetPlatform == EPlatform.C64)
				{
					if (lvi.i == 2)
					{
						// Only positions 0, 1 and 2 get a C64 label; every other position is
						// cleared.
						subitem.Text = "Scr. Background"; // background colour
					}
					else if (lvi.i == 0)
					{
						subitem.Text = "Sprite Col 1"; // sprite multi col 1
					}
					else if (lvi.i == 1)
					{
						subitem.Text = "Sprite Col 2"; // sprite multi col 2
					}
					else
					{
						subitem.Text = "";
					} // sprite colour
				}
			}
		}

		private void lvInks_ItemsReordered(ArrayList DraggedItems, int NewIndex)
		{
			// A drag shifts row positions, so labels are recomputed; the event arguments are not
			// needed.
			annotateList();
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			var spr = SpriteSet.Current;
			// Take(16) means a list with fewer rows yields fewer inks. Conversions.ToByte turns
			// the int Tag back into a palette index.
			spr.Inks = lvInks.Items.OfType<ListViewItem>().Take(16).Select(lvi => Conversions.ToByte(lvi.Tag)).ToArray();
			DialogResult = DialogResult.OK;
		}

		private void btnCancel_Click(object sender, EventArgs e)
		{
			DialogResult = DialogResult.Cancel;
		}

		private void lvInks_KeyPress(object sender, KeyPressEventArgs e)
		{
			// '+' moves the selected row one place down (higher index) and '-' one place up.
			if (e.KeyChar == '+' | e.KeyChar == '-')
			{
				if (lvInks.SelectedItems.Count == 1)
				{
					var lvi = lvInks.SelectedItems[0];
					int idx = lvi.Index;
					idx = checked(idx + (e.KeyChar == '+' ? 1 : -1));
					// For example, with 20 rows and the last row selected, '+' gives idx 20, which
					// fails the bound, so nothing moves.
					if (idx >= 0 & idx < lvInks.Items.Count)
					{
						// The row is removed before it is inserted at the target index. Moving row
						// 5 with '+' removes it and reinserts it at 6, after the row that was
						// sixth.
						lvInks.Items.Remove(lvi);
						lvInks.Items.Insert(idx, lvi);
						annotateList();
						// The moved row is reselected and focus returned to the list so repeated
						// key presses keep moving the same row.
						lvi.Selected = true;
						lvInks.Focus();
					}
				}
			}
		}
	}
}
