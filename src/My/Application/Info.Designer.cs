using System;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace TELBEVAN.My.Application
{
    internal static class Info
    {
        public static global::System.Version Version
        {
            get
            {
                return typeof(Form1).Assembly.GetName().Version;
            }
        }

        public static string ProductName
        {
            get
            {
                return global::System.Windows.Forms.Application.ProductName;
            }
        }
    }
}
