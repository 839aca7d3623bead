// Stand-in for the Android runtime (Mono.Android, Android.Runtime): the attribute, handle and value types
// the generated binding uses (not the real library).
using System;
using System.Runtime.InteropServices;

namespace Android.Runtime
{
    /// <summary>Ties a managed type or member to its Java name (a member's JNI signature and connector are not kept).</summary>
    [AttributeUsage (AttributeTargets.Class | AttributeTargets.Interface | AttributeTargets.Method | AttributeTargets.Constructor | AttributeTargets.Property | AttributeTargets.Field, AllowMultiple = false)]
    public sealed class RegisterAttribute : Attribute
    {
        public RegisterAttribute (string name) { Name = name; }
        public RegisterAttribute (string name, string signature, string connector) : this (name) { }
        public string Name { get; }
        public bool DoNotGenerateAcw { get; set; }
    }

    /// <summary>What a wrapper does with the JNI reference it is given.</summary>
    public enum JniHandleOwnership
    {
        DoNotTransfer = 0,
        TransferLocalRef = 1,
    }

    /// <summary>A managed object that stands for a Java object.</summary>
    public interface IJavaObject : IDisposable
    {
        IntPtr Handle { get; }
    }

    /// <summary>One JNI argument (jvalue): a primitive or a reference.</summary>
    [StructLayout (LayoutKind.Explicit)]
    public struct JValue
    {
        [FieldOffset (0)] internal bool Z;
        [FieldOffset (0)] internal int I;
        [FieldOffset (0)] internal long J;
        [FieldOffset (0)] internal IntPtr L;

        public JValue (bool value) : this () { Z = value; }
        public JValue (int value) : this () { I = value; }
        public JValue (long value) : this () { J = value; }
        public JValue (IntPtr value) : this () { L = value; }
        public JValue (IJavaObject value) : this () { L = value == null ? IntPtr.Zero : value.Handle; }
    }

    /// <summary>Wraps the n_ callbacks Java calls into; here they are handed back as they are.</summary>
    public static class JNINativeWrapper
    {
        public static Delegate CreateDelegate (Delegate dlg) => dlg ?? throw new ArgumentNullException (nameof (dlg));
    }
}
