/*
 * Forwards diagnostic records and a listener to the matching Java methods of TorsaNexDiagnostics.
 * Each record is a string key plus a value of one of several types. Every method takes the same
 * steps in order: resolve the method id on first use, turn strings and arrays into JNI local
 * references, pack the arguments into a stack-allocated JValue buffer, choose virtual or
 * nonvirtual dispatch, then free the local references in a finally block. The Java side tells the
 * AddValue overloads apart only by their JNI signatures.
 */
using System;

using Android.Runtime;

namespace Evsanix.Internal {
	// The TorsaNexDiagnostics methods that its connectors (n_AddEvent..., n_AddValue..., n_SetOnNewEventListener...)
	// and its NewEvent event call; each calls the Java method through JNIEnv with the method id cached in the other half.
	public partial class TorsaNexDiagnostics {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.bridetor.torsanex.internal']/class[@name='TorsaNexDiagnostics']/method[@name='addEvent' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
		[Register ("addEvent", "(Ljava/lang/String;Ljava/lang/String;)V", "GetAddEvent_Ljava_lang_String_Ljava_lang_String_Handler")]
		public virtual unsafe void AddEvent (string p0, string p1)
		{
			// Zero means the id is not yet resolved. The signature must match the Java declaration
			// exactly, here two String parameters and a void return, or GetMethodID finds nothing.
			// If two threads race on the first call, a repeated lookup is harmless.
			if (id_addEvent_Ljava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
				id_addEvent_Ljava_lang_String_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "addEvent", "(Ljava/lang/String;Ljava/lang/String;)V");
			// NewString makes a JNI local reference for each managed string. The finally block
			// releases both, so they do not pile up when the call throws or when this runs often
			// on a long-lived thread.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p1 = JNIEnv.NewString (p1);
			try {
				// stackalloc keeps the two-slot argument buffer on this frame, so nothing is
				// heap-allocated and the pointer stays valid for the JNI call below.
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (native_p0);
				__args [1] = new JValue (native_p1);
				// When the runtime type equals ThresholdType, the cached id is called virtually.
				// Otherwise, as for a managed subclass, the Java method of ThresholdClass is
				// called nonvirtually, so a managed override that calls base does not loop back
				// into itself. That branch looks the id up again on every call.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_addEvent_Ljava_lang_String_Ljava_lang_String_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "addEvent", "(Ljava/lang/String;Ljava/lang/String;)V"), __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
				JNIEnv.DeleteLocalRef (native_p1);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.bridetor.torsanex.internal']/class[@name='TorsaNexDiagnostics']/method[@name='addException' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.Exception']]"
		[Register ("addException", "(Ljava/lang/String;Ljava/lang/Exception;)V", "GetAddException_Ljava_lang_String_Ljava_lang_Exception_Handler")]
		public virtual unsafe void AddException (string p0, global::Java.Lang.Exception p1)
		{
			if (id_addException_Ljava_lang_String_Ljava_lang_Exception_ == IntPtr.Zero)
				id_addException_Ljava_lang_String_Ljava_lang_Exception_ = JNIEnv.GetMethodID (class_ref, "addException", "(Ljava/lang/String;Ljava/lang/Exception;)V");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (native_p0);
				// p1 is already a Java object, so JValue uses its existing handle and no local
				// reference is made for it. That is why the finally block frees only native_p0.
				__args [1] = new JValue (p1);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_addException_Ljava_lang_String_Ljava_lang_Exception_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "addException", "(Ljava/lang/String;Ljava/lang/Exception;)V"), __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.bridetor.torsanex.internal']/class[@name='TorsaNexDiagnostics']/method[@name='addValue' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='boolean']]"
		[Register ("addValue", "(Ljava/lang/String;Z)V", "GetAddValue_Ljava_lang_String_ZHandler")]
		public virtual unsafe void AddValue (string p0, bool p1)
		{
			if (id_addValue_Ljava_lang_String_Z == IntPtr.Zero)
				id_addValue_Ljava_lang_String_Z = JNIEnv.GetMethodID (class_ref, "addValue", "(Ljava/lang/String;Z)V");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (native_p0);
				// The bool is stored as a JNI boolean, matching the Z in the signature.
				__args [1] = new JValue (p1);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_addValue_Ljava_lang_String_Z, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "addValue", "(Ljava/lang/String;Z)V"), __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.bridetor.torsanex.internal']/class[@name='TorsaNexDiagnostics']/method[@name='addValue' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='int']]"
		[Register ("addValue", "(Ljava/lang/String;I)V", "GetAddValue_Ljava_lang_String_IHandler")]
		public virtual unsafe void AddValue (string p0, int p1)
		{
			// The C# compiler picks the overload from the static argument type. AddValue("count",
			// 5) lands here with (Ljava/lang/String;I)V, while AddValue("flag", true) goes to the
			// Z overload.
			if (id_addValue_Ljava_lang_String_I == IntPtr.Zero)
				id_addValue_Ljava_lang_String_I = JNIEnv.GetMethodID (class_ref, "addValue", "(Ljava/lang/String;I)V");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (native_p0);
				__args [1] = new JValue (p1);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_addValue_Ljava_lang_String_I, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "addValue", "(Ljava/lang/String;I)V"), __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.bridetor.torsanex.internal']/class[@name='TorsaNexDiagnostics']/method[@name='addValue' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='int[]']]"
		[Register ("addValue", "(Ljava/lang/String;[I)V", "GetAddValue_Ljava_lang_String_arrayIHandler")]
		public virtual unsafe void AddValue (string p0, int[] p1)
		{
			if (id_addValue_Ljava_lang_String_arrayI == IntPtr.Zero)
				id_addValue_Ljava_lang_String_arrayI = JNIEnv.GetMethodID (class_ref, "addValue", "(Ljava/lang/String;[I)V");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			// NewArray copies the managed ints into a new Java int array and returns a local
			// reference to it.
			IntPtr native_p1 = JNIEnv.NewArray (p1);
			try {
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (native_p0);
				__args [1] = new JValue (native_p1);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_addValue_Ljava_lang_String_arrayI, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "addValue", "(Ljava/lang/String;[I)V"), __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
				// After the call, the Java array is copied back into p1, so any element the Java
				// method changed is visible to the caller. Only then is the reference deleted,
				// since CopyArray reads through it. A null p1 skips both steps.
				if (p1 != null) {
					JNIEnv.CopyArray (native_p1, p1);
					JNIEnv.DeleteLocalRef (native_p1);
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.bridetor.torsanex.internal']/class[@name='TorsaNexDiagnostics']/method[@name='addValue' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='int[][]']]"
		[Register ("addValue", "(Ljava/lang/String;[[I)V", "GetAddValue_Ljava_lang_String_arrayarrayIHandler")]
		public virtual unsafe void AddValue (string p0, int[][] p1)
		{
			if (id_addValue_Ljava_lang_String_arrayarrayI == IntPtr.Zero)
				id_addValue_Ljava_lang_String_arrayarrayI = JNIEnv.GetMethodID (class_ref, "addValue", "(Ljava/lang/String;[[I)V");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			// For int[][], the Java value is an array of int arrays, built from the managed jagged
			// array.
			IntPtr native_p1 = JNIEnv.NewArray (p1);
			try {
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (native_p0);
				__args [1] = new JValue (native_p1);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_addValue_Ljava_lang_String_arrayarrayI, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "addValue", "(Ljava/lang/String;[[I)V"), __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
				// The null check keeps CopyArray from running when there is no managed array to
				// fill.
				if (p1 != null) {
					JNIEnv.CopyArray (native_p1, p1);
					JNIEnv.DeleteLocalRef (native_p1);
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.bridetor.torsanex.internal']/class[@name='TorsaNexDiagnostics']/method[@name='addValue' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
		[Register ("addValue", "(Ljava/lang/String;Ljava/lang/String;)V", "GetAddValue_Ljava_lang_String_Ljava_lang_String_Handler")]
		public virtual unsafe void AddValue (string p0, string p1)
		{
			// This overload has the same JNI signature as AddEvent but calls a differently named
			// Java method, so each keeps its own cached id.
			if (id_addValue_Ljava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
				id_addValue_Ljava_lang_String_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "addValue", "(Ljava/lang/String;Ljava/lang/String;)V");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p1 = JNIEnv.NewString (p1);
			try {
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (native_p0);
				__args [1] = new JValue (native_p1);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_addValue_Ljava_lang_String_Ljava_lang_String_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "addValue", "(Ljava/lang/String;Ljava/lang/String;)V"), __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
				JNIEnv.DeleteLocalRef (native_p1);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.bridetor.torsanex.internal']/class[@name='TorsaNexDiagnostics']/method[@name='addValue' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String[]']]"
		[Register ("addValue", "(Ljava/lang/String;[Ljava/lang/String;)V", "GetAddValue_Ljava_lang_String_arrayLjava_lang_String_Handler")]
		public virtual unsafe void AddValue (string p0, string[] p1)
		{
			// A bare null value matches the string, string[], int[] and int[][] overloads alike,
			// so callers must cast it to pick one.
			if (id_addValue_Ljava_lang_String_arrayLjava_lang_String_ == IntPtr.Zero)
				id_addValue_Ljava_lang_String_arrayLjava_lang_String_ = JNIEnv.GetMethodID (class_ref, "addValue", "(Ljava/lang/String;[Ljava/lang/String;)V");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			// A string array becomes a Java String[], and each element is converted to a Java
			// string during NewArray.
			IntPtr native_p1 = JNIEnv.NewArray (p1);
			try {
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (native_p0);
				__args [1] = new JValue (native_p1);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_addValue_Ljava_lang_String_arrayLjava_lang_String_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "addValue", "(Ljava/lang/String;[Ljava/lang/String;)V"), __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
				// The copy-back writes the Java strings into p1 again, so any element the Java
				// method replaced reaches the caller's array.
				if (p1 != null) {
					JNIEnv.CopyArray (native_p1, p1);
					JNIEnv.DeleteLocalRef (native_p1);
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.bridetor.torsanex.internal']/class[@name='TorsaNexDiagnostics']/method[@name='setOnNewEventListener' and count(parameter)=1 and parameter[1][@type='com.bridetor.torsanex.internal.TorsaNexDiagnostics.OnNewEventListener']]"
		[Register ("setOnNewEventListener", "(Lcom/bridetor/torsanex/internal/TorsaNexDiagnostics$OnNewEventListener;)V", "GetSetOnNewEventListener_Lcom_bridetor_torsanex_internal_TorsaNexDiagnostics_OnNewEventListener_Handler")]
		public virtual unsafe void SetOnNewEventListener (global::Evsanix.Internal.TorsaNexDiagnostics.IOnNewEventListener p0)
		{
			// The JNI signature names the nested Java interface
			// TorsaNexDiagnostics$OnNewEventListener, where $ marks the nesting.
			if (id_setOnNewEventListener_Lcom_bridetor_torsanex_internal_TorsaNexDiagnostics_OnNewEventListener_ == IntPtr.Zero)
				id_setOnNewEventListener_Lcom_bridetor_torsanex_internal_TorsaNexDiagnostics_OnNewEventListener_ = JNIEnv.GetMethodID (class_ref, "setOnNewEventListener", "(Lcom/bridetor/torsanex/internal/TorsaNexDiagnostics$OnNewEventListener;)V");
			try {
				JValue* __args = stackalloc JValue [1];
				// JValue reads the Java handle behind p0, so the listener must be backed by a Java
				// peer. No local reference is created here, and none is freed.
				__args [0] = new JValue (p0);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_setOnNewEventListener_Lcom_bridetor_torsanex_internal_TorsaNexDiagnostics_OnNewEventListener_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setOnNewEventListener", "(Lcom/bridetor/torsanex/internal/TorsaNexDiagnostics$OnNewEventListener;)V"), __args);
			} finally {
			}
		}
	}
}
