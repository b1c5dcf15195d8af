namespace TELBEVAN
{
    [global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
    partial class TELBEVANListView : global::System.Windows.Forms.UserControl
    {
        //UserControl overrides dispose to clean up the component list.
        [global::System.Diagnostics.DebuggerNonUserCode()]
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

        //Required by the Windows Form Designer
        private global::System.ComponentModel.IContainer components;

        [global::System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            this.components = new global::System.ComponentModel.Container();
            global::System.ComponentModel.ComponentResourceManager resources = new global::System.ComponentModel.ComponentResourceManager(typeof(TELBEVANListView));
            this.lvSprites = new ListViewReorderable();
            this.ColumnHeader1 = new global::System.Windows.Forms.ColumnHeader();
            this.ColumnHeader2 = new global::System.Windows.Forms.ColumnHeader();
            this.ColumnHeader3 = new global::System.Windows.Forms.ColumnHeader();
            this.ToolTip1 = new global::System.Windows.Forms.ToolTip(this.components);
            this.ToolStrip1 = new global::System.Windows.Forms.ToolStrip();
            this.btnNewSprite = new global::System.Windows.Forms.ToolStripButton();
            this.btnSpriteDelete = new global::System.Windows.Forms.ToolStripButton();
            this.btnSpriteProperties = new global::System.Windows.Forms.ToolStripButton();
            this.btnSpriteCopy = new global::System.Windows.Forms.ToolStripButton();
            this.ToolStripSeparator1 = new global::System.Windows.Forms.ToolStripSeparator();
            this.menuCustomCommands = new global::System.Windows.Forms.ToolStripDropDownButton();
            this.ToolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lvSprites
            // 
            this.lvSprites.AllowDrop = true;
            this.lvSprites.AllowReorder = true;
            this.lvSprites.Columns.AddRange(new global::System.Windows.Forms.ColumnHeader[] { this.ColumnHeader1, this.ColumnHeader2, this.ColumnHeader3 });
            this.lvSprites.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.lvSprites.FullRowSelect = true;
            this.lvSprites.HideSelection = false;
            this.lvSprites.LineColor = global::System.Drawing.Color.Red;
            this.lvSprites.Location = new global::System.Drawing.Point(0, 25);
            this.lvSprites.Name = "lvSprites";
            this.lvSprites.Size = new global::System.Drawing.Size(352, 456);
            this.lvSprites.TabIndex = 4;
            this.lvSprites.UseCompatibleStateImageBehavior = false;
            this.lvSprites.View = global::System.Windows.Forms.View.Details;
            // 
            // ColumnHeader1
            // 
            this.ColumnHeader1.Text = "Name";
            this.ColumnHeader1.Width = 159;
            // 
            // ColumnHeader2
            // 
            this.ColumnHeader2.Text = "Type";
            // 
            // ColumnHeader3
            // 
            this.ColumnHeader3.Text = "Size";
            // 
            // ToolStrip1
            // 
            this.ToolStrip1.Items.AddRange(new global::System.Windows.Forms.ToolStripItem[] { this.btnNewSprite, this.btnSpriteDelete, this.btnSpriteProperties, this.btnSpriteCopy, this.ToolStripSeparator1, this.menuCustomCommands });
            this.ToolStrip1.Location = new global::System.Drawing.Point(0, 0);
            this.ToolStrip1.Name = "ToolStrip1";
            this.ToolStrip1.Size = new global::System.Drawing.Size(352, 25);
            this.ToolStrip1.TabIndex = 6;
            this.ToolStrip1.Text = "ToolStrip1";
            // 
            // btnNewSprite
            // 
            this.btnNewSprite.DisplayStyle = global::System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnNewSprite.Image = (global::System.Drawing.Image)resources.GetObject("btnNewSprite.Image");
            this.btnNewSprite.ImageTransparentColor = global::System.Drawing.Color.Magenta;
            this.btnNewSprite.Name = "btnNewSprite";
            this.btnNewSprite.Size = new global::System.Drawing.Size(23, 22);
            this.btnNewSprite.Text = "Add new item...";
            // 
            // btnSpriteDelete
            // 
            this.btnSpriteDelete.DisplayStyle = global::System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnSpriteDelete.Image = (global::System.Drawing.Image)resources.GetObject("btnSpriteDelete.Image");
            this.btnSpriteDelete.ImageTransparentColor = global::System.Drawing.Color.Magenta;
            this.btnSpriteDelete.Name = "btnSpriteDelete";
            this.btnSpriteDelete.Size = new global::System.Drawing.Size(23, 22);
            this.btnSpriteDelete.Text = "Delete...";
            // 
            // btnSpriteProperties
            // 
            this.btnSpriteProperties.DisplayStyle = global::System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnSpriteProperties.Image = (global::System.Drawing.Image)resources.GetObject("btnSpriteProperties.Image");
            this.btnSpriteProperties.ImageTransparentColor = global::System.Drawing.Color.Magenta;
            this.btnSpriteProperties.Name = "btnSpriteProperties";
            this.btnSpriteProperties.Size = new global::System.Drawing.Size(23, 22);
            this.btnSpriteProperties.Text = "Properties...";
            // 
            // btnSpriteCopy
            // 
            this.btnSpriteCopy.DisplayStyle = global::System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnSpriteCopy.Image = (global::System.Drawing.Image)resources.GetObject("btnSpriteCopy.Image");
            this.btnSpriteCopy.ImageTransparentColor = global::System.Drawing.Color.Magenta;
            this.btnSpriteCopy.Name = "btnSpriteCopy";
            this.btnSpriteCopy.Size = new global::System.Drawing.Size(23, 22);
            this.btnSpriteCopy.Text = "Duplicate";
            // 
            // ToolStripSeparator1
            // 
            this.ToolStripSeparator1.Name = "ToolStripSeparator1";
            this.ToolStripSeparator1.Size = new global::System.Drawing.Size(6, 25);
            // 
            // menuCustomCommands
            // 
            this.menuCustomCommands.DisplayStyle = global::System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.menuCustomCommands.Image = (global::System.Drawing.Image)resources.GetObject("menuCustomCommands.Image");
            this.menuCustomCommands.ImageTransparentColor = global::System.Drawing.Color.Magenta;
            this.menuCustomCommands.Name = "menuCustomCommands";
            this.menuCustomCommands.Size = new global::System.Drawing.Size(29, 22);
            this.menuCustomCommands.Text = "Tools";
            // 
            // TELBEVANListView
            // 
            this.AutoScaleDimensions = new global::System.Drawing.SizeF(6.0F, 13.0F);
            this.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lvSprites);
            this.Controls.Add(this.ToolStrip1);
            this.Name = "TELBEVANListView";
            this.Size = new global::System.Drawing.Size(352, 481);
            this.ToolStrip1.ResumeLayout(false);
            this.ToolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        internal virtual ListViewReorderable lvSprites
        {
            [global::System.Diagnostics.DebuggerNonUserCode(), global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            get
            {
                return _lvSprites;
            }
            [global::System.Diagnostics.DebuggerNonUserCode(), global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                ListViewReorderable.ItemsReorderedEventHandler __lvSprites_ItemsReorderedHandler = new ListViewReorderable.ItemsReorderedEventHandler(lvSprites_ItemsReordered);
                global::System.EventHandler __lvSprites_ItemActivateHandler = new global::System.EventHandler(lvSprites_ItemActivate);
                global::System.EventHandler __lvSprites_SelectedIndexChangedHandler = new global::System.EventHandler(lvSprites_SelectedIndexChanged);
                if (_lvSprites != null)
                {
                    _lvSprites.ItemsReordered -= __lvSprites_ItemsReorderedHandler;
                    _lvSprites.ItemActivate -= __lvSprites_ItemActivateHandler;
                    _lvSprites.SelectedIndexChanged -= __lvSprites_SelectedIndexChangedHandler;
                }

                _lvSprites = value;
                if (_lvSprites != null)
                {
                    _lvSprites.ItemsReordered += __lvSprites_ItemsReorderedHandler;
                    _lvSprites.ItemActivate += __lvSprites_ItemActivateHandler;
                    _lvSprites.SelectedIndexChanged += __lvSprites_SelectedIndexChangedHandler;
                }
            }
        }
        private ListViewReorderable _lvSprites;
        internal virtual global::System.Windows.Forms.ColumnHeader ColumnHeader1
        {
            [global::System.Diagnostics.DebuggerNonUserCode(), global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            get
            {
                return _ColumnHeader1;
            }
            [global::System.Diagnostics.DebuggerNonUserCode(), global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _ColumnHeader1 = value;
            }
        }
        private global::System.Windows.Forms.ColumnHeader _ColumnHeader1;
        internal virtual global::System.Windows.Forms.ColumnHeader ColumnHeader2
        {
            [global::System.Diagnostics.DebuggerNonUserCode(), global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            get
            {
                return _ColumnHeader2;
            }
            [global::System.Diagnostics.DebuggerNonUserCode(), global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _ColumnHeader2 = value;
            }
        }
        private global::System.Windows.Forms.ColumnHeader _ColumnHeader2;
        internal virtual global::System.Windows.Forms.ColumnHeader ColumnHeader3
        {
            [global::System.Diagnostics.DebuggerNonUserCode(), global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            get
            {
                return _ColumnHeader3;
            }
            [global::System.Diagnostics.DebuggerNonUserCode(), global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _ColumnHeader3 = value;
            }
        }
        private global::System.Windows.Forms.ColumnHeader _ColumnHeader3;
        internal virtual global::System.Windows.Forms.ToolTip ToolTip1
        {
            [global::System.Diagnostics.DebuggerStepThrough(), global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            get
            {
                return _ToolTip1;
            }
            [global::System.Diagnostics.DebuggerStepThrough(), global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _ToolTip1 = value;
            }
        }
        private global::System.Windows.Forms.ToolTip _ToolTip1;
        internal virtual global::System.Windows.Forms.ToolStrip ToolStrip1
        {
            [global::System.Diagnostics.DebuggerNonUserCode(), global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            get
            {
                return _ToolStrip1;
            }
            [global::System.Diagnostics.DebuggerNonUserCode(), global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _ToolStrip1 = value;
            }
        }
        private global::System.Windows.Forms.ToolStrip _ToolStrip1;
        internal virtual global::System.Windows.Forms.ToolStripButton btnNewSprite
        {
            [global::System.Diagnostics.DebuggerNonUserCode(), global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            get
            {
                return _btnNewSprite;
            }
            [global::System.Diagnostics.DebuggerNonUserCode(), global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                global::System.EventHandler __btnNewSprite_ClickHandler = new global::System.EventHandler(btnAddNewSprite_Click);
                if (_btnNewSprite != null)
                {
                    _btnNewSprite.Click -= __btnNewSprite_ClickHandler;
                }

                _btnNewSprite = value;
                if (_btnNewSprite != null)
                {
                    _btnNewSprite.Click += __btnNewSprite_ClickHandler;
                }
            }
        }
        private global::System.Windows.Forms.ToolStripButton _btnNewSprite;
        internal virtual global::System.Windows.Forms.ToolStripButton btnSpriteDelete
        {
            [global::System.Diagnostics.DebuggerNonUserCode(), global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            get
            {
                return _btnSpriteDelete;
            }
            [global::System.Diagnostics.DebuggerNonUserCode(), global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                global::System.EventHandler __btnSpriteDelete_ClickHandler = new global::System.EventHandler(btnDeleteSprite_Click);
                if (_btnSpriteDelete != null)
                {
                    _btnSpriteDelete.Click -= __btnSpriteDelete_ClickHandler;
                }

                _btnSpriteDelete = value;
                if (_btnSpriteDelete != null)
                {
                    _btnSpriteDelete.Click += __btnSpriteDelete_ClickHandler;
                }
            }
        }
        private global::System.Windows.Forms.ToolStripButton _btnSpriteDelete;
        internal virtual global::System.Windows.Forms.ToolStripButton btnSpriteProperties
        {
            [global::System.Diagnostics.DebuggerNonUserCode(), global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            get
            {
                return _btnSpriteProperties;
            }
            [global::System.Diagnostics.DebuggerNonUserCode(), global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                global::System.EventHandler __btnSpriteProperties_ClickHandler = new global::System.EventHandler(btnRenameSprite_Click);
                if (_btnSpriteProperties != null)
                {
                    _btnSpriteProperties.Click -= __btnSpriteProperties_ClickHandler;
                }

                _btnSpriteProperties = value;
                if (_btnSpriteProperties != null)
                {
                    _btnSpriteProperties.Click += __btnSpriteProperties_ClickHandler;
                }
            }
        }
        private global::System.Windows.Forms.ToolStripButton _btnSpriteProperties;
        internal virtual global::System.Windows.Forms.ToolStripButton btnSpriteCopy
        {
            [global::System.Diagnostics.DebuggerNonUserCode(), global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            get
            {
                return _btnSpriteCopy;
            }
            [global::System.Diagnostics.DebuggerNonUserCode(), global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                global::System.EventHandler __btnSpriteCopy_ClickHandler = new global::System.EventHandler(btnCopySprite_Click);
                if (_btnSpriteCopy != null)
                {
                    _btnSpriteCopy.Click -= __btnSpriteCopy_ClickHandler;
                }

                _btnSpriteCopy = value;
                if (_btnSpriteCopy != null)
                {
                    _btnSpriteCopy.Click += __btnSpriteCopy_ClickHandler;
                }
            }
        }
        private global::System.Windows.Forms.ToolStripButton _btnSpriteCopy;
        internal virtual global::System.Windows.Forms.ToolStripSeparator ToolStripSeparator1
        {
            [global::System.Diagnostics.DebuggerNonUserCode(), global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            get
            {
                return _ToolStripSeparator1;
            }
            [global::System.Diagnostics.DebuggerNonUserCode(), global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _ToolStripSeparator1 = value;
            }
        }
        private global::System.Windows.Forms.ToolStripSeparator _ToolStripSeparator1;
        internal virtual global::System.Windows.Forms.ToolStripDropDownButton menuCustomCommands
        {
            [global::System.Diagnostics.DebuggerNonUserCode(), global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            get
            {
                return _menuCustomCommands;
            }
            [global::System.Diagnostics.DebuggerNonUserCode(), global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _menuCustomCommands = value;
            }
        }
        private global::System.Windows.Forms.ToolStripDropDownButton _menuCustomCommands;
    }
}
