using System;

namespace CellStrings
{
	/// <summary>
	/// Reports an exception as a trace line just before it is thrown.
	/// </summary>
	internal static class Diag
	{
		public static void Ex(Exception ex)
		{
			System.Diagnostics.Trace.WriteLine(ex.GetType().Name + ": " + ex.Message, "CellStrings");
		}
	}
}
