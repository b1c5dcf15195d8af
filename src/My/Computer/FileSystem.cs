/*
 * Static file helpers over System.IO with a few extra rules. The existence check rejects paths
 * ending in a separator, and the byte writer either creates or appends. When appending, the text
 * writer keeps whatever encoding the file already uses.
 */
using System;
using System.IO;
using System.Text;

namespace TELBEVAN.My.Computer
{
    internal static class FileSystem
    {
        public static bool FileExists(string file)
        {
            if (!string.IsNullOrEmpty(file))
            {
                // A trailing separator marks a directory path, so "C:\data\" returns false. Null
                // or empty input falls through to File.Exists.
                bool endsWithSeparator = file.EndsWith(Path.DirectorySeparatorChar.ToString(), StringComparison.OrdinalIgnoreCase)
                    | file.EndsWith(Path.AltDirectorySeparatorChar.ToString(), StringComparison.OrdinalIgnoreCase);
                if (endsWithSeparator)
                {
                    return false;
                }
            }
            return File.Exists(file);
        }

        public static string ReadAllText(string file)
        {
            return File.ReadAllText(file);
        }

        public static string ReadAllText(string file, Encoding encoding)
        {
            return File.ReadAllText(file, encoding);
        }

        public static void WriteAllBytes(string file, byte[] data, bool append)
        {
            FileMode mode = append ? FileMode.Append : FileMode.Create;
            // Create truncates an existing file. FileShare.Read lets other readers open it while
            // writing.
            using (FileStream stream = new FileStream(file, mode, FileAccess.Write, FileShare.Read))
            {
                stream.Write(data, 0, data.Length);
            }
        }

        public static byte[] ReadAllBytes(string file)
        {
            return File.ReadAllBytes(file);
        }

        public static void WriteAllText(string file, string text, bool append)
        {
            WriteAllText(file, text, append, Encoding.UTF8);
        }

        public static void WriteAllText(string file, string text, bool append, Encoding encoding)
        {
            if (append && File.Exists(file))
            {
                try
                {
                    // CurrentEncoding reflects a byte order mark only after a read, hence the
                    // 10-character read. Without a mark, or if an IOException occurs, the passed
                    // encoding stays.
                    using (StreamReader reader = new StreamReader(file, encoding, true))
                    {
                        char[] buffer = new char[10];
                        reader.Read(buffer, 0, 10);
                        encoding = reader.CurrentEncoding;
                    }
                }
                catch (IOException)
                {
                }
            }

            using (StreamWriter writer = new StreamWriter(file, append, encoding))
            {
                writer.Write(text);
            }
        }
    }
}
