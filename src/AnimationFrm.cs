/*
 * Previews an animation by showing the sprites selected in the list one per timer tick in the
 * sprite editor, with the trackbar setting the tick rate in Hz. The selection and speed are copied
 * into static fields when the form closes. A new instance reads them back, so they carry over
 * between openings of the form.
 */
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace TELBEVAN
{
    public partial class AnimationFrm
    {
        private SpriteBase _currFrame;
        /// <summary>
        /// These are static, so the values outlive each form instance.
        /// </summary>
        private static List<SpriteBase> _selectedSprites = new List<SpriteBase>();
        private static int _animHz = 50;

        public AnimationFrm()
        {
            FormClosed += AnimationFrm_FormClosed;
            _currFrame = null;
            InitializeComponent();
            populateSpriteList();
            // This runs after the list is filled. A value other than 50 raises ValueChanged, which
            // updates the label and interval. At 50 no event fires, but the designer's "50 Hz" and
            // 20 ms already match, since 1000/50 = 20.
            tbSpeed.Value = _animHz;
        }

        private void populateSpriteList()
        {
            lvSprites.Items.Clear();
            foreach (SpriteBase s in SpriteSet.Current.ImageList)
            {
                ListViewItem item = lvSprites.Items.Add(s.Name);
                item.SubItems.Add(s.Category);
                item.SubItems.Add(s.Width.ToString() + "*" + s.Height.ToString());
                item.Tag = s;
                // Contains compares against the stored objects, so only sprites still present in
                // the current set are reselected.
                if (_selectedSprites.Contains(s))
                {
                    item.Selected = true;
                    item.EnsureVisible();
                }
            }
            if (lvSprites.SelectedItems.Count > 0)
            {
                lvSprites.SelectedItems[0].EnsureVisible();
            }
        }

        /// <summary>
        /// Advances to the selected item after the current frame, or wraps to the first. With A, B,
        /// C selected: current B gives C, and current C leaves newFrame null, which gives A. From a
        /// null current frame, the first item sets the flag and the second one is shown.
        /// </summary>
        private void Timer1_Tick(object sender, EventArgs e)
        {
            bool foundCurrFrame = false;
            SpriteBase newFrame = null;
            foreach (ListViewItem i in lvSprites.SelectedItems)
            {
                if (foundCurrFrame)
                {
                    newFrame = (SpriteBase)i.Tag;
                    break;
                }
                else if (i.Tag == _currFrame || _currFrame == null)
                {
                    foundCurrFrame = true;
                }
            }

            // The flag can only be set inside the loop, so this passes only when something is
            // selected. With no selection, the editor keeps its last frame.
            if (foundCurrFrame || lvSprites.SelectedItems.Count > 0)
            {
                if (newFrame == null)
                {
                    newFrame = (SpriteBase)lvSprites.SelectedItems[0].Tag;
                }
                _currFrame = newFrame;
                SpriteEditor1.SelectedSprite = _currFrame;
                SpriteEditor1.Refresh();
            }
        }

        private void tbSpeed_ValueChanged(object sender, EventArgs e)
        {
            int hz = tbSpeed.Value;
            lblHz.Text = hz.ToString() +" Hz";
            // The trackbar limits hz to 1..100, so the interval runs from 1000 down to 10 ms. For
            // example, 30 Hz gives 33.33, which rounds to 33.
            int interval = checked((int)Math.Round(1000.0 / hz));
            Timer1.Interval = interval;
        }

        private void AnimationFrm_FormClosed(object sender, global::System.Windows.Forms.FormClosedEventArgs e)
        {
            _selectedSprites.Clear();
            foreach (ListViewItem i in lvSprites.SelectedItems)
            {
                _selectedSprites.Add((SpriteBase)i.Tag);
            }
            _animHz = tbSpeed.Value;
            // Stopping the timer keeps ticks from touching the closed form's controls.
            Timer1.Enabled = false;
        }
    }
}
