/*
 * Stores a tile-based level as a width by height grid of sprite references in one row-major array,
 * with undo and redo history and a command that exports the grid as a bitmap. Edits go through
 * SetTile, which ignores out-of-range cells and increments _version. CreateUndoPoint has to be
 * called before an edit for Undo to return to the state before that edit. For serialization the
 * grid is written as __tileIndexes, which holds 1-based positions in SpriteSet.Current.ImageList
 * with 0 for an empty cell, so the current sprite set must hold the same images when a level is
 * read back.
 */
using System;
using Microsoft.VisualBasic;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.Serialization;
using Newtonsoft.Json;

namespace TELBEVAN
{
    [DataContract()]
    public class GameLevel : BaseTELBEVANObject
    {
        /// <summary>
        /// Width and height are set only by the constructor and Resize, and _tiles is recreated
        /// each time they change.
        /// </summary>
        [DataMember]
        public int _width;
        [DataMember]
        public int _height;
        [DataMember]
        public float _aspectRatio = 1;
        [DataMember]
        public Color _bgColour = Color.Black;
        /// <summary>
        /// Undo snapshots are kept oldest first, so the last entry is the next to restore; redo
        /// snapshots are kept with the next to reapply at index 0.
        /// </summary>
        private List<SpriteBase[]> _undoLevels;
        private List<SpriteBase[]> _redoLevels;

        /// <summary>
        /// Cells are stored row-major, so cell (x, y) is at x + y * _width. The array is not a data
        /// member itself and is saved through __tileIndexes.
        /// </summary>
        private SpriteBase[] _tiles;

        /// <summary>
        /// Converts each cell to its 1-based position in the current image list, with 0 for an
        /// empty cell or a sprite not in the list. For example, with an image list [a, b] and tiles
        /// [null, b, a], the result is [0, 2, 1].
        /// </summary>
        [DataMember]
        public int[] __tileIndexes
        {
            get
            {
                try
                {
                    return _tiles.Select(spr => SpriteSet.Current.ImageList.Contains(spr) ? (SpriteSet.Current.ImageList.IndexOf(spr) + 1) : 0).ToArray();
                }
                catch
                {
                    // Any failure while mapping, such as _tiles still being null, yields null
                    // instead of throwing.
                    return null;
                }
            }
            set
            {
                Action setTiles = () =>
                {
                    var tiles = value;
                    // Reverses the getter's mapping: 0 becomes null, and any other n becomes image
                    // n - 1 of the current sprite set.
                    _tiles = tiles.Select(i => i != 0 ? SpriteSet.Current.ImageList.ElementAt(i - 1) : null).ToArray();
                };
                // In case of error, need to break out and message the user
                try
                {
                    setTiles();
                }
                catch (Exception)
                {
                    try
                    {
                        // If the direct mapping throws, it is queued with BeginInvoke on the open
                        // form named Form1 so that it runs later on that form's thread. A failure
                        // to queue it is swallowed.
                        System.Windows.Forms.Application.OpenForms["Form1"].BeginInvoke(new Action(() => setTiles()));
                    }
                    catch { }
                }
            }
        }

        /// <summary>
        /// The undo and redo lists are not data members, so after deserialization they are created
        /// fresh and empty.
        /// </summary>
        [OnDeserialized]
        private void initialise(System.Runtime.Serialization.StreamingContext sc)
        {
            _undoLevels = new List<SpriteBase[]>();
            _redoLevels = new List<SpriteBase[]>();
        }

        /// <summary>
        /// Leaves _tiles null until __tileIndexes is assigned, for example during deserialization.
        /// </summary>
        public GameLevel()
        {
            _undoLevels = new List<SpriteBase[]>();
            _redoLevels = new List<SpriteBase[]>();
            initialise(new System.Runtime.Serialization.StreamingContext());
        }

        public GameLevel(string aName, int aWidth, int aHeight, float anAspectRatio, Color aBGColour)
        {
            _undoLevels = new List<SpriteBase[]>();
            _redoLevels = new List<SpriteBase[]>();
            _aspectRatio = anAspectRatio;
            _bgColour = aBGColour;
            this.Name = aName;
            this._width = aWidth;
            this._height = aHeight;
            // Holds width * height + 1 entries; for example, 3 by 2 gives 7 entries, and the cells
            // use indexes 0 to 5.
            _tiles = new SpriteBase[_width * _height + 1];
        }

        public int Width
        {
            get { return _width; }
        }
        public int Height
        {
            get { return _height; }
        }

        [JsonIgnore]
        public Color BGColour
        {
            get { return _bgColour; }
            set { _bgColour = value; }
        }

        [JsonIgnore]
        public float AspectRatio
        {
            get
            {
                var result = default(float);
                // A stored ratio of 0 reads back as 1.
                if (_aspectRatio == 0)
                {
                    result = 1;
                }
                else
                {
                    result = _aspectRatio;
                }
                return result;
            }
            set
            {
                _aspectRatio = value;
            }
        }
        public IEnumerable<SpriteBase> UsedSprites
        {
            // Returns each distinct non-null sprite, in the order of its first cell.
            get { return _tiles.Where(spr => spr != null).Distinct(); }
        }

        public override void Delete()
        {
            SpriteSet.Current.LevelList.Remove(this);
        }

        public void Resize(int newWid, int newHeight)
        {
            // A copy of the level is taken first so that the old tiles can still be read after
            // _tiles is replaced.
            var levelClone = (GameLevel)this.MakeCopy(false);
            this._width = newWid;
            this._height = newHeight;
            _tiles = new SpriteBase[_width * _height + 1];
            // Undo and redo snapshots hold the old size, so they cannot be restored any more.
            _undoLevels.Clear();
            _redoLevels.Clear();
            // Copies over the old dimensions. Because SetTile ignores cells outside the new size,
            // shrinking crops the right and bottom edges, and growing leaves the new cells null.
            for (int x = 0, loopTo = levelClone.Width - 1; x <= loopTo; x++)
            {
                for (int y = 0, loopTo1 = levelClone.Height - 1; y <= loopTo1; y++)
                    SetTile(x, y, levelClone.GetTile(x, y));
            }
        }

        public void Clear()
        {
            // Goes through SetTile, so _version changes. No undo point is made here.
            for (int x = 0, loopTo = Width - 1; x <= loopTo; x++)
            {
                for (int y = 0, loopTo1 = Height - 1; y <= loopTo1; y++)
                    SetTile(x, y, null);
            }
        }

        public void CreateUndoPoint()
        {
            // Clone copies only the array: the snapshot shares the sprite objects, but later
            // SetTile calls do not alter it.
            var arr = (SpriteBase[])_tiles.Clone();
            _undoLevels.Add(arr);
            // The history is capped at 100 snapshots by dropping the oldest one.
            if (_undoLevels.Count > 100)
                _undoLevels.RemoveAt(0);
            // A new edit branch makes any redo history unreachable, so it is discarded.
            _redoLevels.Clear();
        }

        public void Undo()
        {
            if (_undoLevels.Count > 0)
            {
                var undo = _undoLevels.Last();
                // Trace: with undo [A, B] and current C, Undo gives current B, undo [A] and redo
                // [C]. A second Undo gives current A and redo [B, C]. Redo then gives current B,
                // undo [A] and redo [C].
                _redoLevels.Insert(0, _tiles);
                _tiles = undo;
                _undoLevels.Remove(undo);
                _version += 1L;
            }
        }

        public void Redo()
        {
            if (_redoLevels.Count > 0)
            {
                _undoLevels.Add(_tiles);
                // Takes the most recently undone state, which Undo placed at the front.
                _tiles = _redoLevels[0];
                _redoLevels.RemoveAt(0);
                _version += 1L;
            }
        }

        public IEnumerable<IEnumerable<SpriteBase>> TileLines
        {
            get
            {
                // Both rows and cells are produced lazily, so they reflect _tiles as it is at
                // enumeration time, top row first and left to right.
                Func<int, IEnumerable<SpriteBase>> lineOf = yVal => TileLine(yVal);

                for (int y = 0, loopTo = Height - 1; y <= loopTo; y++)
                    yield return lineOf(y);
            }
        }

        private IEnumerable<SpriteBase> TileLine(int yVal)
        {
            for (int x = 0, loopTo = Width - 1; x <= loopTo; x++)
                yield return GetTile(x, yVal);
        }

        public SpriteBase GetTile(int x, int y)
        {
            // There is no bounds check here, unlike SetTile, so callers must pass in-range
            // coordinates. For example, with width 4, cell (1, 2) is at index 9.
            return _tiles[x + (y * _width)];
        }
        public void SetTile(int x, int y, SpriteBase tileSprite)
        {
            // Coordinates outside the grid are silently ignored.
            if (x < _width & y < _height & x >= 0 & y >= 0)
            {
                _tiles[x + (y * _width)] = tileSprite;
                _version += 1L; // flag that the schema has changed (levels changed)
            }
        }

        public override DialogResult ShowEditForm()
        {
            var result = DialogResult.OK;
            // The result is Cancel only when the form returns null; otherwise it is OK.
            if (NewLevelFrm.ShowForm(this, true) == null)
                result = DialogResult.Cancel;
            return result;
        }

        public override IDictionary<string, Func<bool>> CustomCommands
        {
            get
            {
                // A new dictionary is built on each read of this property.
                var result = new ListDictionary<string, Func<bool>>()
                {
                    ["Export to bitmap file"] = () =>
                        {
                            System.Drawing.Graphics g = null;
                            Bitmap bmp = null;
                            for (int x = 0, loopTo = Width - 1; x <= loopTo; x++)
                            {
                                for (int y = 0, loopTo1 = Height - 1; y <= loopTo1; y++)
                                {
                                    using var img = GetTile(x, y)?.GetImage(1);
                                    if (img != null)
                                    {
                                        if (g is null)
                                        {
                                            // The bitmap size comes from the first non-empty tile
                                            // found, scanning column by column. For example, 16 by
                                            // 16 tiles on a 10 by 8 level give 160 by 128 pixels.
                                            bmp = new Bitmap(img.Width * Width, img.Height * Height);
                                            g = Graphics.FromImage(bmp);
                                            using var brush = new SolidBrush(BGColour);
                                            g.FillRectangle(brush, 0, 0, bmp.Width, bmp.Height);
                                        }
                                        // Each tile is placed at a position based on its own image
                                        // size.
                                        g.DrawImage(img, x * img.Width, y * img.Height);
                                    }
                                }
                            }
                            // The drawing surface is released before the bitmap is saved.
                            g?.Dispose();
                            if (bmp != null)
                            {
                                using var svd = new SaveFileDialog();
                                svd.DefaultExt = "bmp";
                                svd.AddExtension = true;
                                svd.Filter = "BMP|*.bmp";
                                if (svd.ShowDialog() == DialogResult.OK)
                                    bmp.Save(svd.FileName, System.Drawing.Imaging.ImageFormat.Bmp);
                                // The bitmap is disposed whether or not the user saved it.
                                bmp.Dispose();
                            }
                            else
                            {
                                // Reached when every cell is empty, or when no tile gives an
                                // image.
                                vb.MsgBox("Level is empty", MsgBoxStyle.OkOnly, null);
                            }
                            return false;
                        }
                };
                return result;
            }
        }
    }
}
