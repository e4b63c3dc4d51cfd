// Stand-in for Boo.Lang's runtime helpers (not served by any registry), with only what the
// game's converted UnityScript calls: value equality and coercion.
using System;

namespace Boo.Lang.Runtime
{
	public static class RuntimeServices
	{
		public static bool EqualityOperator(object lhs, object rhs)
		{
			if (lhs == null || rhs == null) return lhs == rhs;
			if (lhs is IConvertible && rhs is IConvertible && !(lhs is string) && !(rhs is string))
				try { return Convert.ToDouble(lhs) == Convert.ToDouble(rhs); } catch (FormatException) { } catch (InvalidCastException) { }
			return lhs.Equals(rhs);
		}

		public static object Coerce(object value, Type toType)
		{
			if (value == null || toType.IsInstanceOfType(value)) return value;
			return Convert.ChangeType(value, toType);
		}
	}
}
