using UnityEngine;

namespace PlayerIOClient.Internal
{
	/// <summary>
	/// The library's wrapper over the engine's Java bridge: Setup makes the Java object, and
	/// the calls go to its methods.
	/// </summary>
	class AndroidJavaClassWrapper
	{
		private AndroidJavaObject javaObject;

		public void Setup(string className, object[] args)
		{
			javaObject = new AndroidJavaObject(className, args);
		}

		public T Call<T>(string methodName, object[] args)
		{
			return javaObject.Call<T>(methodName, args);
		}

		public void Call(string methodName, object[] args)
		{
			javaObject.Call(methodName, args);
		}
	}
}
