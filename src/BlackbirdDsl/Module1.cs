namespace BlackbirdDsl
{
	internal static class Module1
	{
		/// <summary>
		/// C-style lower-casing: 'A' to 'Z' become 'a' to 'z', every other character comes back
		/// as it is.
		/// </summary>
		public static int tolower(int c)
		{
			if (c >= 'A' && c <= 'Z')
			{
				return c + ('a' - 'A');
			}
			return c;
		}
	}
}
