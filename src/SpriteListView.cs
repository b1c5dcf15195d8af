/*
 * A WinForms control that lists the sprites of SpriteSet.Current in a reorderable details view
 * showing name, category and width*height, with a toolbar to add, delete, edit and duplicate
 * sprites. Each handler changes SpriteSet.Current.ImageList first and then calls
 * populateSpriteList, which rebuilds every row from that list and raises SpriteListChanged when
 * the rows differ from before. The field _selectedSprite is the shared state: selection, add,
 * delete and reorder set it, the toolbar handlers act on it, and each rebuild reselects the row
 * whose sprite equals it. Controls are assigned through properties whose setters hook their event
 * handlers, so this wiring exists only after InitializeComponent has assigned them.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using Microsoft.VisualBasic;

namespace TELBEVAN;

[global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
public class SpriteListView : UserControl
{
    /// <summary>
    /// Backing fields for the designer controls; InitializeComponent assigns through the matching
    /// properties, because only those setters attach the event handlers, so writing a field
    /// directly leaves that control unwired.
    /// </summary>
    private ListViewReorderable _lvSprites;
    private ColumnHeader _ColumnHeader1;
    private ColumnHeader _ColumnHeader2;
    private ColumnHeader _ColumnHeader3;
    private ToolTip _ToolTip1;
    private ToolStrip _ToolStrip1;
    private ToolStripButton _btnNewSprite;
    private ToolStripButton _btnSpriteDelete;
    private ToolStripButton _btnSpriteProperties;
    private ToolStripButton _btnSpriteCopy;
    private ToolStripSeparator _ToolStripSeparator1;
    private ToolStripDropDownButton _menuCustomCommands;
    /// <summary>
    /// Delegate storage behind the two public events; both are invoked with ?. so nothing happens
    /// while no one has subscribed.
    /// </summary>
    private SpritesSelectedEventHandler SpritesSelectedEvent;
    private SpriteListChangedEventHandler SpriteListChangedEvent;

    public SpriteListView()
    {

        // This call is required by the designer.
        InitializeComponent();

        // Add any initialization after the InitializeComponent() call
        _selectedSprite = null;
    }

    // UserControl overrides dispose to clean up the component list.
    [DebuggerNonUserCode()]
    protected override void Dispose(bool disposing)
    {
        // The finally block makes the base control dispose even if disposing the component
        // container throws.
        try
        {
            if (disposing && components is not null)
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
    private IContainer components;

    // NOTE: The following procedure is required by the Windows Form Designer
    // It can be modified using the Windows Form Designer.  
    // Do not modify it using the code editor.
    [DebuggerStepThrough()]
    private void InitializeComponent()
    {
        components = new System.ComponentModel.Container();
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SpriteListView));
        lvSprites = new ListViewReorderable();
        ColumnHeader1 = new ColumnHeader();
        ColumnHeader2 = new ColumnHeader();
        ColumnHeader3 = new ColumnHeader();
        ToolTip1 = new ToolTip(components);
        ToolStrip1 = new ToolStrip();
        btnNewSprite = new ToolStripButton();
        btnSpriteDelete = new ToolStripButton();
        btnSpriteProperties = new ToolStripButton();
        btnSpriteCopy = new ToolStripButton();
        ToolStripSeparator1 = new ToolStripSeparator();
        menuCustomCommands = new ToolStripDropDownButton();
        ToolStrip1.SuspendLayout();
        SuspendLayout();
        // 
        // lvSprites
        // 
        lvSprites.AllowDrop = true;
        lvSprites.AllowReorder = true;
        lvSprites.Columns.AddRange(new ColumnHeader[] { ColumnHeader1, ColumnHeader2, ColumnHeader3 });
        lvSprites.Dock = DockStyle.Fill;
        lvSprites.FullRowSelect = true;
        lvSprites.HideSelection = false;
        lvSprites.LineColor = Color.Red;
        lvSprites.Location = new Point(0, 25);
        lvSprites.Name = "lvSprites";
        lvSprites.Size = new Size(352, 456);
        lvSprites.TabIndex = 4;
        lvSprites.UseCompatibleStateImageBehavior = false;
        lvSprites.View = View.Details;
        // 
        // ColumnHeader1
        // 
        ColumnHeader1.Text = "Name";
        ColumnHeader1.Width = 159;
        // 
        // ColumnHeader2
        // 
        ColumnHeader2.Text = "Type";
        // 
        // ColumnHeader3
        // 
        ColumnHeader3.Text = "Size";
        // 
        // ToolStrip1
        // 
        ToolStrip1.Items.AddRange(new ToolStripItem[] { btnNewSprite, btnSpriteDelete, btnSpriteProperties, btnSpriteCopy, ToolStripSeparator1, menuCustomCommands });
        ToolStrip1.Location = new Point(0, 0);
        ToolStrip1.Name = "ToolStrip1";
        ToolStrip1.Size = new Size(352, 25);
        ToolStrip1.TabIndex = 6;
        ToolStrip1.Text = "ToolStrip1";
        // 
        // btnNewSprite
        // 
        btnNewSprite.DisplayStyle = ToolStripItemDisplayStyle.Image;
        btnNewSprite.Image = (Image)resources.GetObject("btnNewSprite.Image");
        btnNewSprite.ImageTransparentColor = Color.Magenta;
        btnNewSprite.Name = "btnNewSprite";
        btnNewSprite.Size = new Size(23, 22);
        btnNewSprite.Text = "Add a new sprite/image";
        // 
        // btnSpriteDelete
        // 
        btnSpriteDelete.DisplayStyle = ToolStripItemDisplayStyle.Image;
        btnSpriteDelete.Image = (Image)resources.GetObject("btnSpriteDelete.Image");
        btnSpriteDelete.ImageTransparentColor = Color.Magenta;
        btnSpriteDelete.Name = "btnSpriteDelete";
        btnSpriteDelete.Size = new Size(23, 22);
        btnSpriteDelete.Text = "Delete Sprite";
        // 
        // btnSpriteProperties
        // 
        btnSpriteProperties.DisplayStyle = ToolStripItemDisplayStyle.Image;
        btnSpriteProperties.Image = (Image)resources.GetObject("btnSpriteProperties.Image");
        btnSpriteProperties.ImageTransparentColor = Color.Magenta;
        btnSpriteProperties.Name = "btnSpriteProperties";
        btnSpriteProperties.Size = new Size(23, 22);
        btnSpriteProperties.Text = "Sprite Properties...";
        // 
        // btnSpriteCopy
        // 
        btnSpriteCopy.DisplayStyle = ToolStripItemDisplayStyle.Image;
        btnSpriteCopy.Image = (Image)resources.GetObject("btnSpriteCopy.Image");
        btnSpriteCopy.ImageTransparentColor = Color.Magenta;
        btnSpriteCopy.Name = "btnSpriteCopy";
        btnSpriteCopy.Size = new Size(23, 22);
        btnSpriteCopy.Text = "Duplicate Sprite";
        // 
        // ToolStripSeparator1
        // 
        ToolStripSeparator1.Name = "ToolStripSeparator1";
        ToolStripSeparator1.Size = new Size(6, 25);
        // 
        // menuCustomCommands
        // 
        menuCustomCommands.DisplayStyle = ToolStripItemDisplayStyle.Image;
        menuCustomCommands.Image = (Image)resources.GetObject("menuCustomCommands.Image");
        menuCustomCommands.ImageTransparentColor = Color.Magenta;
        menuCustomCommands.Name = "menuCustomCommands";
        menuCustomCommands.Size = new Size(29, 22);
        menuCustomCommands.Text = "Tools";
        // 
        // SpriteListView
        // 
        AutoScaleDimensions = new SizeF(6.0f, 13.0f);
        AutoScaleMode = AutoScaleMode.Font;
        Controls.Add(lvSprites);
        Controls.Add(ToolStrip1);
        Name = "SpriteListView";
        Size = new Size(352, 481);
        ToolStrip1.ResumeLayout(false);
        ToolStrip1.PerformLayout();
        ResumeLayout(false);
        PerformLayout();
    }

    internal virtual ListViewReorderable lvSprites
    {
        [MethodImpl(MethodImplOptions.Synchronized)]
        get
        {
            return _lvSprites;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        set
        {
            // Delegates to the same method on the same instance compare equal, so the -= calls
            // detach exactly what an earlier assignment attached and reassigning the list view
            // never leaves duplicate subscriptions.
            EventHandler handler = lvSprites_SelectedIndexChanged;
            EventHandler handler2 = lvSprites_ItemActivate;
            ListViewReorderable.ItemsReorderedEventHandler handler3 = lvSprites_ItemsReordered;

            if (_lvSprites != null)
            {
                _lvSprites.SelectedIndexChanged -= handler;
                _lvSprites.ItemActivate -= handler2;
                _lvSprites.ItemsReordered -= handler3;
            }

            _lvSprites = value;

            if (_lvSprites != null)
            {
                _lvSprites.SelectedIndexChanged += handler;
                _lvSprites.ItemActivate += handler2;
                _lvSprites.ItemsReordered += handler3;
            }
        }
    }

    internal virtual ColumnHeader ColumnHeader1
    {
        [MethodImpl(MethodImplOptions.Synchronized)]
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

    internal virtual ColumnHeader ColumnHeader2
    {
        [MethodImpl(MethodImplOptions.Synchronized)]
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

    internal virtual ColumnHeader ColumnHeader3
    {
        [MethodImpl(MethodImplOptions.Synchronized)]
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

    internal virtual ToolTip ToolTip1
    {
        [MethodImpl(MethodImplOptions.Synchronized)]
        get
        {
            return _ToolTip1;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        set
        {
            _ToolTip1 = value;
        }
    }

    internal virtual ToolStrip ToolStrip1
    {
        [MethodImpl(MethodImplOptions.Synchronized)]
        get
        {
            return _ToolStrip1;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        set
        {
            _ToolStrip1 = value;
        }
    }

    internal virtual ToolStripButton btnNewSprite
    {
        [MethodImpl(MethodImplOptions.Synchronized)]
        get
        {
            return _btnNewSprite;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        set
        {
            EventHandler handler = btnAddNewSprite_Click;
            if (_btnNewSprite != null)
            {
                _btnNewSprite.Click -= handler;
            }

            _btnNewSprite = value;
            if (_btnNewSprite != null)
            {
                _btnNewSprite.Click += handler;
            }
        }
    }

    internal virtual ToolStripButton btnSpriteDelete
    {
        [MethodImpl(MethodImplOptions.Synchronized)]
        get
        {
            return _btnSpriteDelete;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        set
        {
            EventHandler handler = btnDeleteSprite_Click;
            if (_btnSpriteDelete != null)
            {
                _btnSpriteDelete.Click -= handler;
            }

            _btnSpriteDelete = value;
            if (_btnSpriteDelete != null)
            {
                _btnSpriteDelete.Click += handler;
            }
        }
    }

    internal virtual ToolStripButton btnSpriteProperties
    {
        [MethodImpl(MethodImplOptions.Synchronized)]
        get
        {
            return _btnSpriteProperties;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        set
        {
            // The properties button is wired to btnRenameSprite_Click, which opens the selected
            // sprite's edit form.
            EventHandler handler = btnRenameSprite_Click;
            if (_btnSpriteProperties != null)
            {
                _btnSpriteProperties.Click -= handler;
            }

            _btnSpriteProperties = value;
            if (_btnSpriteProperties != null)
            {
                _btnSpriteProperties.Click += handler;
            }
        }
    }

    internal virtual ToolStripButton btnSpriteCopy
    {
        [MethodImpl(MethodImplOptions.Synchronized)]
        get
        {
            return _btnSpriteCopy;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        set
        {
            EventHandler handler = btnCopySprite_Click;
            if (_btnSpriteCopy != null)
            {
                _btnSpriteCopy.Click -= handler;
            }

            _btnSpriteCopy = value;
            if (_btnSpriteCopy != null)
            {
                _btnSpriteCopy.Click += handler;
            }
        }
    }

    internal virtual ToolStripSeparator ToolStripSeparator1
    {
        [MethodImpl(MethodImplOptions.Synchronized)]
        get
        {
            return _ToolStripSeparator1;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        set
        {
            _ToolStripSeparator1 = value;
        }
    }

    /// <summary>
    /// No handler is wired here; the drop-down items are rebuilt for each single-sprite selection
    /// in lvSprites_SelectedIndexChanged.
    /// </summary>
    internal virtual ToolStripDropDownButton menuCustomCommands
    {
        [MethodImpl(MethodImplOptions.Synchronized)]
        get
        {
            return _menuCustomCommands;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        set
        {
            _menuCustomCommands = value;
        }
    }

    /// <summary>
    /// Raised by populateSpriteList when the rebuilt rows differ from the previous ones, and by the
    /// reorder handler after a move.
    /// </summary>
    public delegate void SpriteListChangedEventHandler();

    public event SpriteListChangedEventHandler SpriteListChanged
    {
        [MethodImpl(MethodImplOptions.Synchronized)]
        add
        {
            SpriteListChangedEvent += value;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        remove
        {
            SpriteListChangedEvent -= value;
        }
    }
    /// <summary>
    /// Receives the selected sprites each time the list view selection changes, and the edited
    /// sprite alone after the edit form closes with OK.
    /// </summary>
    public delegate void SpritesSelectedEventHandler(IEnumerable<SpriteBase> sprites);

    public event SpritesSelectedEventHandler SpritesSelected
    {
        [MethodImpl(MethodImplOptions.Synchronized)]
        add
        {
            SpritesSelectedEvent += value;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        remove
        {
            SpritesSelectedEvent -= value;
        }
    }
    /// <summary>
    /// The sprite the toolbar buttons act on, and the one populateSpriteList reselects when
    /// rebuilding; null means nothing to edit, delete or copy.
    /// </summary>
    private SpriteBase _selectedSprite;

    public void populateSpriteList()
    {
        // With no current sprite set the toolbar is disabled and the method returns early, leaving
        // the existing rows as they are.
        ToolStrip1.Enabled = SpriteSet.Current != null;
        if (SpriteSet.Current is null)
        {
            return;
        }

        // Get old list
        var oldSprites = lvSprites.Items.Cast<ListViewItem>().Select(lvi => (SpriteBase)lvi.Tag).ToList();
        // Sprites, names and count are captured before Clear so the rebuilt rows can be compared
        // against them at the end.
        var oldOrder = lvSprites.Items.Cast<ListViewItem>().Select(lvi => lvi.Text).ToList();
        int oldItemCount = lvSprites.Items.Count;

        // Update the listview
        lvSprites.SuspendLayout();
        // BeginUpdate and EndUpdate stop the list view from redrawing for every item added during
        // the rebuild.
        lvSprites.BeginUpdate();
        lvSprites.Items.Clear();
        foreach (var sprite in SpriteSet.Current.ImageList)
        {
            var lvi = lvSprites.Items.Add(sprite.Name);
            lvi.SubItems.Add(sprite.Category);
            // A sprite 32 wide and 16 high shows "32*16" in the Size column.
            lvi.SubItems.Add((string)(sprite.Width + "*" + sprite.Height));
            lvi.Tag = sprite;
            // Selection is restored by comparing each sprite with _selectedSprite using ==, so a
            // sprite removed from ImageList leaves no row selected.
            if (sprite == _selectedSprite)
                lvi.Selected = true;
        }
        lvSprites.EndUpdate();
        lvSprites.ResumeLayout();

        // Scrolls so the first selected row is in view after the rebuild.
        if (lvSprites.SelectedItems.Count > 0) lvSprites.SelectedItems[0].EnsureVisible();

        // Fire the "list changed" event
        if ((oldItemCount != lvSprites.Items.Count)
            || !oldSprites.SequenceEqual(lvSprites.Items.Cast<ListViewItem>().Select(lvi => (SpriteBase)lvi.Tag))
            || !oldOrder.SequenceEqual(lvSprites.Items.Cast<ListViewItem>().Select(lvi => lvi.Text)))
        {
            // Raised if the count, the sequence of sprites or the sequence of names differs;
            // renaming one sprite changes only a row's text and still raises it, while a rebuild
            // with the same sprites and names in the same order raises nothing.
            SpriteListChangedEvent?.Invoke();
        }
    }

    /// <summary>
    /// Drags of more than one item skip the whole body, so ImageList is left as it was.
    /// </summary>
    private void lvSprites_ItemsReordered(ArrayList DraggedItems, int NewIndex)
    {
        // Get the single selected sprite
        if (DraggedItems.Count == 1)
        {
            // The dragged row's Tag holds its SpriteBase, as set in populateSpriteList.
            var activeSprite = (SpriteBase)((ListViewItem)DraggedItems[0]).Tag;

            // Update the SpriteBase collection directly instead of shuffling everything around
            NewIndex = lvSprites.Items.Cast<ListViewItem>().Select(lvi => (SpriteBase)lvi.Tag).IndexOf(activeSprite);
            // The incoming NewIndex is replaced by the dragged sprite's position among the list
            // view's row tags, and the sprite is moved to that position in ImageList; a negative
            // position leaves ImageList unchanged.
            if (NewIndex >= 0)
            {
                SpriteSet.Current.ImageList.Remove(activeSprite);
                SpriteSet.Current.ImageList.Insert(NewIndex, activeSprite);
            }

            // Highlight the active sprite
            _selectedSprite = (DraggedItems.Count == 1) ? (SpriteBase)((ListViewItem)DraggedItems[0]).Tag : _selectedSprite;

            // Repopulate and fire the event
            populateSpriteList();
            // Raised here whatever populateSpriteList detected, so subscribers can receive
            // SpriteListChanged twice for one drag.
            SpriteListChangedEvent?.Invoke();
        }
    }

    /// <summary>
    /// Activating a row, by double-click or Enter, goes through the properties button so it runs
    /// the same edit path as the toolbar.
    /// </summary>
    private void lvSprites_ItemActivate(object sender, EventArgs e)
    {
        // Perform the Click event on the Properties button
        btnSpriteProperties.PerformClick();
    }

    private void lvSprites_SelectedIndexChanged(object sender, EventArgs e)
    {
        // Get the selected sprites
        var sprites = lvSprites.SelectedItems.Cast<ListViewItem>().Select(lvi => (SpriteBase)lvi.Tag);
        // sprites is a deferred query over SelectedItems: FirstOrDefault, the event subscribers,
        // Count and First each enumerate it again and see the selection as it is at that moment;
        // with nothing selected _selectedSprite becomes null.
        _selectedSprite = sprites.FirstOrDefault();

        // Raise the event
        SpritesSelectedEvent?.Invoke(sprites);

        // Hide custom menu commands
        menuCustomCommands.Visible = false;
        // The tools menu is shown only for exactly one selected sprite that has at least one
        // custom command; otherwise it stays hidden with whatever items it held before.
        if (sprites.Count() == 1)
        {
            var custom = sprites.First().CustomCommands;
            if (custom is not null && custom.Any())
            {
                // Add the commands
                menuCustomCommands.DropDownItems.Clear();
                foreach (var command in custom)
                {
                    // Each command's Key becomes the menu text and its Value is the function
                    // called when that item is clicked.
                    var newMenuItem = menuCustomCommands.DropDownItems.Add(command.Key);
                    var func = command.Value;
                    newMenuItem.Click += (clickSender, clickArgs) =>
                    {
                        // A true result from the command repaints this control; it does not
                        // rebuild the rows from ImageList.
                        if (func())
                            this.Refresh();
                    };
                }

                // Show it
                menuCustomCommands.Visible = true;
            }
        }
    }

    /// <summary>
    /// A null result from the dialog adds nothing; otherwise the new sprite is appended to the end
    /// of ImageList and selected.
    /// </summary>
    private void btnAddNewSprite_Click(object sender, EventArgs e)
    {
        // Show
        var sprite = SpriteSet.Current.ShowNewSpriteDialog();

        // Did we successfully supply a new sprite?
        if (sprite is not null)
        {
            SpriteSet.Current.ImageList.Add(sprite);
            _selectedSprite = sprite;
            // The row count grows, so this rebuild raises SpriteListChanged.
            populateSpriteList();
        }
    }

    private void btnRenameSprite_Click(object sender, EventArgs e)
    {
        if (_selectedSprite is not null)
        {
            if (_selectedSprite.ShowEditForm() == DialogResult.OK)
            {
                populateSpriteList();
                // Subscribers are handed only the edited sprite, even if several rows were
                // selected when the edit began.
                SpritesSelectedEvent?.Invoke(new SpriteBase[] { _selectedSprite });
            }
        }
    }

    private void btnDeleteSprite_Click(object sender, EventArgs e)
    {
        if (_selectedSprite is not null && Interaction.MsgBox("Are you sure you want to delete " + _selectedSprite.Name + "?", MsgBoxStyle.Question | MsgBoxStyle.OkCancel | MsgBoxStyle.AbortRetryIgnore) == MsgBoxResult.Yes)
        {
            SpriteSet.Current.ImageList.Remove(_selectedSprite);
            // After removal the selection moves to the first remaining sprite, or to null when the
            // list is now empty.
            if (SpriteSet.Current.ImageList.Count > 0)
                _selectedSprite = SpriteSet.Current.ImageList[0];
            else
                _selectedSprite = null;
            populateSpriteList();
        }
    }

    private void btnCopySprite_Click(object sender, EventArgs e)
    {
        if (_selectedSprite is not null)
        {
            // _selectedSprite is left on the original sprite, so the rebuild keeps the original
            // highlighted rather than the copy.
            SpriteSet.Current.addCopy(_selectedSprite);
            // Refresh
            populateSpriteList();
            this.Refresh();
        }
    }
}
