// Stand-in for java.io.File, java.util (Locale, Date), java.util.concurrent.TimeUnit, and the
// namespaces java.text / java.security that the app imports without calling into.
using System;

namespace Java.IO
{
    public class File : Java.Lang.Object
    {
        public File(string path) { Path = path; }
        public File(File dir, string name) : this(System.IO.Path.Combine(dir.Path, name)) { }
        public File(string dir, string name) : this(System.IO.Path.Combine(dir, name)) { }
        public string Path { get; }
        public string AbsolutePath => System.IO.Path.GetFullPath(Path);
        public string Name => System.IO.Path.GetFileName(Path);
        public bool Exists() => System.IO.File.Exists(Path) || System.IO.Directory.Exists(Path);
        public bool Mkdirs()
        {
            if (Exists()) return false;
            // A failure here throws, whereas Java's mkdirs returns false.
            System.IO.Directory.CreateDirectory(Path);
            return true;
        }
        public bool Delete()
        {
            try
            {
                if (System.IO.File.Exists(Path)) System.IO.File.Delete(Path);
                else if (System.IO.Directory.Exists(Path)) System.IO.Directory.Delete(Path);
                else return false;
                return true;
            }
            catch (System.IO.IOException) { return false; }
        }
        public override string ToString() => Path;
    }
}

namespace Java.Util
{
    public sealed class Locale : Java.Lang.Object
    {
        public Locale(string language) { Language = language; }
        public string Language { get; }
        public override string ToString() => Language;
    }

    public class Date : Java.Lang.Object
    {
        // Java's deprecated constructor: years since 1900, months from 0, local midnight.
        public Date(int year, int month, int day) =>
            Time = new DateTimeOffset(new DateTime(1900 + year, 1, 1).AddMonths(month).AddDays(day - 1)).ToUnixTimeMilliseconds();
        public long Time { get; set; }
    }
}

namespace Java.Util.Concurrent
{
    public sealed class TimeUnit : Java.Lang.Object
    {
        TimeUnit(long millis) { Millis = millis; }
        internal long Millis { get; }
        public static TimeUnit Milliseconds { get; } = new TimeUnit(1);
        public static TimeUnit Days { get; } = new TimeUnit(86_400_000);
    }
}

namespace Java.Text { class Placeholder { } }
namespace Java.Security { class Placeholder { } }
