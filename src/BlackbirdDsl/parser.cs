using System;

namespace BlackbirdDsl
{
    public class Parser : AbstractParser
    {

        //--------------------------------------------------------------------------------------
        // 	Constructor
        //--------------------------------------------------------------------------------------		
        public Parser() 
			:base()
        {
        }
        public Parser(EnParserOptions options)
			:base(options)
        {
        }
        //--------------------------------------------------------------------------------------
        // 	Execute method
        //--------------------------------------------------------------------------------------		
        public override CellStrings.StringCell Execute(string sql)
        {
			// Tokenizing always runs, whatever options are set.
			CellStrings.StringCell tokenized = Scanner.Split(sql);
            // If they just want to split, do that and get out
            if ( (_Options & EnParserOptions.TOKENIZE_ONLY) > 0)
            {
                return tokenized;
            }
            
			CellStrings.StringCell parsed = Parse(tokenized);
			
			// If they want character offsets for every token, calculate those
			if ( (_Options & EnParserOptions.OFFSET_CAPTURE) > 0)
			{
				// Offsets are worked out after parsing against the original text, so they point
				// into the string the caller passed.
				OffsetCalculator.SetOffsetsWithinSql(sql, parsed);
			}
			
			return ( parsed );
        }
	    //--------------------------------------------------------------------------------------
	    // 	Parse method
	    //--------------------------------------------------------------------------------------		
        public override CellStrings.StringCell Parse(CellStrings.StringCell root)
        {
            CellStrings.StringCell parsed = null;
            
            UnionParser unionParser = new UnionParser(_Options);
			// Union & Union ALL must be processed first, because otherwise the only considered result is the last query in the union sequence
			parsed = unionParser.Parse(root);
			// A null or empty result, or a union chain, is returned as it is. Otherwise only the
			// first entry goes on to SqlParser.
			if (parsed != null && !parsed.IsNullOrEmpty && !IsUnion(parsed))
			{ // It has to be just a regular statement
                SqlParser sqlParser = new SqlParser(_Options);
				parsed = sqlParser.Parse(parsed[0]);
			}
            
			return( parsed );
        }
    }
}
