namespace CellStrings
{
	/// <summary>
	/// The key of one entry as CellReplicaEnumerator yields it: the segment (the key text), the
	/// position, and whether the entry is named (keyed) or ordinal (in a list). A struct, so the
	/// default pair past the end of a walk still has a key to read.
	/// </summary>
	public struct ReplicaKey
	{
		public bool Named;
		public int Ordinal;
		public string Segment;
	}
}
