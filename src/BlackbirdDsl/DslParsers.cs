/*
 * Maps DSL keyword strings to the integer tags held in the public fields below. The table is built
 * on the first call to get_Tag or Keys, or by calling Initialize directly, and both entry points
 * share that one dictionary.
 */
using System.Collections.Generic;

namespace BlackbirdDsl 
{
	internal static class DslParsers
	{
		/// <summary>
		/// Stays null until the first lookup or an explicit Initialize, so every reader checks it
		/// first.
		/// </summary>
		private static Dictionary<string,int> _Tags = null;

		public static int get_Tag ( string parser )
		{
			if(_Tags==null)
				Initialize ( );
			int value = -1;
			// On a miss TryGetValue writes the default 0, which is also BRACKET's tag. The miss
			// must be reset to -1 so callers can tell the two apart. Lookups are case-sensitive:
			// "select" gives -1 while "SELECT" gives 7.
			if(!_Tags.TryGetValue(parser, out value))
				value = -1;

			return value;
		}

		public static Dictionary<string,int>.KeyCollection Keys
		{
			get
			{
				if(_Tags==null)
					Initialize ( );

				// The returned KeyCollection is a live view of the current dictionary. If
				// Initialize is called again, a view taken earlier still shows the old table.
				return _Tags.Keys;
			}
		}

		/// <summary>
		/// These tags are assignable statics. Initialize copies their values at the moment it runs,
		/// so changing a field afterwards does not change what get_Tag returns.
		/// </summary>
		public static int BRACKET = 0;
		public static int CREATE = 1;
		public static int TABLE = 2;
		public static int INDEX = 3;
		public static int EXPLAIN = 4;
		public static int DESCRIBE = 5;
		public static int DESC = 6;
		public static int SELECT = 7;
		public static int FROM = 8;
		public static int USING = 9;
		public static int UPDATE = 10;
		public static int GROUP = 11;
		public static int ORDER = 12;
		public static int LIMIT = 13;
		public static int WHERE = 14;
		public static int HAVING = 15;
		public static int SET = 16;
		public static int DUPLICATE = 17;
		public static int INSERT = 18;
		public static int REPLACE = 19;
		public static int DELETE_ = 20; // has keyword, so it have an underscore
		public static int VALUES = 21;
		public static int INTO = 22;
		public static int DROP = 23;
		public static int RENAME = 24;
		public static int SHOW = 25;
		public static int OPTIONS = 26;
		public static int WITH = 27;
		public static int TRIGGER = 28;
		public static int NEXT = 29;
		public static int VALUE = 30;

		/// <summary>
		/// Each keyword takes the value of its field of the same name. TRIGGER, NEXT and VALUE
		/// have fields but no table entries, so get_Tag returns -1 for them. Calling this again
		/// replaces the table.
		/// </summary>
		public static void Initialize ( )
		{
			// Dictionary.Add throws on a duplicate key, so each keyword may appear only once
			// below.
			_Tags = new Dictionary<string, int>();
			
			_Tags.Add("BRACKET", BRACKET);
			_Tags.Add("CREATE", CREATE);
			_Tags.Add("TABLE", TABLE);
			_Tags.Add("INDEX", INDEX);
			_Tags.Add("EXPLAIN", EXPLAIN);
			_Tags.Add("DESCRIBE", DESCRIBE);
			_Tags.Add("DESC", DESC);
			_Tags.Add("SELECT", SELECT);
			_Tags.Add("FROM", FROM);
			_Tags.Add("USING", USING);
			_Tags.Add("UPDATE", UPDATE);
			_Tags.Add("GROUP", GROUP);
			_Tags.Add("ORDER", ORDER);
			_Tags.Add("LIMIT", LIMIT);
			_Tags.Add("WHERE", WHERE);
			_Tags.Add("HAVING", HAVING);
			_Tags.Add("SET", SET);
			_Tags.Add("DUPLICATE", DUPLICATE);
			_Tags.Add("INSERT", INSERT);
			_Tags.Add("REPLACE", REPLACE);
			// The key is "DELETE", but the value comes from the field DELETE_.
			_Tags.Add("DELETE", DELETE_);
			_Tags.Add("VALUES", VALUES);
			_Tags.Add("INTO", INTO);
			_Tags.Add("DROP", DROP);
			_Tags.Add("RENAME", RENAME);
			_Tags.Add("SHOW", SHOW);
			_Tags.Add("OPTIONS", OPTIONS);
			_Tags.Add("WITH", WITH);

		}
	}
}
