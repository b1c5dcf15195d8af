using System.Collections;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace TELBEVAN
{
    /// <summary>
    /// A ListView whose rows can be dragged to a new place. While dragging, a line in LineColor
    /// marks where the rows will go; on the drop the rows are moved and ItemsReordered is raised.
    /// </summary>
    public class ListViewReorderable : ListView
    {
        public delegate void ItemsReorderedEventHandler(ArrayList DraggedItems, int NewIndex);

        /// <summary>
        /// Raised after the dragged rows have been moved; NewIndex is the position of the first
        /// of them.
        /// </summary>
        public event ItemsReorderedEventHandler ItemsReordered;

        public bool AllowReorder { get; set; } = true;

        public Color LineColor
        {
            get { return _insertLine.BackColor; }
            set { _insertLine.BackColor = value; }
        }

        /// <summary>
        /// The insertion line is a thin control laid over the list on its parent while a drag is
        /// in progress, so it shows above the rows whoever paints them (Mono paints them on a
        /// child window of its own, which would cover a child of the list).
        /// </summary>
        private readonly Control _insertLine = new Control { BackColor = Color.Red, Height = 2, Visible = false };

        /// <summary>
        /// The rows of the drag in progress, null when none started here.
        /// </summary>
        private ArrayList _draggedItems;

        protected override void OnItemDrag(ItemDragEventArgs e)
        {
            base.OnItemDrag(e);
            if (!AllowReorder || SelectedItems.Count == 0)
                return;

            // Kept in list order, whatever order they were selected in.
            _draggedItems = new ArrayList(SelectedItems.Cast<ListViewItem>().OrderBy(lvi => lvi.Index).ToArray());
            try
            {
                DoDragDrop(_draggedItems, DragDropEffects.Move);
            }
            finally
            {
                _draggedItems = null;
                _insertLine.Parent?.Controls.Remove(_insertLine);
            }
        }

        protected override void OnDragOver(DragEventArgs e)
        {
            base.OnDragOver(e);
            if (_draggedItems == null)
                return;

            e.Effect = DragDropEffects.Move;
            int index = insertionIndex(PointToClient(new Point(e.X, e.Y)));
            int y;
            if (Items.Count == 0)
                y = 0;
            else if (index < Items.Count)
                y = Items[index].Bounds.Top;
            else
                y = Items[Items.Count - 1].Bounds.Bottom;
            if (Parent == null)
                return;
            if (_insertLine.Parent != Parent)
                Parent.Controls.Add(_insertLine);
            var topLeft = Parent.PointToClient(PointToScreen(new Point(0, System.Math.Max(0, y - 1))));
            _insertLine.Bounds = new Rectangle(topLeft, new Size(ClientSize.Width, 2));
            _insertLine.Visible = true;
            _insertLine.BringToFront();
        }

        protected override void OnDragEnter(DragEventArgs e)
        {
            base.OnDragEnter(e);
            if (_draggedItems != null)
                e.Effect = DragDropEffects.Move;
        }

        protected override void OnDragLeave(System.EventArgs e)
        {
            base.OnDragLeave(e);
            _insertLine.Visible = false;
        }

        protected override void OnDragDrop(DragEventArgs e)
        {
            base.OnDragDrop(e);
            _insertLine.Visible = false;
            if (_draggedItems == null)
                return;

            MoveItems(_draggedItems, insertionIndex(PointToClient(new Point(e.X, e.Y))));
        }

        /// <summary>
        /// Moves the rows so that they sit, in their present order, before the row that was at
        /// insertAt (at the end when insertAt is the row count), then raises ItemsReordered.
        /// </summary>
        internal void MoveItems(ArrayList draggedItems, int insertAt)
        {
            // The rows above the insertion point that leave shift it up by one each.
            int newIndex = insertAt - draggedItems.Cast<ListViewItem>().Count(lvi => lvi.Index < insertAt);

            BeginUpdate();
            foreach (ListViewItem lvi in draggedItems)
                Items.Remove(lvi);
            for (int i = 0; i < draggedItems.Count; i++)
            {
                var lvi = (ListViewItem)draggedItems[i];
                Items.Insert(newIndex + i, lvi);
                lvi.Selected = true;
            }
            EndUpdate();

            ItemsReordered?.Invoke(draggedItems, newIndex);
        }

        /// <summary>
        /// The row index the dragged rows go before: a point on the lower half of a row means after
        /// it, and a point below the last row means the end.
        /// </summary>
        private int insertionIndex(Point clientPoint)
        {
            var target = Items.Cast<ListViewItem>().FirstOrDefault(lvi => lvi.Bounds.Top <= clientPoint.Y && clientPoint.Y < lvi.Bounds.Bottom);
            if (target == null)
                return Items.Count == 0 || clientPoint.Y < Items[0].Bounds.Top ? 0 : Items.Count;
            var bounds = target.Bounds;
            return clientPoint.Y > bounds.Top + bounds.Height / 2 ? target.Index + 1 : target.Index;
        }
    }
}
