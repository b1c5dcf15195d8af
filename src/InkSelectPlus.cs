/*
 * Edits the CPC+ ink values of an Amstrad sprite set in place. Each row shows the ink number, its
 * value in hex and a colour swatch. A double-click opens a colour picker and writes the converted
 * colour straight into PlusInks, then rebuilds the list. The side panel previews the selected
 * swatch. The constructor snapshots 16 ink values into _inksCopy so Cancel can copy them back,
 * while OK keeps the edits already written.
 */
using TELBEVAN.PlatformProviders;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Microsoft.VisualBasic.CompilerServices;

namespace TELBEVAN
{
	[DesignerGenerated()]
	public class InkSelectPlus : Form
	{

		// Form overrides dispose to clean up the component list.
		[DebuggerNonUserCode()]
		protected override void Dispose(bool disposing)
		{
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

		// Required by the Windows Form Designer
		private System.ComponentModel.IContainer components;

		// NOTE: The following procedure is required by the Windows Form Designer
		// It can be modified using the Windows Form Designer.  
		// Do not modify it using the code editor.
		[DebuggerStepThrough()]
		private void InitializeComponent()
		{
			btnCancel = new Button();
			btnOk = new Button();
			Label1 = new Label();
			Panel1 = new Panel();
			lvInks = new ListView();
			ColumnHeader2 = new ColumnHeader();
			ColumnHeader4 = new ColumnHeader();
			ColorDialog1 = new ColorDialog();
			SuspendLayout();
			// 
			// btnCancel
			// 
			btnCancel.Anchor = (AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Right);
			btnCancel.Location = new System.Drawing.Point(164, 445);
			btnCancel.Name = "btnCancel";
			btnCancel.Size = new System.Drawing.Size(75, 23);
			btnCancel.TabIndex = 0;
			btnCancel.Text = "Cancel";
			btnCancel.UseVisualStyleBackColor = true;
			// 
			// btnOk
			// 
			btnOk.Anchor = (AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Right);
			btnOk.Location = new System.Drawing.Point(83, 445);
			btnOk.Name = "btnOk";
			btnOk.Size = new System.Drawing.Size(75, 23);
			btnOk.TabIndex = 1;
			btnOk.Text = "OK";
			btnOk.UseVisualStyleBackColor = true;
			// 
			// Label1
			// 
			Label1.AutoSize = true;
			Label1.Location = new System.Drawing.Point(12, 6);
			Label1.Name = "Label1";
			Label1.Size = new System.Drawing.Size(134, 13);
			Label1.TabIndex = 8;
			Label1.Text = "Double-click ink to change";
			// 
			// Panel1
			// 
			Panel1.BorderStyle = BorderStyle.FixedSingle;
			Panel1.Location = new System.Drawing.Point(12, 345);
			Panel1.Name = "Panel1";
			Panel1.Size = new System.Drawing.Size(227, 93);
			Panel1.TabIndex = 7;
			// 
			// lvInks
			// 
			lvInks.Columns.AddRange(new ColumnHeader[] { ColumnHeader2, ColumnHeader4 });
			lvInks.HideSelection = false;
			lvInks.Location = new System.Drawing.Point(13, 22);
			lvInks.MultiSelect = false;
			lvInks.Name = "lvInks";
			lvInks.Size = new System.Drawing.Size(226, 317);
			lvInks.TabIndex = 6;
			lvInks.UseCompatibleStateImageBehavior = false;
			lvInks.View = View.Details;
			// 
			// ColumnHeader2
			// 
			ColumnHeader2.Text = "Ink";
			ColumnHeader2.Width = 52;
			// 
			// ColumnHeader4
			// 
			ColumnHeader4.Text = "Colour";
			ColumnHeader4.Width = 144;
			// 
			// ColorDialog1
			// 
			ColorDialog1.FullOpen = true;
			ColorDialog1.SolidColorOnly = true;
			// 
			// InkSelectPlus
			// 
			AutoScaleDimensions = new System.Drawing.SizeF(6.0f, 13.0f);
			AutoScaleMode = AutoScaleMode.Font;
			ClientSize = new System.Drawing.Size(251, 480);
			ControlBox = false;
			Controls.Add(Label1);
			Controls.Add(Panel1);
			Controls.Add(lvInks);
			Controls.Add(btnOk);
			Controls.Add(btnCancel);
			Name = "InkSelectPlus";
			StartPosition = FormStartPosition.CenterParent;
			Text = "CPC+ Palette";
			ResumeLayout(false);
			PerformLayout();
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

		internal Button _btnOk;

		internal virtual Button btnOk
		{
			get
			{
				return _btnOk;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				var value_Click = new EventHandler(this.btnOk_Click);
				var withBlock = _btnOk;
				if (withBlock is object)
				{
					withBlock.Click -= value_Click;
				}

				_btnOk = value;
				withBlock = _btnOk;
				if (withBlock is object)
				{
					withBlock.Click += value_Click;
				}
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

		internal Panel _Panel1;

		internal virtual Panel Panel1
		{
			get
			{
				return _Panel1;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_Panel1 = value;
			}
		}

		internal ListView _lvInks;

		internal virtual ListView lvInks
		{
			get
			{
				return _lvInks;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				var value_MouseDoubleClick = new MouseEventHandler(lvInks_MouseDoubleClick);
				var value_SelectedIndexChanged = new EventHandler(this.lvInks_SelectedIndexChanged);
				var withBlock = _lvInks;
				if (withBlock is object)
				{
					withBlock.MouseDoubleClick -= value_MouseDoubleClick;
					withBlock.SelectedIndexChanged -= value_SelectedIndexChanged;
				}

				_lvInks = value;
				withBlock = _lvInks;
				if (withBlock is object)
				{
					withBlock.MouseDoubleClick += value_MouseDoubleClick;
					withBlock.SelectedIndexChanged += value_SelectedIndexChanged;
				}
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

		internal ColumnHeader _ColumnHeader4;

		internal virtual ColumnHeader ColumnHeader4
		{
			get
			{
				return _ColumnHeader4;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_ColumnHeader4 = value;
			}
		}

		internal ColorDialog _ColorDialog1;

		internal virtual ColorDialog ColorDialog1
		{
			get
			{
				return _ColorDialog1;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_ColorDialog1 = value;
			}
		}

		/// <summary>
		/// The constructor casts to this type, so passing any other SpriteSet throws
		/// InvalidCastException.
		/// </summary>
		private AmstradSpriteSet _spriteSet;
		/// <summary>
		/// Holds the ink values as they were when the dialog opened; Array.Copy of 16 entries needs
		/// PlusInks to have at least 16.
		/// </summary>
		private ushort[] _inksCopy = new ushort[16];

		public InkSelectPlus(SpriteSet aSpriteSet) : base()
		{
			InitializeComponent();
			_spriteSet = (AmstradSpriteSet)aSpriteSet;
			buildInksList();
			// The snapshot is taken before the dialog can be shown, so it always reflects the
			// unedited inks.
			Array.Copy(_spriteSet.PlusInks, _inksCopy, 16);
		}

		private void buildInksList()
		{
			// Remembers the selected row so a rebuild keeps it selected; -1 matches no row when
			// nothing was selected.
			int idx = -1;
			if (lvInks.SelectedItems.Count > 0)
			{
				idx = lvInks.SelectedItems[0].Index;
			}
			lvInks.Items.Clear();
			int n = 0;
			foreach (var col in _spriteSet.PlusInks)
			{
				// The text combines the ink number and the value in at least three hex digits. For
				// example, ink 3 with value 0xF0 reads "3,&0F0".
				var lvi = lvInks.Items.Add(n.ToString() + ",&" + col.ToString("X3"));
				// This lets the swatch sub-item show its own BackColor instead of the item's
				// style.
				lvi.UseItemStyleForSubItems = false;
				lvi.SubItems.Add("").BackColor = CPCPlusSprite.PlusColourToColour(col);
				lvi.Tag = n;
				if (n == idx)
				{
					lvi.Selected = true;
				}
				n = checked(n + 1);
			}
		}

		private void lvInks_MouseDoubleClick(object sender, MouseEventArgs e)
		{
			if (lvInks.SelectedItems.Count == 1)
			{
				// The picker opens on the current ink colour, and the row index is used as the
				// PlusInks index.
				ColorDialog1.Color = CPCPlusSprite.PlusColourToColour(_spriteSet.PlusInks[lvInks.SelectedItems[0].Index]);
				if (ColorDialog1.ShowDialog() == DialogResult.OK)
				{
					// The new colour is written into the sprite set immediately; only Cancel's
					// restore undoes it.
					_spriteSet.PlusInks[lvInks.SelectedItems[0].Index] = CPCPlusSprite.ColourToPlusColour(ColorDialog1.Color);
					// The list is rebuilt so both the hex text and the swatch show the new value.
					buildInksList();
				}
			}
		}

		private void lvInks_SelectedIndexChanged(object sender, EventArgs e)
		{
			// With no selection the panel keeps the last colour it showed.
			if (lvInks.SelectedItems.Count == 1)
			{
				Panel1.BackColor = lvInks.SelectedItems[0].SubItems[1].BackColor;
			}
		}

		private void btnCancel_Click(object sender, EventArgs e)
		{
			// Edits were written straight into PlusInks, so Cancel copies the opening snapshot
			// back over them.
			Array.Copy(_inksCopy, _spriteSet.PlusInks, 16);
			DialogResult = DialogResult.Cancel;
		}

		private void btnOk_Click(object sender, EventArgs e)
		{
			// Nothing is copied here, because every accepted colour is already stored in PlusInks.
			DialogResult = DialogResult.OK;
		}
	}
}
