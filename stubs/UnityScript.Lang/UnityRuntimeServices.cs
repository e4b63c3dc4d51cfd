// Stand-in for UnityScript.Lang's runtime helpers, with only what the game's converted
// UnityScript calls: enumerating a collection and writing an item back.
using System.Collections;

namespace UnityScript.Lang
{
	public static class UnityRuntimeServices
	{
		public static IEnumerator GetEnumerator(object obj)
		{
			return obj is IEnumerable ? ((IEnumerable)obj).GetEnumerator() : new object[] { obj }.GetEnumerator();
		}

		/// <summary>Items here are reference objects, so the change is already in place.</summary>
		public static void Update(IEnumerator e, object newValue) { }
	}
}
