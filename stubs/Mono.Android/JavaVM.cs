// Stand-in for the Android runtime's Java VM (not the real library): a small in-process "JVM". Java objects
// are the objects of the stand-in Java libraries (C# classes named like the Java ones, e.g.
// honeywell.connection.Connection_Bluetooth for honeywell/connection/Connection_Bluetooth, nested classes
// for Outer$Inner, C# enums for Java enums); JNI references and member IDs are numbers mapped to them.
// Names and JNI signatures are resolved against those classes by reflection, so a wrong name or signature
// fails as on Android. A binding assembly names its Java library with
// [assembly: AssemblyMetadata ("JavaLibrary", "<assembly name>")] (its "jar").
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Reflection.Emit;
using System.Runtime.CompilerServices;

namespace Android.Runtime
{
    /// <summary>A method, constructor or static field of a Java class, reached through its JNI ID.</summary>
    sealed class JavaMember
    {
        public bool Static;
        public MethodBase Method;
        public FieldInfo Field;
        public Func<object, object[], object> Builtin;
        public Type[] Parameters = Type.EmptyTypes;
    }

    static class JavaVM
    {
        const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
        static readonly object gate = new object ();
        static long next = 0x1000;
        static readonly Dictionary<IntPtr, object> refs = new Dictionary<IntPtr, object> ();
        static readonly Dictionary<IntPtr, JavaMember> members = new Dictionary<IntPtr, JavaMember> ();
        static readonly Dictionary<(Type, string, string, bool), IntPtr> memberIds = new Dictionary<(Type, string, string, bool), IntPtr> ();
        static readonly Dictionary<Type, IntPtr> classes = new Dictionary<Type, IntPtr> ();
        static readonly Dictionary<object, object> enumConstants = new Dictionary<object, object> ();
        static readonly Dictionary<Assembly, ILookup<string, Type>> typeMaps = new Dictionary<Assembly, ILookup<string, Type>> ();

        // References

        public static IntPtr NewRef (object target)
        {
            if (target == null)
                return IntPtr.Zero;
            lock (gate) {
                // A Java enum constant is one object: every boxed value of a constant maps to the same one.
                if (target is Enum) {
                    if (!enumConstants.TryGetValue (target, out var constant))
                        enumConstants [target] = constant = target;
                    target = constant;
                }
                var handle = (IntPtr) next++;
                refs [handle] = target;
                return handle;
            }
        }

        public static object Target (IntPtr handle)
        {
            if (handle == IntPtr.Zero)
                return null;
            lock (gate)
                if (refs.TryGetValue (handle, out var target))
                    return target;
            // A stale or unknown handle throws an exception here, whereas ART with CheckJNI
            // enabled aborts the process.
            throw new InvalidOperationException ($"JNI ERROR (app bug): accessed stale or invalid reference 0x{handle:x}");
        }

        public static void DeleteRef (IntPtr handle)
        {
            lock (gate)
                refs.Remove (handle);
        }

        // Classes

        public static IntPtr ClassRef (Type type)
        {
            lock (gate)
                if (classes.TryGetValue (type, out var handle))
                    return handle;
            var created = NewRef (type);
            lock (gate) {
                classes.TryAdd (type, created);
                return classes [type];
            }
        }

        public static Type FindClass (string name)
        {
            // Only these two java.lang classes exist in this stub. Any other platform class, such
            // as java/lang/Integer, is looked up in the binding's libraries and fails with
            // NoClassDefFoundError unless one of them declares it, while Android provides it.
            if (name == "java/lang/Object")
                return typeof (object);
            if (name == "java/lang/String")
                return typeof (string);
            var clrName = name.Replace ('/', '.').Replace ('$', '+');
            foreach (var library in Classpath ()) {
                var type = library.GetType (clrName);
                if (type != null)
                    return type;
            }
            throw new Java.Lang.NoClassDefFoundError ($"Class not found: {name}");
        }

        // The Java libraries the loaded binding assemblies name.
        static IEnumerable<Assembly> Classpath ()
        {
            var names = AppDomain.CurrentDomain.GetAssemblies ()
                .SelectMany (a => a.GetCustomAttributes<AssemblyMetadataAttribute> ())
                .Where (m => m.Key == "JavaLibrary")
                .Select (m => m.Value)
                .Distinct ();
            return names.Select (n => Assembly.Load (n)).ToList ();
        }

        public static Type ClassOf (IntPtr klass) => Target (klass) as Type ?? throw new ArgumentException ("not a class reference");

        public static string JavaName (Type type)
        {
            if (type == typeof (object))
                return "java/lang/Object";
            if (type == typeof (string))
                return "java/lang/String";
            return type.FullName.Replace ('.', '/').Replace ('+', '$');
        }

        public static string Descriptor (Type type)
        {
            if (type == typeof (void)) return "V";
            if (type == typeof (bool)) return "Z";
            if (type == typeof (byte) || type == typeof (sbyte)) return "B";
            if (type == typeof (char)) return "C";
            if (type == typeof (short)) return "S";
            if (type == typeof (int)) return "I";
            if (type == typeof (long)) return "J";
            if (type == typeof (float)) return "F";
            if (type == typeof (double)) return "D";
            if (type.IsArray) return "[" + Descriptor (type.GetElementType ());
            return "L" + JavaName (type) + ";";
        }

        static string Signature (MethodBase method) =>
            "(" + string.Concat (method.GetParameters ().Select (p => Descriptor (p.ParameterType))) + ")"
            + Descriptor (method is MethodInfo m ? m.ReturnType : typeof (void));

        // The Java class registered for a managed type, or for its nearest registered base type.
        public static IntPtr ClassOfManaged (Type managed)
        {
            for (var t = managed; t != null; t = t.BaseType) {
                var register = t.GetCustomAttribute<RegisterAttribute> (false);
                if (register != null)
                    return ClassRef (FindClass (register.Name));
            }
            throw new ArgumentException ($"{managed} is not bound to a Java class");
        }

        // Members

        public static IntPtr MethodId (IntPtr klass, string name, string signature, bool isStatic)
        {
            var type = ClassOf (klass);
            lock (gate)
                if (memberIds.TryGetValue ((type, name, signature, isStatic), out var known))
                    return known;
            var member = ResolveMethod (type, name, signature, isStatic)
                ?? throw new Java.Lang.NoSuchMethodError ($"no {(isStatic ? "static" : "non-static")} method \"L{JavaName (type)};.{name}{signature}\"");
            return Remember (type, name, signature, isStatic, member);
        }

        public static IntPtr StaticFieldId (IntPtr klass, string name, string signature)
        {
            var type = ClassOf (klass);
            lock (gate)
                if (memberIds.TryGetValue ((type, name, signature, true), out var known))
                    return known;
            for (var t = type; t != null; t = t.BaseType) {
                var field = t.GetField (name, Any | BindingFlags.Static);
                if (field != null && Descriptor (field.FieldType) == signature)
                    return Remember (type, name, signature, true, new JavaMember { Static = true, Field = field });
            }
            throw new Java.Lang.NoSuchFieldError ($"no \"{signature}\" field \"{name}\" in class \"L{JavaName (type)};\"");
        }

        static IntPtr Remember (Type type, string name, string signature, bool isStatic, JavaMember member)
        {
            lock (gate) {
                if (memberIds.TryGetValue ((type, name, signature, isStatic), out var known))
                    return known;
                var id = (IntPtr) next++;
                members [id] = member;
                memberIds [(type, name, signature, isStatic)] = id;
                return id;
            }
        }

        public static JavaMember Member (IntPtr id)
        {
            lock (gate)
                if (members.TryGetValue (id, out var member))
                    return member;
            throw new InvalidOperationException ($"JNI ERROR (app bug): invalid member ID 0x{id:x}");
        }

        static JavaMember ResolveMethod (Type type, string name, string signature, bool isStatic)
        {
            if (name == "<init>") {
                if (isStatic)
                    return null;
                var ctor = type.GetConstructors (Any | BindingFlags.Instance).FirstOrDefault (c => Signature (c) == signature);
                return ctor == null ? null : new JavaMember { Method = ctor, Parameters = Params (ctor) };
            }
            // Of the methods every Java class inherits from java.lang.Object, only toString
            // resolves in this stub (below). Equals, hashCode and the rest fail with
            // NoSuchMethodError unless the C# class declares them under those exact names and
            // signatures.
            for (var t = type; t != null; t = t.BaseType) {
                var method = t.GetMethods (Any | (isStatic ? BindingFlags.Static : BindingFlags.Instance))
                    .FirstOrDefault (m => m.Name == name && Signature (m) == signature);
                if (method != null)
                    return new JavaMember { Static = isStatic, Method = method, Parameters = Params (method) };
            }
            // What every Java class or enum has without declaring it.
            if (!isStatic && name == "toString" && signature == "()Ljava/lang/String;")
                return new JavaMember { Builtin = (self, a) => self.ToString () };
            if (isStatic && type.IsEnum && name == "values" && signature == "()[" + Descriptor (type))
                return new JavaMember { Static = true, Builtin = (self, a) => Enum.GetValues (type) };
            if (isStatic && type.IsEnum && name == "valueOf" && signature == "(Ljava/lang/String;)" + Descriptor (type))
                return new JavaMember { Static = true, Parameters = new [] { typeof (string) }, Builtin = (self, a) => EnumValueOf (type, (string) a [0]) };
            return null;
        }

        static Type[] Params (MethodBase method) => method.GetParameters ().Select (p => p.ParameterType).ToArray ();

        static object EnumValueOf (Type type, string name)
        {
            if (name == null)
                throw new NullReferenceException ("Name is null");
            if (!Enum.GetNames (type).Contains (name))
                throw new ArgumentException ($"No enum constant {JavaName (type).Replace ('/', '.')}.{name}");
            return Enum.Parse (type, name);
        }

        // Calls

        public static unsafe object Call (IntPtr self, IntPtr id, JValue* args, bool nonvirtual)
        {
            var member = Member (id);
            var target = member.Static ? null : Target (self) ?? throw new Java.Lang.NullPointerException ("call on a null object");
            var values = new object [member.Parameters.Length];
            for (int i = 0; i < values.Length; i++)
                values [i] = FromJValue (args [i], member.Parameters [i]);
            try {
                if (member.Builtin != null)
                    return member.Builtin (target, values);
                if (member.Field != null)
                    return member.Field.GetValue (null);
                if (nonvirtual && member.Method is MethodInfo method)
                    return CallNonvirtual (method, target, values);
                return member.Method.Invoke (target, values);
            } catch (TargetInvocationException e) {
                throw Thrown (e.InnerException);
            } catch (Exception e) when (!(e is Java.Lang.Throwable)) {
                throw Thrown (e);
            }
        }

        static object FromJValue (JValue value, Type type)
        {
            if (type == typeof (bool)) return value.Z;
            if (type == typeof (int)) return value.I;
            if (type == typeof (long)) return value.J;
            if (type == typeof (byte)) return (byte) value.I;
            // Only boolean, int, long and byte arguments are read here. Char, short, float and
            // double arguments, which JNI passes, throw NotSupportedException in this stub.
            if (type.IsPrimitive) throw new NotSupportedException ($"JNI argument of type {type}");
            var target = Target (value.L);
            if (target != null && !type.IsInstanceOfType (target))
                throw new InvalidOperationException ($"JNI ERROR (app bug): {Descriptor (target.GetType ())} passed where {Descriptor (type)} is expected");
            return target;
        }

        // A non-virtual call runs the named class's own implementation, not an override.
        static object CallNonvirtual (MethodInfo method, object target, object[] args)
        {
            if (method.IsAbstract)
                throw new Java.Lang.Error ($"AbstractMethodError: {method.DeclaringType}.{method.Name}");
            var dm = new DynamicMethod ("nonvirtual", typeof (object), new [] { typeof (object), typeof (object[]) }, method.DeclaringType.Module, true);
            var il = dm.GetILGenerator ();
            il.Emit (OpCodes.Ldarg_0);
            il.Emit (OpCodes.Castclass, method.DeclaringType);
            var parameters = method.GetParameters ();
            for (int i = 0; i < parameters.Length; i++) {
                il.Emit (OpCodes.Ldarg_1);
                il.Emit (OpCodes.Ldc_I4, i);
                il.Emit (OpCodes.Ldelem_Ref);
                il.Emit (OpCodes.Unbox_Any, parameters [i].ParameterType);
            }
            il.Emit (OpCodes.Call, method);
            if (method.ReturnType == typeof (void))
                il.Emit (OpCodes.Ldnull);
            else if (method.ReturnType.IsValueType)
                il.Emit (OpCodes.Box, method.ReturnType);
            il.Emit (OpCodes.Ret);
            return dm.Invoke (null, new [] { target, args });
        }

        // A Java exception thrown by Java code reaches managed code as its managed peer type.
        static Exception Thrown (Exception e)
        {
            switch (e) {
            case Java.Lang.Throwable t: return t;
            case System.IO.IOException _: return new Java.IO.IOException (e.Message);
            case ArgumentException _: return new Java.Lang.IllegalArgumentException (e.Message);
            case NullReferenceException _: return new Java.Lang.NullPointerException (e.Message);
            default: return new Java.Lang.RuntimeException (e.Message);
            }
        }

        public static object Allocate (IntPtr klass, IntPtr ctorId)
        {
            var type = ClassOf (klass);
            // An abstract class or interface gives a Java.Lang.Error here, whereas JNI's
            // AllocObject throws java.lang.InstantiationException.
            if (type.IsAbstract)
                throw new Java.Lang.Error ($"InstantiationError: {JavaName (type)}");
            if (!(Member (ctorId).Method is ConstructorInfo))
                throw new InvalidOperationException ("JNI ERROR (app bug): not a constructor ID");
            return RuntimeHelpers.GetUninitializedObject (type);
        }

        // Peers: the managed type to wrap a Java object in, from the Java class's Register name.

        public static Type PeerType (object target, Type wanted)
        {
            ILookup<string, Type> map;
            lock (gate)
                if (!typeMaps.TryGetValue (wanted.Assembly, out map))
                    typeMaps [wanted.Assembly] = map = wanted.Assembly.GetTypes ()
                        .Select (t => (t, r: t.GetCustomAttribute<RegisterAttribute> (false)))
                        .Where (x => x.r != null)
                        .ToLookup (x => x.r.Name, x => x.t);
            for (var t = target.GetType (); t != null; t = t.BaseType) {
                var match = map [JavaName (t)].FirstOrDefault (wanted.IsAssignableFrom);
                if (match != null)
                    return match;
            }
            return wanted;
        }
    }
}
