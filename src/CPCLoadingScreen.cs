using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

namespace TELBEVAN
{
    /// <summary>
    /// The whole CPC screen in the mode the set had when it was created: 160, 320 or 640 pixels
    /// across (80 bytes a row in every mode) and 200 rows.
    /// </summary>
    [DataContract]
    public class CPCLoadingScreen : AmstradBase
    {
        public CPCLoadingScreen(EMode mode) : base(mode == EMode.Mode0 ? 160 : (mode == EMode.Mode1 ? 320 : 640), 200)
        {
        }

        public override string Category
        {
            get { return "Loading Screens"; }
        }

        /// <summary>
        /// Screen memory holds row y at &amp;C000 + (y % 8) * &amp;800 + (y / 8) * 80, so rows are
        /// written as 0, 8, 16 ... 192, then 1, 9, 17 ... and so on.
        /// </summary>
        public override IEnumerable<int> RowOutputOrder()
        {
            return Enumerable.Range(0, Height).OrderBy(y => y % 8).ThenBy(y => y / 8);
        }
    }
}
