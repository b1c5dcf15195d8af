/*
 * Lists every concrete SpriteSet subclass in the assembly that carries a PlatformInfo attribute,
 * shown by its description, and hands the chosen type to CreateSpriteSet through SelectedSetType
 * after OK.
 */
namespace TELBEVAN
{
    using System;
    using System.Linq;
    using System.Reflection;
    using System.Windows.Forms;

    /// <summary>
    /// Asks for the platform of a new sprite set, offering each SpriteSet subclass by its
    /// PlatformInfo description.
    /// </summary>
    public partial class SpriteSetOptionsFrm
    {
        public SpriteSetOptionsFrm()
        {
            InitializeComponent();
            foreach (var setType in typeof(SpriteSet).Assembly.GetTypes().Where(t => !t.IsAbstract && t.IsSubclassOf(typeof(SpriteSet))))
            {
                var info = setType.GetCustomAttribute<PlatformInfoAttribute>();
                if (info != null)
                {
                    lbPlatforms.Items.Add(new PlatformItem { SetType = setType, Description = info.Description });
                }
            }
            // Preselecting the first entry lets OK work without a click; if no subclass is tagged,
            // the list is empty and this assignment throws.
            lbPlatforms.SelectedIndex = 0;
        }

        /// <summary>
        /// The SpriteSet subclass chosen.
        /// </summary>
        public Type SelectedSetType
        {
            get { return ((PlatformItem)lbPlatforms.SelectedItem).SetType; }
        }

        private class PlatformItem
        {
            public Type SetType;
            public string Description;

            /// <summary>
            /// The list box shows each item through ToString, so the description is what the user
            /// sees.
            /// </summary>
            public override string ToString()
            {
                return Description;
            }
        }

        /// <summary>
        /// A double-click in the list also runs this handler. Setting DialogResult closes the modal
        /// dialog, and ShowDialog then returns OK.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
    }
}
