namespace BlackbirdDsl
{
	/// <summary>
	/// The categories of a keyword in Gram's table. Each value is a single bit, so an entry can
	/// carry several, and the Is* checks test one bit each.
	/// </summary>
	[System.Flags]
	internal enum EnFlagsTokenCategory
	{
		NONE = 0,
		RESERVED = 0x00000001,
		UNRESERVED = 0x00000002,
		NON_RESERVED = 0x00000004,
		FUNCTION = 0x00000008,
		PARAMETERIZED_FUNCTION = 0x00000010,
		AGGREGATE_FUNCTION = 0x00000020,
		CUSTOM_FUNCTION = 0x00000040,
		OPERATOR = 0x00000080,
		DELIMITER = 0x00000100,
		SYMBOL = 0x00000200,
	}
}
