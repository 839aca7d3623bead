// Stand-in for the Android runtime's JNIEnv (Mono.Android, Android.Runtime): the JNI calls the generated
// binding makes, carried out by the in-process JavaVM (not the real library).
using System;

namespace Android.Runtime
{
    public static unsafe class JNIEnv
    {
        // Classes, members

        public static IntPtr FindClass (string classname, ref IntPtr cachedJniClassHandle)
        {
            if (cachedJniClassHandle == IntPtr.Zero)
                cachedJniClassHandle = JavaVM.ClassRef (JavaVM.FindClass (classname));
            return cachedJniClassHandle;
        }

        public static IntPtr GetMethodID (IntPtr kls, string name, string signature) => JavaVM.MethodId (kls, name, signature, false);

        public static IntPtr GetStaticMethodID (IntPtr kls, string name, string signature) => JavaVM.MethodId (kls, name, signature, true);

        public static IntPtr GetStaticFieldID (IntPtr kls, string name, string signature) => JavaVM.StaticFieldId (kls, name, signature);

        public static IntPtr GetStaticObjectField (IntPtr jclass, IntPtr jfieldID) => JavaVM.NewRef (JavaVM.Member (jfieldID).Field.GetValue (null));

        // References, strings, arrays

        public static IntPtr NewGlobalRef (IntPtr jobject) => JavaVM.NewRef (JavaVM.Target (jobject));

        /// <summary>
        /// In this stub, local and global references are the same kind of numbered handle. Either
        /// delete call removes either kind, and a local reference stays valid until it is deleted.
        /// On Android, each kind is deleted by its own call, and local references also end when the
        /// native call returns.
        /// </summary>
        public static void DeleteLocalRef (IntPtr jobject) => JavaVM.DeleteRef (jobject);

        public static void DeleteGlobalRef (IntPtr jobject) => JavaVM.DeleteRef (jobject);

        internal static void Release (IntPtr handle, JniHandleOwnership transfer)
        {
            if (transfer != JniHandleOwnership.DoNotTransfer)
                JavaVM.DeleteRef (handle);
        }

        public static IntPtr ToLocalJniHandle (IJavaObject value) => value == null ? IntPtr.Zero : JavaVM.NewRef (JavaVM.Target (value.Handle));

        public static IntPtr NewString (string text) => JavaVM.NewRef (text);

        public static string GetString (IntPtr value, JniHandleOwnership transfer)
        {
            var text = (string) JavaVM.Target (value);
            Release (value, transfer);
            return text;
        }

        /// <summary>A new Java array holding a copy of the managed elements.</summary>
        public static IntPtr NewArray<T> (T[] array)
        {
            if (array == null)
                return IntPtr.Zero;
            if (array is byte[] bytes)
                return JavaVM.NewRef (bytes.Clone ());
            var elementType = JavaVM.ClassOf (JavaVM.ClassOfManaged (typeof (T)));
            var java = Array.CreateInstance (elementType, array.Length);
            for (int i = 0; i < array.Length; i++)
                java.SetValue (JavaVM.Target (((IJavaObject) array [i])?.Handle ?? IntPtr.Zero), i);
            return JavaVM.NewRef (java);
        }

        /// <summary>A managed copy of a Java array; object elements come back as their peers.</summary>
        public static Array GetArray (IntPtr array_ptr, JniHandleOwnership transfer, Type element_type)
        {
            var java = (Array) JavaVM.Target (array_ptr);
            Array result = null;
            if (java != null && element_type == typeof (byte)) {
                result = (byte[]) java.Clone ();
            } else if (java != null) {
                result = Array.CreateInstance (element_type, java.Length);
                for (int i = 0; i < java.Length; i++)
                    result.SetValue (Java.Lang.Object.GetObject (JavaVM.NewRef (java.GetValue (i)), JniHandleOwnership.TransferLocalRef, element_type), i);
            }
            Release (array_ptr, transfer);
            return result;
        }

        /// <summary>Copies a Java array's bytes into a managed array.</summary>
        public static void CopyArray (IntPtr src, byte[] dest)
        {
            var java = (byte[]) JavaVM.Target (src);
            Array.Copy (java, dest, Math.Min (java.Length, dest.Length));
        }

        /// <summary>Copies managed bytes into a Java array.</summary>
        public static void CopyArray (byte[] src, IntPtr dest)
        {
            var java = (byte[]) JavaVM.Target (dest);
            Array.Copy (src, java, Math.Min (java.Length, src.Length));
        }

        // Object creation: allocate first (the managed peer takes the handle), then run the constructor.

        public static IntPtr StartCreateInstance (IntPtr jclass, IntPtr constructorId, JValue* constructorParameters) =>
            JavaVM.NewRef (JavaVM.Allocate (jclass, constructorId));

        public static void FinishCreateInstance (IntPtr instance, IntPtr jclass, IntPtr constructorId, JValue* constructorParameters) =>
            JavaVM.Call (instance, constructorId, constructorParameters, false);

        public static IntPtr StartCreateInstance (Type type, string jniCtorSignature, JValue* constructorParameters)
        {
            var klass = JavaVM.ClassOfManaged (type);
            return StartCreateInstance (klass, GetMethodID (klass, "<init>", jniCtorSignature), constructorParameters);
        }

        public static void FinishCreateInstance (IntPtr instance, string jniCtorSignature, JValue* constructorParameters)
        {
            var klass = JavaVM.ClassRef (JavaVM.Target (instance).GetType ());
            FinishCreateInstance (instance, klass, GetMethodID (klass, "<init>", jniCtorSignature), constructorParameters);
        }

        // Calls

        static object Call (IntPtr self, IntPtr id, JValue* args, bool nonvirtual = false) => JavaVM.Call (self, id, args, nonvirtual);

        public static bool CallBooleanMethod (IntPtr jobject, IntPtr jmethod) => (bool) Call (jobject, jmethod, null);
        public static int CallIntMethod (IntPtr jobject, IntPtr jmethod, JValue* parms) => (int) Call (jobject, jmethod, parms);
        public static long CallLongMethod (IntPtr jobject, IntPtr jmethod) => (long) Call (jobject, jmethod, null);
        public static IntPtr CallObjectMethod (IntPtr jobject, IntPtr jmethod) => JavaVM.NewRef (Call (jobject, jmethod, null));
        public static IntPtr CallObjectMethod (IntPtr jobject, IntPtr jmethod, JValue* parms) => JavaVM.NewRef (Call (jobject, jmethod, parms));
        public static void CallVoidMethod (IntPtr jobject, IntPtr jmethod) => Call (jobject, jmethod, null);
        public static void CallVoidMethod (IntPtr jobject, IntPtr jmethod, JValue* parms) => Call (jobject, jmethod, parms);

        /// <summary>
        /// The jclass argument is ignored in this stub, as it is in the static calls below; the
        /// method ID alone picks the implementation that runs.
        /// </summary>
        public static bool CallNonvirtualBooleanMethod (IntPtr jobject, IntPtr jclass, IntPtr jmethod) => (bool) Call (jobject, jmethod, null, true);
        public static int CallNonvirtualIntMethod (IntPtr jobject, IntPtr jclass, IntPtr jmethod, JValue* parms) => (int) Call (jobject, jmethod, parms, true);
        public static long CallNonvirtualLongMethod (IntPtr jobject, IntPtr jclass, IntPtr jmethod) => (long) Call (jobject, jmethod, null, true);
        public static IntPtr CallNonvirtualObjectMethod (IntPtr jobject, IntPtr jclass, IntPtr jmethod) => JavaVM.NewRef (Call (jobject, jmethod, null, true));
        public static IntPtr CallNonvirtualObjectMethod (IntPtr jobject, IntPtr jclass, IntPtr jmethod, JValue* parms) => JavaVM.NewRef (Call (jobject, jmethod, parms, true));
        public static void CallNonvirtualVoidMethod (IntPtr jobject, IntPtr jclass, IntPtr jmethod) => Call (jobject, jmethod, null, true);
        public static void CallNonvirtualVoidMethod (IntPtr jobject, IntPtr jclass, IntPtr jmethod, JValue* parms) => Call (jobject, jmethod, parms, true);

        public static IntPtr CallStaticObjectMethod (IntPtr jclass, IntPtr jmethod) => JavaVM.NewRef (Call (IntPtr.Zero, jmethod, null));
        public static IntPtr CallStaticObjectMethod (IntPtr jclass, IntPtr jmethod, JValue* parms) => JavaVM.NewRef (Call (IntPtr.Zero, jmethod, parms));
        public static IntPtr CallStaticObjectMethod (IntPtr jclass, IntPtr jmethod, params JValue[] parms)
        {
            fixed (JValue* p = parms)
                return CallStaticObjectMethod (jclass, jmethod, p);
        }
    }
}
