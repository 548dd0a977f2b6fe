using System;
using System.IO;
using System.Linq;
using System.Security.Cryptography;

namespace PELBEDOR.Utilities
{
    public static class HelperTools
    {
        // The program's folder, without a trailing separator.
        public static string StartupFolder
        {
            get { return AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/', '\\'); }
        }

        // A dot path (".\Roms\Mario.nes") is taken from the program's folder; other paths stay as they are.
        public static string GetFullPath(this string path)
        {
            if (path.StartsWith("."))
                return Path.GetFullPath(StartupFolder + path.Substring(1));
            return path;
        }

        // A path inside the program's folder becomes a dot path; other paths stay as they are.
        public static string GetDotPath(this string path)
        {
            string full = Path.GetFullPath(path);
            if (full.StartsWith(StartupFolder + Path.DirectorySeparatorChar))
                return "." + full.Substring(StartupFolder.Length);
            return path;
        }

        public static string CalculateSHA1(string file)
        {
            using (SHA1 sha1 = SHA1.Create())
            using (FileStream stream = File.OpenRead(file))
            {
                return BitConverter.ToString(sha1.ComputeHash(stream)).Replace("-", "");
            }
        }

        public static bool IsStringContainsNumbers(this string text)
        {
            return text.Any(char.IsDigit);
        }
    }
}
