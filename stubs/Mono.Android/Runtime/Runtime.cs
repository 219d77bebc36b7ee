// Stand-in for Android.Runtime helpers of Mono.Android: attributes the generated code carries,
// the resource id updater, char-sequence arrays and JavaCast.
using System;
using System.Linq;

namespace Android.Runtime
{
    [AttributeUsage(AttributeTargets.Parameter | AttributeTargets.ReturnValue)]
    public sealed class GeneratedEnumAttribute : Attribute { }

    public static class ResourceIdManager
    {
        // The ids in the app's Resource class are final here; nothing to update.
        public static void UpdateIdValues() { }
    }

    public static class CharSequence
    {
        public static Java.Lang.ICharSequence[] ArrayFromStringArray(string[] values) =>
            values?.Select(v => (Java.Lang.ICharSequence)new Java.Lang.String(v)).ToArray();
    }

    public static class Extensions
    {
        public static TResult JavaCast<TResult>(this IJavaObject instance) where TResult : class, IJavaObject =>
            instance == null ? null : instance as TResult ?? throw new InvalidCastException($"{instance.GetType()} is not {typeof(TResult)}");
    }
}

namespace Android.Util
{
    public class AndroidException : Java.Lang.Exception { }
}

namespace Android.Util
{
    // Log lines go to the trace listeners (logcat is not part of what the user sees).
    public static class Log
    {
        static int Write(char level, string tag, string msg) { System.Diagnostics.Trace.WriteLine($"{level}/{tag}: {msg}"); return 0; }
        public static int Debug(string tag, string msg) => Write('D', tag, msg);
        public static int Info(string tag, string msg) => Write('I', tag, msg);
        public static int Error(string tag, string msg) => Write('E', tag, msg);
        public static int Error(string tag, string format, params object[] args) => Write('E', tag, string.Format(format, args));
    }
}
