// Stand-in for Unity's Java bridge: a Java class name stands for the C# class of that full name here.
using System;
using System.Reflection;

namespace UnityEngine
{
	public class AndroidJavaObject
	{
		protected Type type;

		public AndroidJavaObject (string className)
		{
			type = typeof (AndroidJavaObject).Assembly.GetType (className);
		}
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass (string className) : base (className)
		{
		}

		public T GetStatic<T> (string field) => (T) type.GetField (field).GetValue (null);
		public void CallStatic (string method, params object [] args) => type.GetMethod (method).Invoke (null, args);
	}

	// Java calls the listener's methods by name; here Invoke does, private ones too.
	public class AndroidJavaProxy
	{
		public AndroidJavaProxy (string javaInterface)
		{
		}

		public virtual AndroidJavaObject Invoke (string methodName, object [] args)
		{
			GetType ().GetMethod (methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).Invoke (this, args);
			return null;
		}
	}
}
