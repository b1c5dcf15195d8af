/*
 * Adds a Developer flag to the generated settings class. It is true when the running process's
 * main executable name, lower-cased, ends in ".vshost.exe".
 */
namespace TELBEVAN.My
{
    [global::System.Runtime.CompilerServices.CompilerGenerated()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "14.0.0.0")]
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
    internal sealed partial class MySettings : global::System.Configuration.ApplicationSettingsBase
    {
        public bool Developer
        {
            get
            {
                return System.Diagnostics.Process.GetCurrentProcess().MainModule.FileName.ToLower().EndsWith(".vshost.exe");
            }
        }
    }
}
