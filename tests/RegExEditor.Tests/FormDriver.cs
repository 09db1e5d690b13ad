using System.Reflection;
using Xunit;

// The forms are driven through one display; their tests must not run side by side.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace RegExEditor.Tests
{
	/// <summary>
	/// Reaches the designer fields and handlers the forms keep private.
	/// </summary>
	internal static class FormDriver
	{
		private const BindingFlags Members = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

		public static T Get<T>(object owner, string field)
		{
			return (T)owner.GetType().GetField(field, Members).GetValue(owner);
		}

		public static object Call(object owner, string method, params object[] args)
		{
			for(System.Type type = owner.GetType(); type != null; type = type.BaseType)
			{
				MethodInfo info = type.GetMethod(method, Members | BindingFlags.DeclaredOnly);
				if(info != null)
					return info.Invoke(owner, args);
			}
			throw new System.MissingMethodException(owner.GetType().Name, method);
		}
	}
}
