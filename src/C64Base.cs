using System;
using System.Runtime.Serialization;
using System.Windows.Forms;

namespace TELBEVAN
{
    /// <summary>
    /// Base of the C64 kinds. Both are multicolour, so every pixel is two screen pixels wide.
    /// </summary>
    [DataContract]
    public abstract class C64Base : SpriteBase
    {
        public C64Base(int aWidth, int aHeight) : base(aWidth, aHeight)
        {
        }

        public override float PixelAspectRatioWidth
        {
            get { return 2; }
        }

        public override DialogResult ShowEditForm()
        {
            var frm = new newSpriteC64Frm();
            // The kind is fixed once created: the choice shows it but cannot change it.
            frm.radSprite.Checked = this is C64SpriteMC;
            frm.radBitmap.Enabled = false;
            frm.radSprite.Enabled = false;
            frm.CtrlSpriteProperties1.PopulateFromSprite(this);
            // A hardware sprite's size is set by the machine.
            if (this is C64SpriteMC)
            {
                frm.CtrlSpriteProperties1.txtHeight.Enabled = false;
                frm.CtrlSpriteProperties1.txtWidth.Enabled = false;
            }

            if (frm.ShowDialog() == DialogResult.OK)
            {
                int aWidth = Convert.ToInt32(frm.CtrlSpriteProperties1.txtWidth.Text);
                int aHeight = Convert.ToInt32(frm.CtrlSpriteProperties1.txtHeight.Text);
                // A bitmap is made of 4-pixel bytes, so its width is rounded up as on creation.
                if (this is C64BitmapMC)
                    aWidth = (int)Math.Ceiling(aWidth / 4d) * 4;

                // Shrinking either size loses pixels, so only an explicit Yes carries on.
                if ((aWidth < this.Width || aHeight < this.Height) && MessageBox.Show("Sprite will be truncated, OK to proceed?", "Sprite Editor", MessageBoxButtons.YesNoCancel) != DialogResult.Yes)
                    return DialogResult.Cancel;

                if (this.Width != aWidth || this.Height != aHeight)
                    this.Resize(aWidth, aHeight);

                frm.CtrlSpriteProperties1.PopulateSprite(this);
                return DialogResult.OK;
            }
            return DialogResult.Cancel;
        }
    }
}
