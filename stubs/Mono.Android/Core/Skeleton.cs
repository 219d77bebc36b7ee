// Stand-in for Mono.Android (Xamarin.Android's binding of the Android SDK): the base types that
// every other file of the stand-in extends. The classes are partial so that each area
// (App/Content/OS, Views/Widget, JNI) adds its members in files of its own.
using System;

namespace Android.Runtime
{
    public enum JniHandleOwnership { DoNotTransfer = 0, TransferLocalRef = 1, TransferGlobalRef = 2 }

    public partial interface IJavaObject : IDisposable
    {
        IntPtr Handle { get; }
    }

    [AttributeUsage(AttributeTargets.All, AllowMultiple = false)]
    public sealed class RegisterAttribute : Attribute
    {
        public RegisterAttribute(string name) { Name = name; }
        public RegisterAttribute(string name, string signature, string connector) { Name = name; Signature = signature; Connector = connector; }
        public string Name { get; }
        public string Signature { get; }
        public string Connector { get; }
        public bool DoNotGenerateAcw { get; set; }
        public int ApiSince { get; set; }
    }

    [AttributeUsage(AttributeTargets.Assembly)]
    public sealed class ResourceDesignerAttribute : Attribute
    {
        public ResourceDesignerAttribute(string fullName) { FullName = fullName; }
        public string FullName { get; }
        public bool IsApplication { get; set; }
    }
}

namespace Java.Lang
{
    public partial class Object : Android.Runtime.IJavaObject
    {
        public Object() { }
        public Object(IntPtr handle, Android.Runtime.JniHandleOwnership transfer) { Handle = handle; }
        public IntPtr Handle { get; protected set; }
        public void Dispose() { Dispose(true); }
        protected virtual void Dispose(bool disposing) { }
    }
}

namespace Android.Content
{
    public abstract partial class Context : Java.Lang.Object { }
    public partial class ContextWrapper : Context { }
}

namespace Android.App
{
    public partial class Activity : Android.Content.ContextWrapper { }
}

namespace Android.Views
{
    public partial class View : Java.Lang.Object { }
    public abstract partial class ViewGroup : View { }
}
