/*
 * Static word classifiers: each check answers false for a null or empty string and otherwise
 * defers to the matching Gram method, so Gram is never called with such input.
 */
namespace BlackbirdDsl
{
	public static class Str
	{ 
		public static bool IsAggregateFunction(string value)
		{ 
			// Whitespace-only strings such as a single space still reach Gram, since only null and
			// empty are filtered.
			if (string.IsNullOrEmpty(value)) 
			{
				return (false);
			}
			return (Gram.IsAggregateFunction(value));
		}
		public static bool IsReserved(string value)
		{ 
			if (string.IsNullOrEmpty(value)) 
			{
				return (false);
			}
			return (Gram.IsReserved(value));
		}
		public static bool IsFunction(string value)
		{ 
			if (string.IsNullOrEmpty(value)) 
			{
				return (false);
			}
			return (Gram.IsFunction(value));
		}
		public static bool IsParameterizedFunction(string value)
		{ 
			if (string.IsNullOrEmpty(value)) 
			{
				return (false);
			}
			return (Gram.IsParameterizedFunction(value));
		}
		public static bool IsCustomFunction(string value)
		{ 
			if (string.IsNullOrEmpty(value)) 
			{
				return (false);
			}
			return (Gram.IsCustomFunction(value));
		}
	}
}
