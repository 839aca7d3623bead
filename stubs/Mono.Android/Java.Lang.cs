// Stand-in for the Android runtime's Java.Lang / Java.IO peers (Mono.Android): Java.Lang.Object, Java.Lang.Enum
// and the Java exceptions a call can surface (not the real library).
using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using Android.Runtime;

namespace Java.Lang
{
    /// <summary>The managed peer of a Java object: holds a global reference to it.</summary>
    [Register ("java/lang/Object", DoNotGenerateAcw = true)]
    public class Object : IJavaObject
    {
        static IntPtr java_class_handle;
        // One peer per Java object, so the same Java object always comes back as the same managed object.
        static readonly ConditionalWeakTable<object, Object> peers = new ConditionalWeakTable<object, Object> ();
        IntPtr handle;

        protected Object (IntPtr javaReference, JniHandleOwnership transfer)
        {
            SetHandle (javaReference, transfer);
        }

        public IntPtr Handle => handle;

        protected virtual IntPtr ThresholdClass => JNIEnv.FindClass ("java/lang/Object", ref java_class_handle);

        protected virtual Type ThresholdType => typeof (Object);

        protected void SetHandle (IntPtr value, JniHandleOwnership transfer)
        {
            if (value == IntPtr.Zero) {
                handle = IntPtr.Zero;
                return;
            }
            handle = JNIEnv.NewGlobalRef (value);
            JNIEnv.Release (value, transfer);
            peers.AddOrUpdate (JavaVM.Target (handle), this);
        }

        public static T GetObject<T> (IntPtr jnienv, IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject =>
            GetObject<T> (handle, transfer);

        public static T GetObject<T> (IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject =>
            (T) GetObject (handle, transfer, typeof (T));

        internal static IJavaObject GetObject (IntPtr handle, JniHandleOwnership transfer, Type type)
        {
            if (handle == IntPtr.Zero)
                return null;
            var target = JavaVM.Target (handle);
            if (peers.TryGetValue (target, out var peer) && type.IsInstanceOfType (peer)) {
                JNIEnv.Release (handle, transfer);
                return peer;
            }
            // The type bound to the Java object's class; an abstract type is wrapped in its Invoker.
            var peerType = JavaVM.PeerType (target, type);
            if (peerType.IsAbstract)
                peerType = peerType.Assembly.GetType (peerType.FullName + "Invoker")
                    ?? throw new InvalidCastException ($"no invoker for abstract {peerType}");
            return (IJavaObject) Activator.CreateInstance (peerType, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic,
                null, new object [] { handle, transfer }, null);
        }

        public override string ToString () =>
            handle == IntPtr.Zero ? base.ToString () :
            JNIEnv.GetString (JNIEnv.CallObjectMethod (handle, JNIEnv.GetMethodID (ThresholdClass, "toString", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);

        public void Dispose ()
        {
            if (handle == IntPtr.Zero)
                return;
            peers.Remove (JavaVM.Target (handle));
            JNIEnv.DeleteGlobalRef (handle);
            handle = IntPtr.Zero;
        }
    }

    /// <summary>The managed peer of a Java enum constant; ToString gives the constant's name.</summary>
    [Register ("java/lang/Enum", DoNotGenerateAcw = true)]
    public abstract class Enum : Object
    {
        protected Enum (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
    }

    /// <summary>A Java exception or error that reached managed code.</summary>
    public class Throwable : System.Exception { public Throwable (string message) : base (message) {} }
    public class Exception : Throwable { public Exception (string message) : base (message) {} }
    public class RuntimeException : Exception { public RuntimeException (string message) : base (message) {} }
    public class IllegalArgumentException : RuntimeException { public IllegalArgumentException (string message) : base (message) {} }
    public class NullPointerException : RuntimeException { public NullPointerException (string message) : base (message) {} }
    public class Error : Throwable { public Error (string message) : base (message) {} }
    public class NoClassDefFoundError : Error { public NoClassDefFoundError (string message) : base (message) {} }
    public class NoSuchMethodError : Error { public NoSuchMethodError (string message) : base (message) {} }
    public class NoSuchFieldError : Error { public NoSuchFieldError (string message) : base (message) {} }
}

namespace Java.IO
{
    public class IOException : Java.Lang.Exception { public IOException (string message) : base (message) {} }
}
