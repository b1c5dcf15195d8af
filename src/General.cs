/*
 * Supplies Visual Basic-style helpers on top of Windows Forms: a message box, an input box and
 * Right. It also has shell and clipboard helpers that fall back to xdg-open and xclip under Mono
 * on Unix, plus a background version check. MsgBox splits one style value into the separate
 * button, icon, default-button and option arguments of MessageBox.Show. CheckNewVersion fetches a
 * version string on a task and runs its callback on that worker thread only when the fetched
 * version is higher. Any failure in the check is swallowed.
 */
using System;
using Microsoft.VisualBasic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace TELBEVAN
{
    #region Essential VB Handling

    internal static class vb
    {
        public static MsgBoxResult MsgBox(object Prompt, MsgBoxStyle Buttons = MsgBoxStyle.OkOnly, object Title = null)
        {
            string prompt2 = null;

            // The low four bits choose the button set, the next four the icon and the next four
            // the default button. If any of these fields is above the largest value it accepts,
            // the whole style falls back to OkOnly, so a low nibble of 6 yields a plain OK box.
            if (((int)Buttons & 15) > 5 || ((int)Buttons & 240) > 64 || ((int)Buttons & 3840) > 512)
            {
                Buttons = MsgBoxStyle.OkOnly;
            }

            try
            {
                // A null Prompt leaves prompt2 null, so the box shows no text.
                if (Prompt != null)
                {
                    prompt2 = Prompt.ToString();
                }
            }
            catch (StackOverflowException ex)
            {
                throw ex;
            }
            catch (OutOfMemoryException ex)
            {
                throw ex;
            }
            catch (ThreadAbortException ex)
            {
                throw ex;
            }

            string title2;
            try
            {
                // Because this runs inside MsgBox, the calling assembly is the one that called
                // MsgBox, and its name becomes the default title.
                if (Title == null)
                {
                    title2 = Assembly.GetCallingAssembly().GetName().Name;
                }
                else
                {
                    title2 = Title.ToString();
                }
            }
            catch (StackOverflowException ex)
            {
                throw ex;
            }
            catch (OutOfMemoryException ex)
            {
                throw ex;
            }
            catch (ThreadAbortException ex)
            {
                throw ex;
            }

            // Bits above the lowest twelve pass through as MessageBoxOptions, and the DialogResult
            // is cast straight to MsgBoxResult by its number.
            return (MsgBoxResult)MessageBox.Show(prompt2, title2, (MessageBoxButtons)((int)Buttons & 15), (MessageBoxIcon)((int)Buttons & 240), (MessageBoxDefaultButton)((int)Buttons & 3840), (MessageBoxOptions)((int)Buttons & unchecked((int)0xFFFFF000)));
        }

        public static string InputBox(string Prompt, string Title = "", string DefaultResponse = "", int XPos = -1, int YPos = -1)
        {
            IWin32Window owner = null;
            // Only an empty title is replaced by the calling assembly's name.
            if (Title.Length == 0)
            {
                Title = Assembly.GetCallingAssembly().GetName().Name;
            }
            var dlg = new VBInputBox(Prompt, Title, DefaultResponse, XPos, YPos);
            dlg.ShowDialog(owner);
            string InputBox = dlg.Output;
            // The dialog's Output is read before Dispose.
            dlg.Dispose();
            return InputBox;
        }

        /// <summary>
        /// Hands a document or address to the shell. Mono 6.8 finds xdg-open but reports failure
        /// without starting it, so when the hand-off fails xdg-open is started directly.
        /// </summary>
        public static void OpenWithShell(string target)
        {
            try
            {
                Process.Start(target);
            }
            catch (System.ComponentModel.Win32Exception)
            {
                // The target is wrapped in quotes so a path containing spaces reaches xdg-open as
                // one argument.
                Process.Start("xdg-open", "\"" + target + "\"");
            }
        }

        /// <summary>
        /// The image on the clipboard, or null. Mono's X11 clipboard carries no images, so there a PNG
        /// that another program put on the clipboard is read through xclip.
        /// </summary>
        public static Image ClipboardImage()
        {
            if (Environment.OSVersion.Platform != PlatformID.Unix)
            {
                return Clipboard.GetImage();
            }
            // Redirecting output requires UseShellExecute to be false.
            var xclip = Process.Start(new ProcessStartInfo("xclip", "-selection clipboard -t image/png -o") { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true });
            var png = new MemoryStream();
            // Standard output is drained while waiting, so xclip cannot stall on a full pipe and
            // miss the two-second limit.
            var read = xclip.StandardOutput.BaseStream.CopyToAsync(png);
            // When this program owns the clipboard, it cannot answer xclip while it waits here.
            if (xclip.WaitForExit(2000) && read.Wait(2000) && xclip.ExitCode == 0)
            {
                return Image.FromStream(png);
            }
            // On a timeout, a failed read or a nonzero exit, a still-running xclip is killed and
            // the method returns null.
            if (!xclip.HasExited)
            {
                xclip.Kill();
            }
            return null;
        }

        public static DateTime Now()
        {
            return DateTime.Now;
        }

        /// <summary>
        /// Функция Right(), возвращающая строку из определенного кол-ва последних символов
        /// </summary>
        /// <param name="str">входная строка</param>
        /// <param name="Lengt">количество символов в выходной строке</param>
        /// <returns>возвращает подстроку из последних <paramref name="Lengt"/> символов <paramref name="str"/></returns>
        public static string Right(string str, int Lengt)
        {
            // A negative length is an error, while zero or a null string gives an empty string.
            if (Lengt < 0)
            {
                throw new ArgumentException("Length less than zero");
            }
            string str2;
            if (Lengt == 0 || str == null)
            {
                str2 = "";
            }
            else
            {
                int length = str.Length;
                // Right("spectrum", 3) has length 8, so it takes Substring(5, 3) and returns
                // "rum"; any length of 8 or more returns the whole string.
                if (Lengt >= length)
                {
                    str2 = str;
                }
                else
                {
                    str2 = str.Substring(length - Lengt, Lengt);
                }
            }
            return str2;
        }
    }

    #endregion

    public class VersionChecker
    {
        public static void CheckNewVersion(Action callBackIfNewVersion)
        {
            // The current version is read on the calling thread before the task starts.
            Version currentVersion = My.Application.Info.Version;
            Task.Factory.StartNew(() =>
            {
                try
                {
                    // Unreadable version text makes Version.Parse throw, which the catch below
                    // absorbs, so the callback is not run.
                    if (Version.Parse(GoogleAnalytics.PageToString("http://updates.example/rgasversion.txt", null, null)) > currentVersion)
                    {
                        callBackIfNewVersion();
                    }
                }
                catch (Exception)
                {
                    // Do nothing
                }
            });
        }

        internal static void ShowNewVersion()
        {
            vb.OpenWithShell("http://www.cpcwiki.eu/index.php/Retro_Game_Asset_Studio");
        }

    }
}
