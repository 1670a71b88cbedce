// Stand-in for the controller's module runtime: the file functions (StartFileOperations, FileOpen,
// FileRead, FileWrite, FindFirstShared ...) on files under MODULE_ROOT (see ControllerPath), with
// FileOpen's flags in the C numbering: 0 read, 1 write, 2 read/write, 8 append, 256 create,
// 512 truncate, 16384 text. Text is written and read a byte per character. Not the real runtime.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using Crestron.Logos.SplusObjects;

namespace Crestron.Logos.SplusObjects
{
    /// <summary>One entry found by FindFirstShared/FindNext: its name without the folder.</summary>
    public class FILE_INFO
    {
        public string Name = "";
        internal DateTime Written;
        public void PopulateDefaults() { Name = ""; Written = DateTime.MinValue; }
    }

    public abstract partial class SplusObject
    {
        const int FileError = -1;
        static readonly Encoding Latin1 = Encoding.Latin1;
        static readonly Dictionary<int, OpenFile> files = new Dictionary<int, OpenFile>();
        /// <summary>How deep the calling thread is in StartFileOperations; file calls fail outside.</summary>
        [ThreadStatic] static int fileOperations;
        [ThreadStatic] static List<FileSystemInfo> found;
        [ThreadStatic] static int foundNext;

        class OpenFile
        {
            public FileStream Stream;
            public string Path;
            public bool Append, Written;
        }

        public void StartFileOperations() { fileOperations++; }
        public void EndFileOperations() { if (fileOperations > 0) fileOperations--; }

        /// <summary>Opens a file for this caller alone; a handle (0 or more) or a negative error.</summary>
        public short FileOpen(CrestronString name, ushort flags) { return Open(name, flags, FileShare.None); }
        /// <summary>Opens a file that others may have open too; a handle (0 or more) or a negative error.</summary>
        public short FileOpenShared(CrestronString name, ushort flags) { return Open(name, flags, FileShare.ReadWrite); }

        short Open(CrestronString name, ushort flags, FileShare share)
        {
            if (fileOperations == 0) return FileError;
            bool create = (flags & 256) != 0, truncate = (flags & 512) != 0;
            FileAccess access = (flags & 3) == 0 ? FileAccess.Read : (flags & 3) == 1 ? FileAccess.Write : FileAccess.ReadWrite;
            FileMode mode = create ? (truncate ? FileMode.Create : FileMode.OpenOrCreate) : (truncate ? FileMode.Truncate : FileMode.Open);
            string path = ControllerPath.Map(name.ToString());
            try
            {
                if (create) Directory.CreateDirectory(Path.GetDirectoryName(path));
                var f = new OpenFile { Stream = new FileStream(path, mode, access, share), Path = path, Append = (flags & 8) != 0 };
                lock (files) { int h = 0; while (files.ContainsKey(h)) h++; files[h] = f; return (short)h; }
            }
            catch (Exception e) when (e is IOException || e is UnauthorizedAccessException || e is ArgumentException) { return FileError; }
        }

        static OpenFile Handle(int handle)
        {
            OpenFile f;
            lock (files) return fileOperations > 0 && files.TryGetValue(handle, out f) ? f : null;
        }

        /// <summary>Reads up to count bytes into buffer (replacing its text); the count read, 0 at the end, or negative.</summary>
        public int FileRead(int handle, CrestronString buffer, ushort count)
        {
            OpenFile f = Handle(handle);
            if (f == null || !f.Stream.CanRead) return FileError;
            byte[] b = new byte[count];
            int n = 0, r;
            while (n < count && (r = f.Stream.Read(b, n, count - n)) > 0) n += r;
            buffer.UpdateValue(Latin1.GetString(b, 0, n));
            return n;
        }

        /// <summary>Writes the first count characters of data; the count written or negative.</summary>
        public int FileWrite(int handle, CrestronString data, ushort count)
        {
            OpenFile f = Handle(handle);
            if (f == null || !f.Stream.CanWrite) return FileError;
            byte[] b = Latin1.GetBytes(data.ToString());
            int n = Math.Min(count, b.Length);
            if (f.Append) f.Stream.Seek(0, SeekOrigin.End);
            f.Stream.Write(b, 0, n);
            f.Written = true;
            return n;
        }

        /// <summary>Moves the position (origin 0 start, 1 current, 2 end); the new position or negative.</summary>
        public int FileSeek(int handle, long offset, ushort origin)
        {
            OpenFile f = Handle(handle);
            if (f == null || origin > 2) return FileError;
            return (int)f.Stream.Seek(offset, (SeekOrigin)origin);
        }

        public int FileLength(int handle)
        {
            OpenFile f = Handle(handle);
            return f == null ? FileError : (int)f.Stream.Length;
        }

        /// <summary>Closes the file; a written file takes the controller's (the host's) time. 0 or negative.</summary>
        public int FileClose(int handle)
        {
            OpenFile f = Handle(handle);
            if (f == null) return FileError;
            lock (files) files.Remove(handle);
            f.Stream.Dispose();
            if (f.Written) File.SetLastWriteTime(f.Path, HostClock.Now);
            return 0;
        }

        /// <summary>Starts a search for a pattern such as \NVRAM\preset*.xml; 0 and info filled when an entry matches.</summary>
        public short FindFirstShared(CrestronString pattern, ref FILE_INFO info)
        {
            if (fileOperations == 0) return FileError;
            string path = ControllerPath.Map(pattern.ToString());
            var dir = new DirectoryInfo(Path.GetDirectoryName(path));
            found = dir.Exists ? dir.EnumerateFileSystemInfos(Path.GetFileName(path)).OrderBy(e => e.Name, StringComparer.Ordinal).ToList() : new List<FileSystemInfo>();
            foundNext = 0;
            return FindNext(ref info);
        }

        /// <summary>The next entry of the search: 0 and info filled, or negative when there is none.</summary>
        public short FindNext(ref FILE_INFO info)
        {
            if (fileOperations == 0 || found == null || foundNext >= found.Count) return FileError;
            FileSystemInfo e = found[foundNext++];
            info.Name = e.Name;
            info.Written = e.LastWriteTime;
            return 0;
        }

        public short FindClose()
        {
            if (found == null) return FileError;
            found = null;
            return 0;
        }

        protected string GetExceptionMessage(Exception e) { return e.Message; }
    }
}

namespace Crestron.Logos.SplusLibrary
{
    public static partial class Functions
    {
        /// <summary>The date an entry was last written, in Date's formats.</summary>
        public static CrestronString FileDate(FILE_INFO info, ushort format) { return FormatDate(info.Written, format); }
    }
}
