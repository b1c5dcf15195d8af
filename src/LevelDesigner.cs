/*
 * Declares the sprite-to-bitmap cache that imageForSprite creates and fills lazily.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using TELBEVAN;

namespace TELBEVAN
{
	public partial class LevelDesigner : BaseForm
	{
		/// <summary>
		/// Null until the first imageForSprite call.
		/// </summary>
		private Dictionary<SpriteBase, Bitmap> _spriteImageCache;
	}
}
