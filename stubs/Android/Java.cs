// Plain stand-in for the Java side of Xamarin.Android (Java.Lang, Java.IO, Java.Interop, Java.Util):
// only the members the app calls, on plain .NET objects.
using System;
using System.Collections.Generic;

namespace Java.Lang
{
    public class Object : IDisposable
    {
        public Object() { }
        public virtual void Dispose() { }
        internal object Boxed;
        public static implicit operator Object(string s) => s == null ? null : new Object { Boxed = s };
        public static implicit operator Object(bool b) => new Object { Boxed = b };
        public static implicit operator Object(int i) => new Object { Boxed = i };
        public static explicit operator string(Object o) => o?.Boxed?.ToString() ?? o?.ToString();
        public static explicit operator bool(Object o) => (bool)o.Boxed;
        public static explicit operator int(Object o) => Convert.ToInt32(o.Boxed);
        public override string ToString() => Boxed != null ? Boxed.ToString() : base.ToString();
        public override bool Equals(object obj) => Boxed != null && obj is Object o ? Equals(Boxed, o.Boxed) : base.Equals(obj);
        public override int GetHashCode() => Boxed?.GetHashCode() ?? base.GetHashCode();
    }

    public sealed class String : Object, ICharSequence
    {
        readonly string value;
        public String(string s) { value = s; Boxed = s; }
        public override string ToString() => value;
        /// <summary>java.lang.String.format for the conversions the app uses (%d %s %x %X %f with flags and width).</summary>
        public static string Format(string format, params Object[] args)
        {
            var sb = new System.Text.StringBuilder();
            int n = 0;
            for (int i = 0; i < format.Length; i++)
            {
                if (format[i] != '%') { sb.Append(format[i]); continue; }
                int j = i + 1;
                string flags = "";
                while (j < format.Length && "-0+ #".IndexOf(format[j]) >= 0) flags += format[j++];
                int width = 0;
                while (j < format.Length && char.IsDigit(format[j])) width = width * 10 + (format[j++] - '0');
                int prec = -1;
                if (j < format.Length && format[j] == '.') { prec = 0; j++; while (char.IsDigit(format[j])) prec = prec * 10 + (format[j++] - '0'); }
                char c = format[j];
                string s;
                if (c == '%') s = "%";
                else if (c == 'n') s = "\n";
                else
                {
                    object a = args[n++]?.Boxed;
                    switch (c)
                    {
                        case 'd': s = Convert.ToInt64(a).ToString(); break;
                        case 'x': s = Convert.ToInt64(a).ToString("x"); if (a is int) s = ((int)a).ToString("x"); break;
                        case 'X': s = Convert.ToInt64(a).ToString("X"); if (a is int) s = ((int)a).ToString("X"); break;
                        case 'f': s = Convert.ToDouble(a).ToString("F" + (prec < 0 ? 6 : prec), System.Globalization.CultureInfo.InvariantCulture); break;
                        default: s = a?.ToString() ?? "null"; break;
                    }
                }
                if (s.Length < width) s = flags.Contains("-") ? s.PadRight(width) : s.PadLeft(width, flags.Contains("0") ? '0' : ' ');
                sb.Append(s);
                i = j;
            }
            return sb.ToString();
        }
    }

    public class Exception : System.Exception
    {
        public Exception(string m) : base(m) { }
    }
}

namespace Java.Interop
{
    /// <summary>Marks a method that a layout's android:onClick names; the inflater binds it by this name.</summary>
    [AttributeUsage(AttributeTargets.Method)]
    public class ExportAttribute : Attribute
    {
        public ExportAttribute(string name) { Name = name; }
        public string Name { get; set; }
    }
}

namespace Java.IO
{
    public class File : Java.Lang.Object
    {
        public static readonly string Separator = "/";
        readonly string path;
        public File(string path) { this.path = path; }
        public string Path => path;
        public bool Exists() => System.IO.File.Exists(path) || System.IO.Directory.Exists(path);
        public bool Mkdirs() { System.IO.Directory.CreateDirectory(path); return true; }
        public bool Delete() { if (System.IO.File.Exists(path)) System.IO.File.Delete(path); return true; }
        public File[] ListFiles() => System.IO.Directory.Exists(path) ? System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Select(System.IO.Directory.GetFileSystemEntries(path), p => new File(p))) : null;
        public override string ToString() => path;
    }

    public class OutputStream : Java.Lang.Object
    {
        protected System.IO.Stream Stream;
        public virtual void Write(byte[] b, int off, int len) => Stream.Write(b, off, len);
        public virtual void Flush() => Stream.Flush();
        public virtual void Close() => Stream.Dispose();
        public override void Dispose() => Stream?.Dispose();
    }

    public class FileOutputStream : OutputStream
    {
        public FileOutputStream(string f) { Stream = System.IO.File.Create(f); }
    }

    public class IOException : Java.Lang.Exception
    {
        public IOException(string m) : base(m) { }
    }
}

namespace Java.Util
{
    public class Locale : Java.Lang.Object
    {
        public Locale(string language) { Language = language; }
        public string Language { get; }
    }
}

namespace Android.OS
{
    public class LocaleList : Java.Lang.Object
    {
        public Java.Util.Locale Get(int i) => new Java.Util.Locale(System.Globalization.CultureInfo.CurrentUICulture.TwoLetterISOLanguageName);
    }
}

namespace Java.Net
{
    public class URL : Java.Lang.Object
    {
        readonly string url;
        public URL(string url) { this.url = url; }
        public URLConnection OpenConnection() => new HttpURLConnection(url);
        public override string ToString() => url;
    }

    public class URLConnection : Java.Lang.Object
    {
        public bool DoInput { get; set; }
    }

    /// <summary>An HTTP GET over .NET's HttpClient; InputStream holds the body, and throws for a failed request.</summary>
    public class HttpURLConnection : URLConnection
    {
        static readonly System.Net.Http.HttpClient Client = new System.Net.Http.HttpClient { Timeout = System.TimeSpan.FromSeconds(20) };
        readonly string url;
        System.Net.Http.HttpResponseMessage response;
        internal HttpURLConnection(string url) { this.url = url; }
        System.Net.Http.HttpResponseMessage Response => response ??= Client.GetAsync(url).GetAwaiter().GetResult();
        public int ResponseCode => (int)Response.StatusCode;
        public System.IO.Stream InputStream
        {
            get
            {
                if (!Response.IsSuccessStatusCode) throw new Java.IO.IOException(url + ": " + ResponseCode);
                return Response.Content.ReadAsStream();
            }
        }
        public void Disconnect() => response?.Dispose();
        public override void Dispose() => Disconnect();
    }
}
