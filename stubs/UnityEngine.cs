// Stand-in for the parts of the Unity engine that TalbenexLorsaLix uses: the two vector structs and
// the JNI wrappers AndroidJavaObject and AndroidJavaClass. The engine is not rebuilt here. A "Java"
// object is a plain .NET object, and a "Java class" is the .NET type of the same full name, so the
// bridge runs against the plugin stand-in (DetectionPlugin) as it would against the device.
using System;
using System.Reflection;

namespace UnityEngine
{
    public struct Vector2
    {
        public float x;
        public float y;

        public Vector2(float x, float y)
        {
            this.x = x;
            this.y = y;
        }

        public static implicit operator Vector3(Vector2 v)
        {
            return new Vector3(v.x, v.y, 0);
        }

        public override string ToString()
        {
            return $"({x}, {y})";
        }
    }

    public struct Vector3
    {
        public float x;
        public float y;
        public float z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public static implicit operator Vector2(Vector3 v)
        {
            return new Vector2(v.x, v.y);
        }

        public override string ToString()
        {
            return $"({x}, {y}, {z})";
        }
    }

    /// <summary>
    /// Wraps a .NET object in place of a Java reference. Get reads the object's public field.
    /// </summary>
    public class AndroidJavaObject : IDisposable
    {
        private readonly object javaObject;

        protected AndroidJavaObject(object javaObject)
        {
            this.javaObject = javaObject;
        }

        public T Get<T>(string fieldName)
        {
            FieldInfo field = javaObject.GetType().GetField(fieldName)
                ?? throw new MissingFieldException(javaObject.GetType().FullName, fieldName);
            return FromJava<T>(field.GetValue(javaObject));
        }

        /// <summary>
        /// Hands a Java value back as the caller asks for it: objects wrapped, arrays of objects
        /// wrapped item by item, null as null, and primitives, float[] and string as they are.
        /// </summary>
        protected static T FromJava<T>(object value)
        {
            if (value == null)
            {
                return default(T);
            }
            if (typeof(T) == typeof(AndroidJavaObject))
            {
                return (T)(object)new AndroidJavaObject(value);
            }
            if (typeof(T) == typeof(AndroidJavaObject[]))
            {
                return (T)(object)Array.ConvertAll((object[])value, item => new AndroidJavaObject(item));
            }
            return (T)value;
        }

        /// <summary>
        /// No JNI reference is held, so there is nothing to release.
        /// </summary>
        public void Dispose()
        {
        }
    }

    /// <summary>
    /// A Java class by name: the .NET type of that full name, whose public static methods
    /// CallStatic invokes. A class or method that does not resolve throws.
    /// </summary>
    public class AndroidJavaClass : AndroidJavaObject
    {
        private readonly Type javaClass;

        public AndroidJavaClass(string className) : base(null)
        {
            javaClass = Type.GetType(className, true);
        }

        public void CallStatic(string methodName, params object[] args)
        {
            Invoke(methodName, args);
        }

        public T CallStatic<T>(string methodName, params object[] args)
        {
            return FromJava<T>(Invoke(methodName, args));
        }

        private object Invoke(string methodName, object[] args)
        {
            MethodInfo method = javaClass.GetMethod(methodName, BindingFlags.Public | BindingFlags.Static)
                ?? throw new MissingMethodException(javaClass.FullName, methodName);
            return method.Invoke(null, args);
        }
    }
}
