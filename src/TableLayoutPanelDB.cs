namespace TELBEVAN
{
    /// <summary>
    /// A TableLayoutPanel that paints through a buffer, so a level's grid of cells does not
    /// flicker while it is zoomed or painted on.
    /// </summary>
    public class TableLayoutPanelDB : System.Windows.Forms.TableLayoutPanel
    {
        public TableLayoutPanelDB()
        {
            this.DoubleBuffered = true;
        }
    }
}
