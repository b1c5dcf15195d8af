/*
 * A dialog that lets the user assign palette colours to up to 16 ink slots of a sprite set. The
 * constructor fills the left list from the current palette, snapshots the set's 16 ink bytes and
 * builds the right list from the set's ink array, where 0xFF marks an empty slot. Double-clicking
 * a palette colour writes straight into that ink array and rebuilds the right list, so edits are
 * live. Cancel copies the snapshot back, while OK keeps the edits. Selecting a row in either list
 * shows its colour in the preview panel.
 */
using Microsoft.VisualBasic;
using System.Collections.Generic;
using System;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Microsoft.VisualBasic.CompilerServices;
namespace TELBEVAN
{
	/// <summary>
	/// Controls are created in InitializeComponent and wired to their handlers through the property
	/// setters below.
	/// </summary>
	[DesignerGenerated()]
	public class InkSelect : Form
	{
		/// <summary>
		/// The sprite set being edited; the double-click handler changes its Inks array in place.
		/// </summary>
		private SpriteSet _spriteSet;
		/// <summary>
		/// Snapshot of the first 16 ink bytes, taken in the constructor and copied back by Cancel
		/// to undo every change made in the dialog.
		/// </summary>
		private byte[] _inksCopy = new byte[16];
		/// <summary>
		/// Display names indexed by palette position; the constructor pairs palette entry x with
		/// name x, so item 3 reads "3 Red".
		/// </summary>
		private string[] _paletteNames = new string[] {
			"Black",
			"Blue",
			"Bright Blue",
			"Red",
			"Magenta",
			"Mauve",
			"Bright Red",
			"Purple",
			"Bright Magenta",
			"Green",
			"Cyan",
			"Sky Blue",
			"Yellow",
			"White",
			"Pastel Blue",
			"Orange",
			"Pink",
			"Pastel Magenta",
			"Bright Green",
			"Sea Green",
			"Bright Cyan",
			"Lime",
			"Pastel Green",
			"Pastel Cyan",
			"Bright Yellow",
			"Pastel Yellow",
			"Bright White"
		};

		[AccessedThroughProperty("lvPalette")]
		private System.Windows.Forms.ListView _lvPalette;
		[AccessedThroughProperty("lvInks")]
		private System.Windows.Forms.ListView _lvInks;
		[AccessedThroughProperty("ColumnHeader1")]
		private System.Windows.Forms.ColumnHeader _ColumnHeader1;
		[AccessedThroughProperty("ColumnHeader2")]
		private System.Windows.Forms.ColumnHeader _ColumnHeader2;
		[AccessedThroughProperty("btnCancel")]
		private System.Windows.Forms.Button _btnCancel;
		[AccessedThroughProperty("btnOk")]
		private System.Windows.Forms.Button _btnOk;
		[AccessedThroughProperty("Panel1")]
		private System.Windows.Forms.Panel _Panel1;
		[AccessedThroughProperty("ColumnHeader3")]
		private System.Windows.Forms.ColumnHeader _ColumnHeader3;
		[AccessedThroughProperty("ColumnHeader4")]
		private System.Windows.Forms.ColumnHeader _ColumnHeader4;
		[AccessedThroughProperty("ToolTip1")]
		private System.Windows.Forms.ToolTip _ToolTip1;
		[AccessedThroughProperty("Label1")]
		private System.Windows.Forms.Label _Label1;
		
		//Form overrides dispose to clean up the component list.
		[DebuggerNonUserCode()]
		protected override void Dispose(bool disposing)
		{
			try {
				// components owns the ToolTip created in InitializeComponent, so disposing the
				// container releases the tooltip too.
				if (disposing && components != null) {
					components.Dispose();
				}
			}
			finally {
				// The finally block makes the base form's disposal run even if disposing the
				// container throws.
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
			this.components = new System.ComponentModel.Container();
			this.lvPalette = new System.Windows.Forms.ListView();
			this.ColumnHeader1 = new System.Windows.Forms.ColumnHeader();
			this.ColumnHeader3 = new System.Windows.Forms.ColumnHeader();
			this.lvInks = new System.Windows.Forms.ListView();
			this.ColumnHeader2 = new System.Windows.Forms.ColumnHeader();
			this.ColumnHeader4 = new System.Windows.Forms.ColumnHeader();
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnOk = new System.Windows.Forms.Button();
			this.Panel1 = new System.Windows.Forms.Panel();
			this.ToolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.Label1 = new System.Windows.Forms.Label();
			this.SuspendLayout();
			//
			//lvPalette
			//
			this.lvPalette.Anchor = (System.Windows.Forms.AnchorStyles.Top | (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left));
			this.lvPalette.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
				this.ColumnHeader1,
				this.ColumnHeader3
			});
			this.lvPalette.HideSelection = false;
			this.lvPalette.Location = new System.Drawing.Point(12, 28);
			this.lvPalette.MultiSelect = false;
			this.lvPalette.Name = "lvPalette";
			this.lvPalette.Size = new System.Drawing.Size(227, 456);
			this.lvPalette.TabIndex = 0;
			this.lvPalette.UseCompatibleStateImageBehavior = false;
			this.lvPalette.View = System.Windows.Forms.View.Details;
			//
			//ColumnHeader1
			//
			this.ColumnHeader1.Text = "Palette";
			this.ColumnHeader1.Width = 155;
			//
			//ColumnHeader3
			//
			this.ColumnHeader3.Text = "Colour";
			//
			//lvInks
			//
			this.lvInks.Anchor = (System.Windows.Forms.AnchorStyles.Top | (System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));
			this.lvInks.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
				this.ColumnHeader2,
				this.ColumnHeader4
			});
			this.lvInks.HideSelection = false;
			this.lvInks.Location = new System.Drawing.Point(289, 28);
			this.lvInks.MultiSelect = false;
			this.lvInks.Name = "lvInks";
			this.lvInks.Size = new System.Drawing.Size(226, 317);
			this.lvInks.TabIndex = 1;
			this.lvInks.UseCompatibleStateImageBehavior = false;
			this.lvInks.View = System.Windows.Forms.View.Details;
			//
			//ColumnHeader2
			//
			this.ColumnHeader2.Text = "Ink";
			this.ColumnHeader2.Width = 52;
			//
			//ColumnHeader4
			//
			this.ColumnHeader4.Text = "Colour";
			this.ColumnHeader4.Width = 144;
			//
			//btnCancel
			//
			this.btnCancel.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
			this.btnCancel.Location = new System.Drawing.Point(439, 461);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 2;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.UseVisualStyleBackColor = true;
			//
			//btnOk
			//
			this.btnOk.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
			this.btnOk.Location = new System.Drawing.Point(358, 461);
			this.btnOk.Name = "btnOk";
			this.btnOk.Size = new System.Drawing.Size(75, 23);
			this.btnOk.TabIndex = 3;
			this.btnOk.Text = "OK";
			this.btnOk.UseVisualStyleBackColor = true;
			//
			//Panel1
			//
			this.Panel1.Anchor = (System.Windows.Forms.AnchorStyles.Top | (System.Windows.Forms.AnchorStyles.Bottom | (System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.Panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.Panel1.Location = new System.Drawing.Point(289, 351);
			this.Panel1.Name = "Panel1";
			this.Panel1.Size = new System.Drawing.Size(226, 104);
			this.Panel1.TabIndex = 4;
			this.ToolTip1.SetToolTip(this.Panel1, "Colour Preview");
			//
			//Label1
			//
			this.Label1.AutoSize = true;
			this.Label1.Location = new System.Drawing.Point(13, 12);
			this.Label1.Name = "Label1";
			this.Label1.Size = new System.Drawing.Size(380, 13);
			this.Label1.TabIndex = 5;
			this.Label1.Text = "Select an ink on the right to change, and double-click a colour on the left to s" + "et";
			//
			//InkSelect
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.SystemColors.Control;
			this.ClientSize = new System.Drawing.Size(527, 496);
			this.ControlBox = false;
			this.Controls.Add(this.Label1);
			this.Controls.Add(this.Panel1);
			this.Controls.Add(this.btnOk);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.lvInks);
			this.Controls.Add(this.lvPalette);
			this.MinimumSize = new System.Drawing.Size(543, 534);
			this.Name = "InkSelect";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Ink Selection";
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		/// <summary>
		/// The setter moves the double-click and selection handlers from the old list to the new
		/// one. Assigning the control in InitializeComponent is therefore what wires its events,
		/// and a replaced list keeps no handlers.
		/// </summary>
		internal virtual System.Windows.Forms.ListView lvPalette {
			get { return _lvPalette; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				MouseEventHandler value1 = this.lvPalette_MouseDoubleClick;
				EventHandler value2 = this.ListView1_SelectedIndexChanged;
				ListView temp_0 = this._lvPalette;
				if (temp_0 != null) {
					temp_0.MouseDoubleClick -= value1;
					temp_0.SelectedIndexChanged -= value2;
				}
				this._lvPalette = value;
				temp_0 = this._lvPalette;
				if (temp_0 != null) {
					temp_0.MouseDoubleClick += value1;
					temp_0.SelectedIndexChanged += value2;
				}
			}
		}
		
		/// <summary>
		/// As with lvPalette, the setter re-hooks the selection handler onto whichever list is
		/// assigned.
		/// </summary>
		internal virtual System.Windows.Forms.ListView lvInks {
			get { return _lvInks; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				EventHandler value1 = this.lvInks_SelectedIndexChanged;
				ListView temp_0 = this._lvInks;
				if (temp_0 != null) {
					temp_0.SelectedIndexChanged -= value1;
				}
				this._lvInks = value;
				temp_0 = this._lvInks;
				if (temp_0 != null) {
					temp_0.SelectedIndexChanged += value1;
				}
			}
		}
		
		internal virtual System.Windows.Forms.ColumnHeader ColumnHeader1 {
			get { return _ColumnHeader1; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				this._ColumnHeader1 = value;
			}
		}
		
		internal virtual System.Windows.Forms.ColumnHeader ColumnHeader2 {
			get { return _ColumnHeader2; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				this._ColumnHeader2 = value;
			}
		}
		
		/// <summary>
		/// Assigning a button hooks btnCancel_Click onto it and unhooks the handler from any
		/// previous button.
		/// </summary>
		internal virtual System.Windows.Forms.Button btnCancel {
			get { return _btnCancel; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				EventHandler value1 = this.btnCancel_Click;
				Button temp_0 = this._btnCancel;
				if (temp_0 != null) {
					temp_0.Click -= value1;
				}
				this._btnCancel = value;
				temp_0 = this._btnCancel;
				if (temp_0 != null) {
					temp_0.Click += value1;
				}
			}
		}
		
		internal virtual System.Windows.Forms.Button btnOk {
			get { return _btnOk; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				EventHandler value1 = this.btnOk_Click;
				Button temp_0 = this._btnOk;
				if (temp_0 != null) {
					temp_0.Click -= value1;
				}
				this._btnOk = value;
				temp_0 = this._btnOk;
				if (temp_0 != null) {
					temp_0.Click += value1;
				}
			}
		}
		
		internal virtual System.Windows.Forms.Panel Panel1 {
			get { return _Panel1; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				this._Panel1 = value;
			}
		}
		
		internal virtual System.Windows.Forms.ColumnHeader ColumnHeader3 {
			get { return _ColumnHeader3; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				this._ColumnHeader3 = value;
			}
		}
		
		internal virtual System.Windows.Forms.ColumnHeader ColumnHeader4 {
			get { return _ColumnHeader4; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				this._ColumnHeader4 = value;
			}
		}
		
		internal virtual System.Windows.Forms.ToolTip ToolTip1 {
			get { return _ToolTip1; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				this._ToolTip1 = value;
			}
		}

		internal virtual System.Windows.Forms.Label Label1 {
			get { return _Label1; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				this._Label1 = value;
			}
		}

		/// <summary>
		/// The palette list is built before the ink list because buildInksList indexes palette
		/// items by palette number to bold the ones in use.
		/// </summary>
		public InkSelect(SpriteSet aSpriteSet)
		{
			
			//This call is required by the Windows Form Designer.
			InitializeComponent();
			
			_spriteSet = aSpriteSet;
			
			int x = 0;
			// Items are added in palette order with Tag equal to their position, so item x, its
			// Tag and palette index x all match. The colour shows as the back colour of an empty
			// second column, which needs UseItemStyleForSubItems turned off.
			foreach (System.Drawing.Color col in SpriteSet.Current.Palette) {
				System.Windows.Forms.ListViewItem ListItem = lvPalette.Items.Add(x + " " + _paletteNames[x]);
				ListItem.UseItemStyleForSubItems = false;
				ListItem.SubItems.Add("").BackColor = col;
				ListItem.Tag = x;
				x++;
			}
			
			// This copies 16 bytes, so the set's Inks array must hold at least 16 entries.
			System.Array.Copy(_spriteSet.Inks, _inksCopy, 16);
			buildInksList();
		}
		
		/// <summary>
		/// Rebuilds the ink list from the set's Inks and bolds each palette colour in use. Example:
		/// Inks starting {4, 0xFF, 9} yields rows "0,4" and "2,9" with Tags 0 and 2, and palette
		/// items 4 and 9 turn bold.
		/// </summary>
		private void buildInksList()
		{
			lvInks.Items.Clear();
			// Every palette item is reset to the normal font first, so colours no longer used lose
			// their bold.
			foreach (System.Windows.Forms.ListViewItem i in lvPalette.Items)
				i.Font = lvPalette.Font;
			
			int i2 = 0;
			var colsArray = _spriteSet.Inks;
			for (int i3 = 0; i3 < colsArray.Length; i3++) {
				byte index = colsArray[i3];
				// 0xFF marks an unused slot: no row is added for it, but i2 still advances below,
				// so each row's Tag stays its slot number.
				if (index != 0xff) {
					System.Windows.Forms.ListViewItem ListItem;
					ListItem = lvInks.Items.Add(i2 + "," + index);
					ListItem.UseItemStyleForSubItems = false;
					// ElementAtOrDefault gives the default Color for an index past the end of the
					// palette instead of throwing.
					ListItem.SubItems.Add("").BackColor = SpriteSet.Current.Palette.ElementAtOrDefault(index);
					ListItem.Tag = i2;
					
					lvPalette.Items[System.Convert.ToInt32(index)].Font = new System.Drawing.Font(lvPalette.Font, System.Drawing.FontStyle.Bold);
				}
				i2++;
			}
		}
		
		/// <summary>
		/// With fewer than 16 rows shown, the chosen colour goes into the lowest slot from 0 to 15
		/// that holds 255, and any ink selection is ignored. Only when 16 rows are shown does it
		/// replace the selected ink; with no ink selected, nothing changes.
		/// </summary>
		private void lvPalette_MouseDoubleClick(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if (lvPalette.SelectedItems.Count == 1) {
				if (lvInks.Items.Count < 16) {
					// Add new ink
					int i = 0;
					do {
						if (_spriteSet.Inks[i] == 255) {
							_spriteSet.Inks[i] = Conversions.ToByte(lvPalette.SelectedItems[0].Tag);
							break;
						}
						i++;
					} while (i <= 15);
				} else {
					if (lvInks.SelectedItems.Count == 1) {
						// The selected row's Tag is its slot number, set in buildInksList, so this
						// overwrites exactly that slot.
						_spriteSet.Inks[Conversions.ToInteger(lvInks.SelectedItems[0].Tag)] = Conversions.ToByte(lvPalette.SelectedItems[0].Tag);
					}
				}
				// The list is rebuilt after any change so that rows, Tags and bold palette entries
				// match the updated Inks.
				buildInksList();
			}
		}
		
		private void ListView1_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (lvPalette.SelectedItems.Count == 1) {
				// SubItems[1] is the swatch column whose back colour was set from the palette.
				Panel1.BackColor = lvPalette.SelectedItems[0].SubItems[1].BackColor;
			}
		}
		
		private void lvInks_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (lvInks.SelectedItems.Count == 1) {
				// Same preview for an ink row, whose swatch holds the colour of its palette index.
				Panel1.BackColor = lvInks.SelectedItems[0].SubItems[1].BackColor;
			}
		}
		
		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			// The snapshot is restored to undo the in-place edits before closing; setting
			// DialogResult closes a modally shown form.
			System.Array.Copy(_inksCopy, _spriteSet.Inks, 16);
			DialogResult = System.Windows.Forms.DialogResult.Cancel;
		}
		
		private void btnOk_Click(object sender, System.EventArgs e)
		{
			// Inks were already updated in place, so OK only reports acceptance.
			DialogResult = System.Windows.Forms.DialogResult.OK;
		}
	}
}
