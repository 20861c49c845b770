/*
 * Statement-level parser that Parser applies to input without a union, and that UnionParser
 * applies to groups not matched as a SELECT.
 */
namespace BlackbirdDsl
{
    internal class SqlParser : AbstractParser
    {
		//---------------------------------------------------------------------------------
		//	Constructor
		//---------------------------------------------------------------------------------
        public SqlParser()
			: base()
        { 
        }
        public SqlParser(EnParserOptions options)
			: base(options)
        { 
        }
		//---------------------------------------------------------------------------------
		//	Parse  method
		//---------------------------------------------------------------------------------
        public override CellStrings.StringCell Parse(CellStrings.StringCell root)
        {
            // The root is handed back unchanged, so callers receive their own input cell as the
            // result.
            return (root);
        }
	}
}
