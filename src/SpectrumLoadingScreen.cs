#region

using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using System.Windows.Forms;
using TELBEVAN.My;

#endregion

namespace TELBEVAN
{
    [DataContract]
    public class SpectrumLoadingScreen : SpectrumBase
    {
        public SpectrumLoadingScreen() : base(256, 192)
        {

        }

        public override string Category
        {
            get { return "Loading Screens"; }
        }

        public override IEnumerable<int> RowOutputOrder()
        {
            // returns the order in which the screen line rows must be stored in memory (i.e. when actually generating the loading screen)
            return Enumerable.Range(0, 192).OrderBy((int iLine) => iLine / 64).ThenBy((int iLine) => iLine % 8).ThenBy((int iLine) => iLine / 8);
        }

        public override IDictionary<string, Func<bool>> CustomCommands
        {
            get
            {
                var _cc = base.CustomCommands;

                _cc["Save as .SCR"] = delegate
                {
                    // write out the bytes in the correct sequence

                    var lineBytes = Enumerable.Empty<Byte>();
                    foreach (int i in RowOutputOrder())
                    {
                        var rowBytes = GenerateLineScreenBytes(i);
                        lineBytes = lineBytes.Concat(rowBytes);
                        // spectrum has odd ideas on what should be stored in memory. ;-)
                    }

                    // The attribute bytes follow all 192 pixel rows. Only the first attribute
                    // block is used, with its rows flattened in order.
                    var totalBytes = lineBytes.Concat(GenerateAttributeBlockBytes().First().Value.SelectMany((rowBytes) => rowBytes));


                    var sfd = new SaveFileDialog();
                    sfd.DefaultExt = "scr";
                    sfd.AddExtension = true;
                    sfd.Filter = "SCR|*.scr";
                    // Cancelling writes nothing. With append false, an existing file is
                    // overwritten.
                    if (sfd.ShowDialog() == DialogResult.OK) My.Computer.FileSystem.WriteAllBytes(sfd.FileName, totalBytes.ToArray(), false);

                    // Returns false whether or not the file was saved.
                    return false;

                };

                return _cc;
            }
        }

    }
}
