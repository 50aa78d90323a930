// Stand-in for Unity's AndroidJavaObject: creates the C# class of that full name (the plugin's
// replacement in stubs/) and calls its methods by name.
using System;
using System.Linq;

namespace UnityEngine
{
    public class AndroidJavaObject
    {
        private readonly object m_object;

        public AndroidJavaObject(string className, params object[] args)
        {
            Type type = AppDomain.CurrentDomain.GetAssemblies().Select(a => a.GetType(className)).First(t => t != null);
            m_object = Activator.CreateInstance(type, args);
        }

        public void Call(string methodName, params object[] args) => Call<object>(methodName, args);

        public T Call<T>(string methodName, params object[] args) =>
            (T)m_object.GetType().GetMethod(methodName, args.Select(a => a.GetType()).ToArray()).Invoke(m_object, args);
    }
}
