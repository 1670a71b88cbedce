// Stand-in for the controller's runtime (Crestron.SimplSharp.CrestronIO): file streams on .NET's own
// classes, with the controller's paths mapped under MODULE_ROOT. Not the real runtime.
using System;
using Microsoft.Win32.SafeHandles;
using Crestron.Logos.SplusObjects;

namespace Crestron.SimplSharp.CrestronIO
{
    public enum FileMode { CreateNew = 1, Create = 2, Open = 3, OpenOrCreate = 4, Truncate = 5, Append = 6 }

    public class IOException : System.IO.IOException
    {
        public IOException(string message, Exception inner) : base(message, inner) { }
    }

    public class FileNotFoundException : IOException
    {
        public FileNotFoundException(string message, Exception inner) : base(message, inner) { }
    }

    public class FileStream : System.IO.FileStream
    {
        public FileStream(string path, FileMode mode) : base(Open(path, mode), mode == FileMode.Append ? System.IO.FileAccess.Write : System.IO.FileAccess.ReadWrite) { }
        static SafeFileHandle Open(string path, FileMode mode)
        {
            System.IO.FileAccess access = mode == FileMode.Append ? System.IO.FileAccess.Write : System.IO.FileAccess.ReadWrite;
            return Guard(() => System.IO.File.OpenHandle(ControllerPath.Map(path), (System.IO.FileMode)mode, access));
        }
        /// <summary>Runs open, giving .NET's "not found" and I/O errors as this namespace's exceptions.</summary>
        internal static T Guard<T>(Func<T> open)
        {
            try { return open(); }
            catch (System.IO.FileNotFoundException e) { throw new FileNotFoundException(e.Message, e); }
            catch (System.IO.DirectoryNotFoundException e) { throw new FileNotFoundException(e.Message, e); }
            catch (System.IO.IOException e) when (!(e is IOException)) { throw new IOException(e.Message, e); }
        }
    }

    public class StreamReader : System.IO.StreamReader
    {
        public StreamReader(System.IO.Stream stream) : base(stream) { }
    }

    /// <summary>A TextWriter on a file: append adds to it, otherwise it is overwritten.</summary>
    public class StreamWriter : System.IO.StreamWriter
    {
        public StreamWriter(string path, bool append)
            : base(FileStream.Guard(() => new System.IO.FileStream(ControllerPath.Map(path), append ? System.IO.FileMode.Append : System.IO.FileMode.Create, System.IO.FileAccess.Write))) { }
    }
}
