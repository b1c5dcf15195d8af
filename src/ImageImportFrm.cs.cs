/*
 * Imports a bitmap into a sprite interactively. Each change of crop, brightness, contrast,
 * dithering or palette option rebuilds a thumbnail at sprite size from the current source, filters
 * it, shows it in the preview, imports it into the sprite and redraws the editor. A crop replaces
 * the source with a cut of itself, and Clear Crop restores the clone taken at construction. Cancel
 * writes back the ink colours read when the dialog opened.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace TELBEVAN
{
    public partial class ImageImportFrm : BaseForm
    {

        /// <summary>
        /// This is the current source. Each crop replaces it, so successive crops compound.
        /// </summary>
        private Bitmap _bmp;
        private SpriteBase _sprite;

        public ImageImportFrm(Bitmap bmp, SpriteSet aSpriteSet, SpriteBase aSprite)
        {
            InitializeComponent();

            _sprite = aSprite;
            _bmp = bmp;
            // Clear Crop reassigns this same instance each time. Later crops clone from it rather
            // than altering it.
            var bmpInitial = _bmp.Clone();
            btnRemoveCrop.Click += delegate
            {
                btnRemoveCrop.Enabled = false;
                _bmp = (Bitmap)bmpInitial;
                applyImageChanges();
            };
            // Runs the pipeline once, so the preview and sprite reflect the default slider values
            // before the dialog is shown.
            applyImageChanges();
            SpriteEditor1.SelectedSprite = aSprite;
            // ToList takes a copy, so later palette changes during import do not alter this
            // snapshot.
            var initialColors = SpriteSet.Current.Inks.ToList();
            btnCancel.Click += delegate
            {
                // Writes each saved colour back to the ink slot with the same index.
                initialColors.Select((col, i) => new { col, i })
            .ForEach(colIdx => SpriteSet.Current.Inks[colIdx.i] = colIdx.col);
            };
        }

        private void applyImageChanges()
        {
            if (_bmp != null)
            {
                var img = SpriteBase.CreateThumbnail(_bmp, _sprite.Width, _sprite.Height, false);

                //Adjust contrast
                int contrastVal = trackContrast.Value == 1 ? 0 : trackContrast.Value;
                AForge.Imaging.Filters.ContrastCorrection filter = new AForge.Imaging.Filters.ContrastCorrection(contrastVal);
                // Keeps the thumbnail so it can be disposed once the contrast filter has produced
                // a new image.
                var thumb = img;
                img = filter.Apply(img);
                // The thumbnail is the source itself when the sizes already match.
                if (thumb != _bmp)
                    thumb.Dispose();

                //Adjust Brightness
                AForge.Imaging.Filters.BrightnessCorrection brightFilter = new AForge.Imaging.Filters.BrightnessCorrection(trackBrightness.Value);
                using (var contrasted = img)
                    img = brightFilter.Apply(contrasted);

                // The old preview image is disposed only after the replacement is assigned.
                var shown = PictureBox1.Image;
                // Makes a copy, because img is disposed once the import is done.
                PictureBox1.Image = new Bitmap(img);
                shown?.Dispose();

                var parameters = new ImageImportParameters();
                parameters.DitherSize = trackDitherSize.Value;
                parameters.DitherType =
                    radOrderedDithering.Checked ?
                        ImageImportParameters.EDitherType.Ordered :
                        ImageImportParameters.EDitherType.Colour;
                parameters.DitherWeight = trackDitherWeight.Value;

                _sprite.ImportImage(img, parameters, chkOptimizePalette.Checked);
                img.Dispose();
                SpriteEditor1.Refresh();

            }
        }
        private void TrackBar1_ValueChanged(object sender, System.EventArgs e)
        {
            applyImageChanges();
        }

        private void btnOK_Click(object sender, System.EventArgs e)
        {
            DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        private void radOrderedDithering_CheckedChanged(object sender, System.EventArgs e)
        {
            trackDitherSize.Enabled = radOrderedDithering.Checked;
            trackDitherWeight.Enabled = radOrderedDithering.Checked;
            applyImageChanges();
        }

        private void chkOptimizePalette_CheckedChanged(object sender, System.EventArgs e)
        {
            applyImageChanges();
        }

        /// <summary>
        /// For example, with a 400-pixel-wide source and a 40-pixel-wide preview image, the factor
        /// is 10, so a crop starting at x=5 becomes x=50.
        /// </summary>
        private void PictureBox1_Cropped(Rectangle rect)
        {
            //Translate the crop area to the original image size
            var translateX = (double)_bmp.Width / PictureBox1.Image.Width;
            var translateY = (double)_bmp.Height / PictureBox1.Image.Height;
            rect = rect.Scale(translateX, translateY);

            //Crop the original image to this size
            _bmp = _bmp.Clone(rect, _bmp.PixelFormat);
            btnRemoveCrop.Enabled = true;
            applyImageChanges();
        }
    }
}
