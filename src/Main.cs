/*
 * Entry logic that either runs a batch conversion from the command line or starts the Windows
 * Forms editor. Start asks handledCommandLineArgs first and shows Form1 only when that returns
 * false, after hiding the process's main window unless a debugger is attached. The batch path
 * loads a sprite set from an XML file into SpriteSet.Current, generates assembly text and writes
 * it to a second file.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Linq;
using System.Diagnostics;
using Microsoft.VisualBasic.CompilerServices;

namespace TELBEVAN 
{
	public class Main
	{
		[DllImport("user32.dll", EntryPoint="ShowWindow")]
		private static extern bool ShowWindow(IntPtr hWnd, int nCmdShow);

		[STAThread]
		public static void Start(string[] args)
		{
			if (!handledCommandLineArgs(args))
			{
				Application.EnableVisualStyles();
				Application.SetCompatibleTextRenderingDefault(false);

				try
				{
					if (!Debugger.IsAttached)
					{
						// Passing 0 (SW_HIDE) hides the window; under a debugger it is left
						// visible.
						ShowWindow(Process.GetCurrentProcess().MainWindowHandle, 0);
					}
				}
				catch (System.Exception exception)
				{
					// A failure while hiding is recorded and cleared at once, so the editor still
					// starts.
					ProjectData.SetProjectError(exception);
					ProjectData.ClearProjectError();
				}
				Application.Run(new Form1());
			}
		}

		private static bool handledCommandLineArgs(string[] args)
		{
			bool handled;

			if (args.Length == 0) {
				// Return
				// 	Values:
				// 		false if main should continue its busyness', unaffected
				// 		true if main should halt currently-doing action. . .
				handled = false;
			}
			else if ((Operators.CompareString(args.First<string>(), "/?", true) == 0 ||
				Operators.CompareString(args.First<string>(), "-?", true) == 0 ||
				Operators.CompareString(args.First<string>().ToLower(), "help", true) == 0))
			{
				Console.WriteLine("Usage: inputFile.telbevan [outputFile.c]");
				handled = true;
			} else {
				// With one argument the editor opens as usual; the argument itself is not read
				// here.
				if (args.Count<string>() == 1)
				{
					handled = false;
				} else
				{
					if (args.Count<string>() == 2)
					{
						// Relative names are resolved against the directory the command was run
						// from.
						Func<string, string> fixfilepath = delegate(string afile)
						{
							if (!Path.IsPathRooted(afile))
							{
								afile = Path.Combine(Environment.CurrentDirectory, afile);
							}

							return afile;
						};

						string xmlfilepath = args[0];
						xmlfilepath = fixfilepath(xmlfilepath);

						SpriteSet.FromXML(File.ReadAllText(xmlfilepath));
						IDictionary<string, string> dict = SpriteSet.Current.GenerateAssembly();
						// Only the generated values are kept, in dictionary order, with a blank
						// line between entries.
						string content = Extensions.JoinWithCommas(dict.Select(a => a.Value),
						                             Environment.NewLine + Environment.NewLine);
						
						string outputfilepath = args[1];
						outputfilepath = fixfilepath(outputfilepath);
						File.WriteAllText(outputfilepath, content);
					}

					// Two or more arguments end the program after this; with three or more nothing
					// is converted.
					handled = true;
				}
			}

			return handled;
		}  
	}
}
