using System;

namespace TELBEVAN
{
    /// <summary>
    /// Process entry: a class named Main cannot hold a method Main, so this STA entry hands on to Main.Start.
    /// </summary>
    internal static class Program
    {
        [STAThread]
        private static void Main(string[] args)
        {
            TELBEVAN.Main.Start(args);
        }
    }
}
