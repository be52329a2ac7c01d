using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Text.RegularExpressions;

#pragma warning disable 1635

namespace GALROTIA.Commons.Library.Migemo
{
    /// <summary>
    /// C/Migemo: turns a romaji query into a regular expression that also finds kana and kanji.
    /// </summary>
    public class Migemo
    {
        [DllImport("migemo.dll")]
        private static extern IntPtr migemo_open(byte[] dict);

        [DllImport("migemo.dll")]
        private static extern void migemo_close(IntPtr obj);

        [DllImport("migemo.dll")]
        private static extern IntPtr migemo_query(IntPtr obj, byte[] query);

        [DllImport("migemo.dll")]
        private static extern void migemo_release(IntPtr obj, IntPtr result);

        private IntPtr migemoObj;

        /// <summary>
        /// Opens the dictionary (UTF-8); its .dat files are read from the same folder.
        /// </summary>
        public Migemo(string dictionaryPath)
        {
            // The path goes to native code, which sees no mapped backslash paths.
            this.migemoObj = migemo_open(toNativeString(dictionaryPath.Replace('\\', Path.DirectorySeparatorChar)));
        }

        ~Migemo()
        {
            // Nothing to close when the constructor failed.
            if (this.migemoObj != IntPtr.Zero)
            {
                migemo_close(this.migemoObj);
            }
        }

        public Regex GetRegex(string query)
        {
            IntPtr result = migemo_query(this.migemoObj, toNativeString(query));
            try
            {
                List<byte> pattern = new List<byte>();
                for (int i = 0; Marshal.ReadByte(result, i) != 0; i++)
                {
                    pattern.Add(Marshal.ReadByte(result, i));
                }
                return new Regex(Encoding.UTF8.GetString(pattern.ToArray()));
            }
            finally
            {
                migemo_release(this.migemoObj, result);
            }
        }

        /// <summary>
        /// UTF-8 bytes ending with NUL.
        /// </summary>
        private static byte[] toNativeString(string value)
        {
            return Encoding.UTF8.GetBytes(value + "\0");
        }
    }
}
