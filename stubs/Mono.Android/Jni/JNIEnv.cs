// Stand-in for Android.Runtime.JNIEnv, JValue and Java.Lang.Object.GetObject<T> of Mono.Android:
// with no Java VM here, a small table of handles plays the Java side for the binding code of 001/002.
// A class, a field or a method gets one handle per name; a static object field holds one object for
// good, so reading it twice gives the same handle and GetObject<T> the same peer.
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.InteropServices;

namespace Android.Runtime
{
    [StructLayout(LayoutKind.Explicit)]
    public struct JValue
    {
        [FieldOffset(0)] int i;
        [FieldOffset(0)] IntPtr l;
        public JValue(int value) { l = IntPtr.Zero; i = value; }
        public JValue(IntPtr value) { i = 0; l = value; }
    }

    public static class JNIEnv
    {
        static readonly object Gate = new object();
        static readonly Dictionary<string, IntPtr> Names = new Dictionary<string, IntPtr>();
        static readonly Dictionary<IntPtr, object> Objects = new Dictionary<IntPtr, object>();
        static readonly Dictionary<IntPtr, IJavaObject> Peers = new Dictionary<IntPtr, IJavaObject>();
        static long next;

        static IntPtr NewHandle() => new IntPtr(++next);

        static IntPtr Named(string key)
        {
            lock (Gate)
            {
                if (!Names.TryGetValue(key, out IntPtr h)) Names[key] = h = NewHandle();
                return h;
            }
        }

        public static IntPtr FindClass(string classname, ref IntPtr cachedJniClassHandle)
        {
            if (cachedJniClassHandle == IntPtr.Zero) cachedJniClassHandle = Named("class " + classname);
            return cachedJniClassHandle;
        }

        public static IntPtr GetStaticFieldID(IntPtr jclass, string name, string sig) => Named($"field {jclass} {name} {sig}");

        public static IntPtr GetStaticMethodID(IntPtr jclass, string name, string sig) => Named($"method {jclass} {name} {sig}");

        /// <summary>The object a static field holds: made on the first read, the same one after.</summary>
        public static IntPtr GetStaticObjectField(IntPtr jclass, IntPtr jfieldID) => Named($"value {jclass} {jfieldID}");

        public static unsafe IntPtr CallStaticObjectMethod(IntPtr jclass, IntPtr jmethod, JValue* parms) =>
            throw new NotSupportedException("no Java VM here to run static Java methods");

        public static IntPtr CallStaticObjectMethod(IntPtr jclass, IntPtr jmethod) =>
            throw new NotSupportedException("no Java VM here to run static Java methods");

        public static IntPtr NewString(string text)
        {
            if (text == null) return IntPtr.Zero;
            lock (Gate) { IntPtr h = NewHandle(); Objects[h] = text; return h; }
        }

        public static void DeleteLocalRef(IntPtr handle)
        {
            lock (Gate) Objects.Remove(handle);
        }

        public static Array GetArray(IntPtr array_ptr, JniHandleOwnership transfer, Type element_type)
        {
            if (array_ptr == IntPtr.Zero) return null;
            IntPtr[] items;
            lock (Gate) items = (IntPtr[])Objects[array_ptr];
            Array result = Array.CreateInstance(element_type, items.Length);
            for (int k = 0; k < items.Length; k++) result.SetValue(GetPeer(items[k], transfer, element_type), k);
            return result;
        }

        /// <summary>The peer of a handle: the one already made, else a new one through its (IntPtr, JniHandleOwnership) constructor.</summary>
        internal static IJavaObject GetPeer(IntPtr handle, JniHandleOwnership transfer, Type type)
        {
            if (handle == IntPtr.Zero) return null;
            lock (Gate)
            {
                if (Peers.TryGetValue(handle, out IJavaObject peer)) return peer;
                peer = (IJavaObject)Activator.CreateInstance(type, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic,
                    null, new object[] { handle, transfer }, null);
                Peers[handle] = peer;
                return peer;
            }
        }
    }
}

namespace Java.Lang
{
    public partial class Object
    {
        public static T GetObject<T>(IntPtr handle, Android.Runtime.JniHandleOwnership transfer) where T : class, Android.Runtime.IJavaObject =>
            (T)Android.Runtime.JNIEnv.GetPeer(handle, transfer, typeof(T));

        protected virtual IntPtr ThresholdClass => IntPtr.Zero;
        protected virtual System.Type ThresholdType => GetType();
    }
}
