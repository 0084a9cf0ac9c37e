/*
 * Gathers the file-system work behind IFileService: finding the state ini that sits beside a
 * licence ini, creating directories, testing for and reading text files, and saving a
 * zero-terminated buffer made by the licensing library. A read that fails for lack of rights is
 * rethrown as IOException, so callers catch one type. The buffer writer reports failure by
 * returning false rather than throwing.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;

namespace WpfApp.Services
{
    public interface IFileService
    {
        /// <summary>The file beside the licence ini that keeps the app's own state (the "don't prompt" list).</summary>
        string GetAppStatsPath(string licenseIniPath);
        void EnsureDirectoryExists(string directory);
        bool FileExists(string path);
        /// <exception cref="IOException">The file can't be read.</exception>
        string ReadTextFileUtf8WithoutBom(string path);
        /// <summary>Writes request content the licensing library created (a '\0'-terminated UTF-8 string).</summary>
        bool WriteFlexnetFile(string path, IntPtr content);
    }

    public class FileService : IFileService
    {
        public string GetAppStatsPath(string licenseIniPath)
        {
            // For C:\Lic\license.ini the result is C:\Lic\AppStats\AppStats.ini, a subfolder of
            // the licence ini's folder.
            return Path.Combine(Path.GetDirectoryName(licenseIniPath), "AppStats", "AppStats.ini");
        }

        public void EnsureDirectoryExists(string directory)
        {
            if (!string.IsNullOrEmpty(directory))
                Directory.CreateDirectory(directory);
        }

        public bool FileExists(string path)
        {
            return File.Exists(path);
        }

        public string ReadTextFileUtf8WithoutBom(string path)
        {
            // ReadAllText drops the byte order mark.
            try
            {
                return File.ReadAllText(path, Encoding.UTF8);
            }
            catch (UnauthorizedAccessException e)
            {
                throw new IOException(e.Message, e);
            }
        }

        public bool WriteFlexnetFile(string path, IntPtr content)
        {
            if (content == IntPtr.Zero)
                return false;
            int length = 0;
            // Counts bytes up to the terminating zero but not including it, so the file receives
            // the UTF-8 text without its terminator; the buffer must end in a zero byte.
            while (Marshal.ReadByte(content, length) != 0)
                length++;
            byte[] data = new byte[length];
            Marshal.Copy(content, data, 0, length);
            try
            {
                File.WriteAllBytes(path, data);
                return true;
            }
            catch (Exception e) when (e is IOException || e is UnauthorizedAccessException)
            {
                // Only I/O and access failures become false; any other exception still propagates
                // to the caller.
                return false;
            }
        }
    }
}
