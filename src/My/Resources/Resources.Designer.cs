using System.ComponentModel;
using System.Diagnostics;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace TELBEVAN.My.Resources
{
    [global::System.CodeDom.Compiler.GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [DebuggerNonUserCode()]
    [HideModuleName()]
    internal static class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    resourceMan = new global::System.Resources.ResourceManager("TELBEVAN.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture
        {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        internal static string compiled_asm
        {
            get { return ResourceManager.GetString("compiled_asm", resourceCulture); }
        }

        internal static string ModeOneChars
        {
            get { return ResourceManager.GetString("ModeOneChars", resourceCulture); }
        }

        internal static string ModeTwoChars
        {
            get { return ResourceManager.GetString("ModeTwoChars", resourceCulture); }
        }

        internal static string ModeZeroChars
        {
            get { return ResourceManager.GetString("ModeZeroChars", resourceCulture); }
        }

        internal static string ReleaseLog
        {
            get { return ResourceManager.GetString("ReleaseLog", resourceCulture); }
        }

        internal static string sfx_asm
        {
            get { return ResourceManager.GetString("sfx_asm", resourceCulture); }
        }

        internal static string sound_asm
        {
            get { return ResourceManager.GetString("sound_asm", resourceCulture); }
        }

        internal static string test_asm
        {
            get { return ResourceManager.GetString("test_asm", resourceCulture); }
        }

        internal static string video_asm
        {
            get { return ResourceManager.GetString("video_asm", resourceCulture); }
        }
    }
}
