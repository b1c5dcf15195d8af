/*
 * Lists objects supplied through callbacks and offers toolbar actions to add, delete, edit and
 * duplicate them, plus per-object custom commands. Initialize stores three callbacks (fetch the
 * items, create a new one, persist a new order) and then builds the list. Each later action
 * changes data through the objects or the callbacks and then calls populateList, which rebuilds
 * every row from the fetch callback. _selectedSprite is shared state: selection changes, new items
 * and populateList's toSelect set it, and the toolbar handlers read it. Initialize must run before
 * populateList runs while SpriteSet.Current is non-null, because the callbacks are invoked
 * directly.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace TELBEVAN
{
    public partial class TELBEVANListView : UserControl
    {
        public delegate void SpritesSelectedEventHandler(IEnumerable<BaseTELBEVANObject> sprites);

        public delegate void SpriteListChangedEventHandler();
        /// <summary>
        /// The one object the toolbar buttons act on; with several rows selected it holds only the
        /// first.
        /// </summary>
        private BaseTELBEVANObject _selectedSprite;

        public TELBEVANListView()
        {
            _selectedSprite = null;
            InitializeComponent();
        }

        private Func<IEnumerable<BaseTELBEVANObject>> _getItemsFn;
        private Func<BaseTELBEVANObject> _newItemFn;
        private Action<IList<BaseTELBEVANObject>> _reorderedFn;

        private SpritesSelectedEventHandler SpritesSelectedEvent;
        /// <summary>
        /// Lock-free subscription: it builds the combined delegate from a snapshot and swaps it in
        /// only if the field still holds that snapshot, otherwise it retries with the newer value,
        /// so concurrent adds or removes are not lost.
        /// </summary>
        public event SpritesSelectedEventHandler SpritesSelected
        {
            add
            {
                var v = SpritesSelectedEvent;
                SpritesSelectedEventHandler w;
                do
                {
                    w = v;
                    SpritesSelectedEventHandler x = w + value;
                    v = System.Threading.Interlocked.CompareExchange(ref SpritesSelectedEvent, x, w);
                }
                while ((object)v != (object)w);
            }
            remove
            {
                var v = SpritesSelectedEvent;
                SpritesSelectedEventHandler w;
                do
                {
                    w = v;
                    SpritesSelectedEventHandler x = w - value;
                    v = System.Threading.Interlocked.CompareExchange(ref SpritesSelectedEvent, x, w);
                }
                while ((object)v != (object)w);
            }
        }
        private SpriteListChangedEventHandler SpriteListChangedEvent;
        /// <summary>
        /// Same compare-exchange retry loop as SpritesSelected.
        /// </summary>
        public event SpriteListChangedEventHandler SpriteListChanged
        {
            add
            {
                var v = SpriteListChangedEvent;
                SpriteListChangedEventHandler w;
                do
                {
                    w = v;
                    SpriteListChangedEventHandler x = w + value;
                    v = System.Threading.Interlocked.CompareExchange(ref SpriteListChangedEvent, x, w);
                }
                while ((object)v != (object)w);
            }
            remove
            {
                var v = SpriteListChangedEvent;
                SpriteListChangedEventHandler w;
                do
                {
                    w = v;
                    SpriteListChangedEventHandler x = w - value;
                    v = System.Threading.Interlocked.CompareExchange(ref SpriteListChangedEvent, x, w);
                }
                while ((object)v != (object)w);
            }
        }

        public void Initialize(Func<IEnumerable<BaseTELBEVANObject>> getItemsFn, Func<BaseTELBEVANObject> newItemFn, Action<IList<BaseTELBEVANObject>> reorderedFn)
        {
            _getItemsFn = getItemsFn;
            _newItemFn = newItemFn;
            _reorderedFn = reorderedFn;

            populateList();
        }

        /// <summary>
        /// toSelect is adopted only if the fetched items contain it; otherwise the previous
        /// _selectedSprite stays selected.
        /// </summary>
        public void populateList(BaseTELBEVANObject toSelect = null)
        {
            ToolStrip1.Enabled = SpriteSet.Current != null;

            if (SpriteSet.Current != null)
            {
                // Saves the scroll position as the index of the top visible row, because clearing
                // the items loses it.
                int? topItem = lvSprites.TopItem?.Index;

                IEnumerable<BaseTELBEVANObject> sprites = _getItemsFn();
                if (toSelect != null && sprites.Contains(toSelect))
                {
                    _selectedSprite = toSelect;
                }

                // Snapshots the row objects and texts before clearing, for the change check at the
                // end.
                var spritesEnum = lvSprites.Items.Cast<ListViewItem>().Select(lvi => (BaseTELBEVANObject)lvi.Tag).ToList();

                int itemCount = lvSprites.Items.Count;
                var namesEnum = lvSprites.Items.Cast<ListViewItem>().Select(lvi => lvi.Text).ToList();

                lvSprites.SuspendLayout();
                lvSprites.BeginUpdate();

                lvSprites.Items.Clear();
                foreach (BaseTELBEVANObject sprite in sprites)
                {
                    ListViewItem lvi = lvSprites.Items.Add(sprite.Name);
                    lvi.SubItems.Add(sprite.GetCategory());
                    lvi.SubItems.Add(sprite.GetDescription());
                    lvi.Tag = (object)sprite;
                    // Matches by reference, so an equal but distinct object, such as a fresh copy,
                    // is not selected.
                    if (ReferenceEquals(sprite, _selectedSprite))
                    {
                        lvi.Selected = true;
                    }
                }

                lvSprites.EndUpdate();
                lvSprites.ResumeLayout();

                if (lvSprites.SelectedItems.Count > 0)
                {
                    lvSprites.SelectedItems[0].EnsureVisible();
                }

                // This runs after EnsureVisible, so the saved scroll position wins. For example,
                // if the top row was 10 and the list now has 5 rows, Items[10] throws and the
                // exception is ignored, which leaves the scroll where EnsureVisible put it.
                if (topItem.HasValue)
                {
                    try
                    {
                        lvSprites.TopItem = lvSprites.Items[topItem.Value];
                    }
                    catch (Exception ex)
                    {
                    }
                }

                // don't fire this message if nothing changed
                if (itemCount != lvSprites.Items.Count ||
                    !spritesEnum.SequenceEqual(lvSprites.Items.Cast<ListViewItem>().Select(lvi => (BaseTELBEVANObject)lvi.Tag)) ||
                    !namesEnum.SequenceEqual(lvSprites.Items.Cast<ListViewItem>().Select(lvi => lvi.Text)))
                {
                    // Raised only when the count, object identities or names differ. A change to
                    // only the category or description does not raise it.
                    SpriteListChangedEvent?.Invoke();
                }
            }
        }

        /// <summary>
        /// Passes the rows' objects in their current list order to the reorder callback, then
        /// rebuilds. SpriteListChanged is raised here regardless of populateList's own comparison.
        /// </summary>
        private void lvSprites_ItemsReordered(ArrayList DraggedItems, int NewIndex)
        {
            if (DraggedItems.Count >= 1)
            {
                IEnumerable<BaseTELBEVANObject> items = lvSprites.Items.Cast<ListViewItem>().Select(lvi => (BaseTELBEVANObject)lvi.Tag);

                _reorderedFn(items.ToList());
                populateList();

                SpriteListChangedEvent?.Invoke();
            }
        }

        private void lvSprites_ItemActivate(object sender, EventArgs e)
        {
            // Routes activation through the properties button, so it runs btnRenameSprite_Click.
            btnSpriteProperties.PerformClick();
        }

        private void lvSprites_SelectedIndexChanged(object sender, EventArgs e)
        {
            // This is a lazy query over SelectedItems; FirstOrDefault, Count and First each
            // enumerate it again, and SpritesSelected handlers receive the query itself.
            IEnumerable<BaseTELBEVANObject> sprites = lvSprites.SelectedItems.Cast<ListViewItem>().Select(lvi => (BaseTELBEVANObject)lvi.Tag);
            _selectedSprite = sprites.FirstOrDefault();

            SpritesSelectedEvent?.Invoke(sprites);

            // The Tools menu is shown only for exactly one selected object that has a non-empty
            // CustomCommands; its entries are rebuilt each time.
            menuCustomCommands.Visible = false;
            if (sprites.Count() == 1)
            {
                var items = sprites.First().CustomCommands;
                if (items != null && items.Any())
                {
                    menuCustomCommands.DropDownItems.Clear();

                    foreach (var kvp in items)
                    {
                        var mnu = menuCustomCommands.DropDownItems.Add(kvp.Key);
                        mnu.Click += (o, a) =>
                        {
                            // A command returns true to ask for the list to be rebuilt and
                            // repainted.
                            if (kvp.Value())
                            {
                                populateList();
                                Refresh();
                            }
                        };
                    }
                    menuCustomCommands.Visible = true;
                }
            }
        }

        private void btnAddNewSprite_Click(object sender, EventArgs e)
        {
            // A null result leaves the list untouched. Otherwise the new object is made the
            // selection before rebuilding, so its row comes up selected.
            var res = _newItemFn();
            if (res != null)
            {
                _selectedSprite = res;
                populateList();
            }
        }

        private void btnRenameSprite_Click(object sender, EventArgs e)
        {
            if (_selectedSprite != null && _selectedSprite.ShowEditForm() == DialogResult.OK)
            {
                populateList();
                // Raises the selection event again with just the edited object, so listeners pick
                // up its new state.
                SpritesSelectedEvent?.Invoke(new[] {_selectedSprite});
            }
        }

        private void btnDeleteSprite_Click(object sender, EventArgs e)
        {
            // Only Yes deletes; No and Cancel both leave the object alone. The dialog caption is
            // the assembly name.
            if (_selectedSprite != null &&
                MessageBox.Show($"Are you sure you want to delete {_selectedSprite.Name}?", typeof(TELBEVANListView).Assembly.GetName().Name, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                _selectedSprite.Delete();
                populateList();
            }
        }

        private void btnCopySprite_Click(object sender, EventArgs e)
        {
            if (_selectedSprite != null)
            {
                // The selection stays on the original; the list is rebuilt and repainted to show
                // the copy.
                _selectedSprite.MakeCopy(true);
                populateList();
                Refresh();
            }
        }
    }
}
