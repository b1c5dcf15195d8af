/*
 * Sends one Google Analytics pageview at startup when no debugger is attached, POSTing
 * form-encoded Measurement Protocol fields on a background task and ignoring any failure.
 * LogStartup builds the field dictionary, PageToString joins it into a key=value&key=value body,
 * and UrlEncode, with IsSafe and IntToHex, percent-encodes each key and value byte by byte.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Threading.Tasks;
using System.Net;
using System.Security.Cryptography.X509Certificates;
using System.Diagnostics;

namespace TELBEVAN
{
    public class GoogleAnalytics
    {
        public static void LogStartup()
        {
            Dictionary<string, string> data = new Dictionary<string, string>();
            if (!Debugger.IsAttached)
            {
                data["v"] = "1";
                data["tid"] = "UA-XXXXXXXX-X";

                // An empty Guid marks a client ID that was never set, so a fresh one is assigned
                // to the setting and read back on the next line.
                if (My.MySettings.Default.clientID == Guid.Empty)
                {
                    My.MySettings.Default.clientID = Guid.NewGuid();
                }

                data["cid"] = My.MySettings.Default.clientID.ToString();
                data["t"] = "pageview";
                data["dh"] = "TELBEVAN";
                // The page path is made from the OS version, the application version and the
                // runtime directory.
                data["dp"] = Environment.OSVersion.ToString() + " TELBEVAN v " + My.Application.Info.Version.ToString() + " " + System.Runtime.InteropServices.RuntimeEnvironment.GetRuntimeDirectory();
                data["dt"] = "title";

                // This policy is process-wide and applies to every later WebRequest; it accepts a
                // certificate only when the reported problem code is 0.
                ServicePointManager.CertificatePolicy = new NoCheckCertificatePolicy();
                Action action = () =>
                {
                    // Any exception is swallowed, so a failed or offline send never reaches the
                    // caller.
                    try
                    {
                        PageToString("https://ssl.google-analytics.com/collect", data);
                    }
                    catch (Exception ex)
                    {
                    }                    
                };
                // LongRunning hints the scheduler to use a dedicated thread for the blocking
                // upload; LogStartup returns without waiting for it.
                Task.Factory.StartNew(action, TaskCreationOptions.LongRunning);
            }
        }

        public class NoCheckCertificatePolicy : ICertificatePolicy
        {
            public bool CheckValidationResult(ServicePoint srvPoint, X509Certificate certificate, WebRequest request, int certificateProblem)
            {
                return certificateProblem == 0;
            }
        }

        /// <summary>
        /// With getData, the pairs are encoded and POSTed as the body in dictionary enumeration
        /// order; without it, the URL is fetched with a plain GET.
        /// </summary>
        public static string PageToString(string url, IDictionary<string, string> getData = null, IDictionary<string, string> headers = null)
        {
            using var w = new WebClient();            
       
            if (getData != null) {
                var sb = "";
                foreach (var kv in getData) {
                    if (sb.Length > 0) {
                        sb += "&";
                    }
                    sb += UrlEncode(kv.Key) + "=" + UrlEncode(kv.Value);
                }

                return w.UploadString(url, "POST", sb);
            } else {
                return w.DownloadString(url);
            }
        }

        /// <summary>
        /// Maps 0–15 to '0'–'9' (48 is '0') or 'a'–'f' (97 is 'a'); for example, 11 gives 'b'.
        /// </summary>
        private static char IntToHex(int n) {
            if (n <= 9) {
                return Convert.ToChar(n + 48);
            } else {
                return Convert.ToChar(n - 10 + 97);
            }
        }

        /// <summary>
        /// Letters, digits and !'()*-._ pass unencoded; every other character, including space, '+'
        /// and ',', counts as unsafe.
        /// </summary>
        private static bool IsSafe(char ch) {
            if (ch >= 'a' & ch <= 'z' | ch >= 'A' & ch <= 'Z' | ch >= '0' & ch <= '9') {
                return true;
            }
            switch (ch) {
                case '!':
                case '\'':
                case '(':
                case ')':
                case '*':
                case '-':
                case '.':
                case '_':
                    return true;
                case '+':
                case ',':
                    return false;
            }
            return false;
        }

        private static string UrlEncode(string url) {
            if (url == null) return null;

            // Encoding works on UTF-8 bytes, so a non-ASCII character becomes several %XX
            // triplets; for example, "é" gives "%c3%a9".
            byte[] buffer = System.Text.Encoding.UTF8.GetBytes(url);
            int num = 0;
            int num2 = 0;
            int num3 = buffer.Length;
            // The first pass counts spaces (num) and other unsafe bytes (num2) to size the output,
            // since a space stays one byte as '+' while an unsafe byte grows to three.
            for (int i = 0; i <= num3 - 1; i++) {
                char ch = Convert.ToChar(buffer[i]);
                if (ch == ' ') {
                    num++;
                } else if (!IsSafe(ch)) {
                    num2++;
                }
            }

            if ((num > 0 | num2 > 0)) {
                // The length is num3 + 2*num2; for example, "a b&" has 4 bytes, one space and one
                // unsafe byte, so 6 bytes hold "a+b%26".
                byte[] bytes = new byte[(num3 + (num2 * 2)) - 1 + 1];
                int num5 = 0;
                int num6 = num3 - 1;
                for (int j = 0; j <= num6; j++) {
                    byte num8 = buffer[j];
                    // A byte of 128 or more becomes a char above 'z', which IsSafe rejects, so it
                    // is always percent-encoded.
                    char ch2 = Convert.ToChar(num8);
                    if (IsSafe(ch2)) {
                        bytes[num5++] = num8;
                    } else if (ch2 == ' ') {
                        bytes[num5++] = 0x2b;
                    } else {
                        bytes[num5++] = 0x25;
                        // The high nibble is written first, then the low one; '&' (0x26) gives '2'
                        // then '6'.
                        bytes[num5++] = (byte)IntToHex((num8 >> 4) & 15);
                        bytes[num5++] = (byte)IntToHex(num8 & 15);
                    }
                }

                buffer = bytes;
            }

            // The output bytes are all ASCII, so UTF-8 decoding returns them unchanged; with
            // nothing to encode, the original bytes decode back to the input.
            return System.Text.Encoding.UTF8.GetString(buffer, 0, buffer.Length);
        }
    }
}
