// Stand-in for Java.Lang.Enum of Mono.Android: the base of bound Java enums (002's
// SwipyRefreshLayoutDirection); its constants are the peers that the JNI handle table keeps.
using System;

namespace Java.Lang
{
    public abstract class Enum : Object
    {
        protected Enum(IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }
}
