// Stand-in of the Android API (Xamarin.Android's Java.Lang / Java.IO bindings): the base object of
// every bound Java type, the char-sequence interface, Java exceptions and java.io.File.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;

namespace Java.Lang
{
    /// <summary>Base of every Java-bound type. Here it holds no JNI handle.</summary>
    public class Object : IDisposable
    {
        public Object() { }
        public Object(IntPtr handle, Android.Runtime.JniHandleOwnership transfer) { Handle = handle; }
        public IntPtr Handle { get; protected set; }
        /// <summary>
        /// Both Dispose methods do nothing in this stub; in Xamarin.Android, disposing a bound
        /// object releases its Java-side reference.
        /// </summary>
        public virtual void Dispose() { Dispose(true); }
        protected virtual void Dispose(bool disposing) { }
        /// <summary>
        /// This gives the .NET type name, such as "Java.Lang.Object"; in Xamarin.Android, ToString
        /// calls the Java object's toString.
        /// </summary>
        public override string ToString() => base.ToString();
        public static implicit operator Object(string value) => value == null ? null : new String(value);
    }

    public interface ICharSequence : IEnumerable<char>
    {
        int Length();
        char CharAt(int index);
        string ToString();
    }

    public sealed class String : Object, ICharSequence
    {
        readonly string value;
        public String(string value) { this.value = value ?? ""; }
        public int Length() => value.Length;
        public char CharAt(int index) => value[index];
        public override string ToString() => value;
        public IEnumerator<char> GetEnumerator() => value.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => value.GetEnumerator();
    }

    public class Throwable : System.Exception
    {
        public Throwable() { }
        public Throwable(string message) : base(message) { }
    }
    public class Exception : Throwable
    {
        public Exception() { }
        public Exception(string message) : base(message) { }
    }
    public class RuntimeException : Exception
    {
        public RuntimeException() { }
        public RuntimeException(string message) : base(message) { }
    }
    public class IllegalArgumentException : RuntimeException
    {
        public IllegalArgumentException(string message) : base(message) { }
    }
    public class IllegalStateException : RuntimeException
    {
        public IllegalStateException(string message) : base(message) { }
    }
}

namespace Java.IO
{
    /// <summary>java.io.File over a path of this machine.</summary>
    public class File : Java.Lang.Object
    {
        public File(string pathname) { Path = pathname; }
        public File(File parent, string child) { Path = System.IO.Path.Combine(parent.Path, child); }
        public File(string parent, string child) { Path = System.IO.Path.Combine(parent, child); }
        public string Path { get; }
        public string AbsolutePath => System.IO.Path.GetFullPath(Path);
        public string Name => System.IO.Path.GetFileName(Path);
        /// <summary>
        /// This goes through the absolute path, so new File("a").ParentFile names the current
        /// directory; Java's getParentFile uses the path as given and returns null there.
        /// </summary>
        public File ParentFile => new File(System.IO.Path.GetDirectoryName(AbsolutePath));
        public bool Exists() => System.IO.File.Exists(Path) || Directory.Exists(Path);
        public bool IsDirectory => Directory.Exists(Path);
        public long Length() => System.IO.File.Exists(Path) ? new FileInfo(Path).Length : 0;
        public bool Mkdirs()
        {
            if (Directory.Exists(Path)) return false;
            Directory.CreateDirectory(Path);
            return true;
        }
        public bool Delete()
        {
            if (System.IO.File.Exists(Path)) { System.IO.File.Delete(Path); return true; }
            if (Directory.Exists(Path) && Directory.GetFileSystemEntries(Path).Length == 0) { Directory.Delete(Path); return true; }
            return false;
        }
        public File[] ListFiles()
        {
            if (!Directory.Exists(Path)) return null;
            return Array.ConvertAll(Directory.GetFileSystemEntries(Path), p => new File(p));
        }
        public override string ToString() => Path;
    }

    public class IOException : Java.Lang.Exception
    {
        public IOException(string message) : base(message) { }
    }
}
