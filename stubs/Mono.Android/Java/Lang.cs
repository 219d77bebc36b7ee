// Stand-in for java.lang as bound by Xamarin.Android (Java.Lang): the peer object's class, runnables,
// char sequences, exceptions, a few boxes and helpers the app and the bindings call.
using System;
using System.Collections.Generic;

namespace Java.Lang
{
    public partial class Object
    {
        public Class Class => Class.FromType(GetType());
        public override string ToString() => base.ToString();

        public static implicit operator Object(string value) => value == null ? null : new String(value);
        public static implicit operator Object(int value) => new Integer(value);
        public static explicit operator int(Object value) => ((Integer)value).IntValue();
        public static explicit operator bool(Object value) => ((Boolean)value).BooleanValue();
    }

    public sealed class Integer : Object
    {
        readonly int value;
        public Integer(int value) { this.value = value; }
        public int IntValue() => value;
        public override string ToString() => value.ToString();
        public override bool Equals(object o) => o is Integer i && i.value == value;
        public override int GetHashCode() => value;
    }

    public sealed class Boolean : Object
    {
        readonly bool value;
        public Boolean(bool value) { this.value = value; }
        public bool BooleanValue() => value;
        public override string ToString() => value ? "true" : "false";
    }

    public sealed class Class : Object
    {
        readonly Type type;
        Class(Type t) { type = t; }
        public static Class FromType(Type type) => new Class(type);
        // A field declared by the class itself (as in Java, not by its superclasses), found by name
        // among the stand-in type's own instance fields.
        public Reflect.Field GetDeclaredField(string name) =>
            type.GetField(name, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.DeclaredOnly)
                is System.Reflection.FieldInfo f ? new Reflect.Field(f) : throw new NoSuchFieldException(name);
        /// <summary>
        /// This stub throws NoSuchMethodException for every name, whereas Java returns the matching
        /// public method.
        /// </summary>
        public Reflect.Method GetMethod(string name, params Class[] parameterTypes) => throw new NoSuchMethodException(name);
    }

    public interface IRunnable : Android.Runtime.IJavaObject { void Run(); }

    public class Runnable : Object, IRunnable
    {
        readonly Action action;
        public Runnable() { }
        public Runnable(Action handler) { action = handler; }
        public virtual void Run() => action?.Invoke();
    }

    public interface ICharSequence : Android.Runtime.IJavaObject, IEnumerable<char>
    {
        char CharAt(int index);
        int Length();
        ICharSequence SubSequenceFormatted(int start, int end);
        string ToString();
    }

    public sealed class String : Object, ICharSequence
    {
        readonly string value;
        public String(string value) { this.value = value ?? ""; }
        public char CharAt(int index) => value[index];
        public int Length() => value.Length;
        public ICharSequence SubSequenceFormatted(int start, int end) => new String(value.Substring(start, end - start));
        public IEnumerator<char> GetEnumerator() => value.GetEnumerator();
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() => value.GetEnumerator();
        public override string ToString() => value;
        public override bool Equals(object o) => o is String s && s.value == value;
        public override int GetHashCode() => value.GetHashCode();
        public static implicit operator String(string s) => s == null ? null : new String(s);
    }

    public sealed class StringBuilder : Object
    {
        readonly System.Text.StringBuilder sb;
        public StringBuilder(int capacity) { sb = new System.Text.StringBuilder(capacity); }
        public StringBuilder Append(string s) { sb.Append(s); return this; }
        public StringBuilder Append(char c) { sb.Append(c); return this; }
        public StringBuilder Append(int i) { sb.Append(i); return this; }
        public override string ToString() => sb.ToString();
    }

    public class Throwable : System.Exception
    {
        public Throwable() { }
        public Throwable(string message) : base(message) { }
        /// <summary>
        /// The handle and ownership are dropped here, while in Xamarin.Android this constructor
        /// wraps an existing Java exception.
        /// </summary>
        public Throwable(IntPtr handle, Android.Runtime.JniHandleOwnership transfer) { }
    }
    public class Exception : Throwable
    {
        public Exception() { }
        public Exception(string message) : base(message) { }
    }
    public class RuntimeException : Exception { public RuntimeException(string m) : base(m) { } }
    public class IllegalArgumentException : RuntimeException { public IllegalArgumentException(string m) : base(m) { } }
    public class ReflectiveOperationException : Exception { public ReflectiveOperationException(string m) : base(m) { } }
    public class NoSuchFieldException : ReflectiveOperationException { public NoSuchFieldException(string m) : base(m) { } }
    public class NoSuchMethodException : ReflectiveOperationException { public NoSuchMethodException(string m) : base(m) { } }
}

namespace Java.Lang.Reflect
{
    public sealed class Field : AccessibleObject
    {
        readonly System.Reflection.FieldInfo field;
        internal Field(System.Reflection.FieldInfo field) { this.field = field; }
        public Java.Lang.Object Get(Java.Lang.Object obj) => (Java.Lang.Object)field.GetValue(obj);
        public void Set(Java.Lang.Object obj, Java.Lang.Object value) => field.SetValue(obj, value);
    }
    public sealed class Method : AccessibleObject
    {
        /// <summary>
        /// This always returns null without calling anything, unlike Java's Method.invoke.
        /// </summary>
        public Java.Lang.Object Invoke(Java.Lang.Object receiver, params Java.Lang.Object[] args) => null;
    }
    public class AccessibleObject : Java.Lang.Object { public bool Accessible { get; set; } }
}
