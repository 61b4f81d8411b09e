// Stand-in for the Unity engine's JNI bridge (AndroidJavaClass, AndroidJavaObject, AndroidJNI).
// There is no Java here: a "Java class" is the C# class of the same full name (stubs/Tapjoy.cs),
// and its methods are called by reflection.
using System;
using System.Reflection;

namespace UnityEngine {
	public static class AndroidJNI {
		public static int AttachCurrentThread() {
			return 0;
		}
	}

	public class AndroidJavaObject {
		readonly Type type;
		readonly object instance;

		protected AndroidJavaObject(Type type, object instance) {
			this.type = type;
			this.instance = instance;
		}

		public void Call(string methodName, params object[] args) {
			Invoke(instance, methodName, args);
		}

		public T Call<T>(string methodName, params object[] args) {
			return Result<T>(Invoke(instance, methodName, args));
		}

		protected object Invoke(object target, string methodName, object[] args) {
			foreach (MethodInfo m in type.GetMethods())
				if (m.Name == methodName && m.GetParameters().Length == args.Length && m.IsStatic == (target == null))
					return PlayerLoop.Invoke(m, target, args);
			throw new MissingMethodException(type.FullName, methodName);
		}

		// An object comes back wrapped, as a Java object does.
		protected static T Result<T>(object result) {
			if (typeof(T) == typeof(AndroidJavaObject)) return (T)(object)new AndroidJavaObject(result.GetType(), result);
			return (T)result;
		}
	}

	public class AndroidJavaClass : AndroidJavaObject {
		public AndroidJavaClass(string className) : base(Find(className), null) {
		}

		public void CallStatic(string methodName, params object[] args) {
			Invoke(null, methodName, args);
		}

		public T CallStatic<T>(string methodName, params object[] args) {
			return Result<T>(Invoke(null, methodName, args));
		}

		static Type Find(string className) {
			foreach (Assembly a in AppDomain.CurrentDomain.GetAssemblies()) {
				Type t = a.GetType(className);
				if (t != null) return t;
			}
			throw new TypeLoadException("no class " + className);
		}
	}
}
