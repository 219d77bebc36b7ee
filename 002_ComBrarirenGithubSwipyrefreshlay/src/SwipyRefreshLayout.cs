/*
 * Exposes a Java enum with three constants to C# over JNI. Each static property and method looks
 * up its JNI field or method ID on first use, caches it in a static IntPtr, and then reads or
 * calls it through class_ref, which resolves the Java class. Every object the calls return comes
 * back as a local reference and is wrapped with TransferLocalRef, so the wrapper takes over that
 * reference. ThresholdClass and ThresholdType tell the base binding which Java class and C# type
 * this wrapper stands for. Callers need no set order of calls, because each member resolves its
 * own IDs.
 */
using System;
using Android.Runtime;

namespace Com.Brariren.Github.Swipyrefreshlayout.Library
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.brariren.github.swipyrefreshlayout.library']/enum[@name='SwipyRefreshLayoutDirection']"
	[global::Android.Runtime.Register ("com/brariren/github/swipyrefreshlayout/library/SwipyRefreshLayoutDirection", DoNotGenerateAcw=true)]
	public sealed class SwipyRefreshLayoutDirection : global::Java.Lang.Enum {

		/// <summary>
		/// Holds the cached field ID for the Java constant; IntPtr.Zero means it has not been
		/// looked up yet.
		/// </summary>
		static IntPtr BOTH_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.brariren.github.swipyrefreshlayout.library']/enum[@name='SwipyRefreshLayoutDirection']/field[@name='BOTH']"
		[Register ("BOTH")]
		public static Com.Brariren.Github.Swipyrefreshlayout.Library.SwipyRefreshLayoutDirection Both {
			get {
				// The lookup runs only on the first read. Its type signature must match the Java
				// field's declared type exactly, or the lookup fails.
				if (BOTH_jfieldId == IntPtr.Zero)
					BOTH_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "BOTH", "Lcom/brariren/github/swipyrefreshlayout/library/SwipyRefreshLayoutDirection;");
				// A fresh local reference is fetched on every read. Passing TransferLocalRef lets
				// the wrapper take it over, so no separate DeleteLocalRef is needed here.
				return GetObject<Com.Brariren.Github.Swipyrefreshlayout.Library.SwipyRefreshLayoutDirection> (JNIEnv.GetStaticObjectField (class_ref, BOTH_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Caches the field ID in the same way as the other constants; it stays zero until Bottom
		/// is first read.
		/// </summary>
		static IntPtr BOTTOM_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.brariren.github.swipyrefreshlayout.library']/enum[@name='SwipyRefreshLayoutDirection']/field[@name='BOTTOM']"
		[Register ("BOTTOM")]
		public static Com.Brariren.Github.Swipyrefreshlayout.Library.SwipyRefreshLayoutDirection Bottom {
			get {
				if (BOTTOM_jfieldId == IntPtr.Zero)
					BOTTOM_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "BOTTOM", "Lcom/brariren/github/swipyrefreshlayout/library/SwipyRefreshLayoutDirection;");
				return GetObject<Com.Brariren.Github.Swipyrefreshlayout.Library.SwipyRefreshLayoutDirection> (JNIEnv.GetStaticObjectField (class_ref, BOTTOM_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Caches the field ID in the same way as the other constants; it stays zero until Top is
		/// first read.
		/// </summary>
		static IntPtr TOP_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.brariren.github.swipyrefreshlayout.library']/enum[@name='SwipyRefreshLayoutDirection']/field[@name='TOP']"
		[Register ("TOP")]
		public static Com.Brariren.Github.Swipyrefreshlayout.Library.SwipyRefreshLayoutDirection Top {
			get {
				if (TOP_jfieldId == IntPtr.Zero)
					TOP_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "TOP", "Lcom/brariren/github/swipyrefreshlayout/library/SwipyRefreshLayoutDirection;");
				return GetObject<Com.Brariren.Github.Swipyrefreshlayout.Library.SwipyRefreshLayoutDirection> (JNIEnv.GetStaticObjectField (class_ref, TOP_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
		}
		internal static new IntPtr java_class_handle;
		/// <summary>
		/// Every member above calls this before each JNI call. Passing java_class_handle by
		/// reference lets the class lookup be stored there and reused.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/brariren/github/swipyrefreshlayout/library/SwipyRefreshLayoutDirection", ref java_class_handle);
			}
		}

		/// <summary>
		/// Gives the base binding the Java class that this wrapper type maps to.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (SwipyRefreshLayoutDirection); }
		}

		/// <summary>
		/// The runtime uses this constructor to wrap an existing Java reference. The transfer value
		/// decides whether the wrapper takes ownership of that reference.
		/// </summary>
		internal SwipyRefreshLayoutDirection (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		static IntPtr id_getFromInt_I;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.brariren.github.swipyrefreshlayout.library']/enum[@name='SwipyRefreshLayoutDirection']/method[@name='getFromInt' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("getFromInt", "(I)Lcom/brariren/github/swipyrefreshlayout/library/SwipyRefreshLayoutDirection;", "")]
		public static unsafe global::Com.Brariren.Github.Swipyrefreshlayout.Library.SwipyRefreshLayoutDirection GetFromInt (int p0)
		{
			if (id_getFromInt_I == IntPtr.Zero)
				id_getFromInt_I = JNIEnv.GetStaticMethodID (class_ref, "getFromInt", "(I)Lcom/brariren/github/swipyrefreshlayout/library/SwipyRefreshLayoutDirection;");
			// The single int argument is packed into one stack-allocated JValue. It only needs to
			// live for the duration of the call.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			// The Java method's result is wrapped, and the wrapper takes ownership of the returned
			// local reference.
			global::Com.Brariren.Github.Swipyrefreshlayout.Library.SwipyRefreshLayoutDirection __rm = global::Java.Lang.Object.GetObject<global::Com.Brariren.Github.Swipyrefreshlayout.Library.SwipyRefreshLayoutDirection> (JNIEnv.CallStaticObjectMethod  (class_ref, id_getFromInt_I, __args), JniHandleOwnership.TransferLocalRef);
			return __rm;
		}

		static IntPtr id_valueOf_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.brariren.github.swipyrefreshlayout.library']/enum[@name='SwipyRefreshLayoutDirection']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("valueOf", "(Ljava/lang/String;)Lcom/brariren/github/swipyrefreshlayout/library/SwipyRefreshLayoutDirection;", "")]
		public static unsafe global::Com.Brariren.Github.Swipyrefreshlayout.Library.SwipyRefreshLayoutDirection ValueOf (string p0)
		{
			if (id_valueOf_Ljava_lang_String_ == IntPtr.Zero)
				id_valueOf_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "valueOf", "(Ljava/lang/String;)Lcom/brariren/github/swipyrefreshlayout/library/SwipyRefreshLayoutDirection;");
			// The C# string is copied into a new Java string local reference. That reference must
			// be released once the call is done.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				global::Com.Brariren.Github.Swipyrefreshlayout.Library.SwipyRefreshLayoutDirection __rm = global::Java.Lang.Object.GetObject<global::Com.Brariren.Github.Swipyrefreshlayout.Library.SwipyRefreshLayoutDirection> (JNIEnv.CallStaticObjectMethod  (class_ref, id_valueOf_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
				return __rm;
			} finally {
				// Deleting in finally releases the Java string even if the call or the wrapping
				// throws.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		static IntPtr id_values;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.brariren.github.swipyrefreshlayout.library']/enum[@name='SwipyRefreshLayoutDirection']/method[@name='values' and count(parameter)=0]"
		[Register ("values", "()[Lcom/brariren/github/swipyrefreshlayout/library/SwipyRefreshLayoutDirection;", "")]
		public static global::Com.Brariren.Github.Swipyrefreshlayout.Library.SwipyRefreshLayoutDirection[] Values ()
		{
			if (id_values == IntPtr.Zero)
				id_values = JNIEnv.GetStaticMethodID (class_ref, "values", "()[Lcom/brariren/github/swipyrefreshlayout/library/SwipyRefreshLayoutDirection;");
			// The Java values() call returns an array. GetArray converts it into a C# array of
			// wrappers, taking the array's local reference with TransferLocalRef.
			return (global::Com.Brariren.Github.Swipyrefreshlayout.Library.SwipyRefreshLayoutDirection[]) JNIEnv.GetArray (JNIEnv.CallStaticObjectMethod (class_ref, id_values), JniHandleOwnership.TransferLocalRef, typeof (global::Com.Brariren.Github.Swipyrefreshlayout.Library.SwipyRefreshLayoutDirection));
		}

	}
}
