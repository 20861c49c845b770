/*
 * Holds the keyword and symbol tables for the BlackbirdDsl code. The first is a list of
 * expression-type names taken from Expressions. The second is a case-insensitive map from keyword
 * or symbol text (the Values constants) to a Token that carries its Keys number, its category
 * flags, a bare-label flag and its position in the table. Both tables are built lazily on the
 * first read of their property and cached in private static fields, so every later read returns
 * the same instance. The Is* predicates look a string up in Tokens, which builds the table on
 * first use. They return false when the string is absent and otherwise test one or more category
 * bits on the Token found.
 */
using System;
using System.Collections.Generic;

namespace BlackbirdDsl
{
    /// <summary>
    /// All state lives in static fields shared by every caller in the process. No member here
    /// resets the cached tables once they are built, so edits made through the returned list,
    /// dictionary or Token objects persist for the life of the process.
    /// </summary>
    static class Gram
    {
        /// <summary>
        /// Holds true, the value passed as isBareLabel for most Token entries below. It is a public
        /// writable field rather than a const, so an assignment anywhere changes what later readers
        /// see.
        /// </summary>
        public static bool BARE_LABEL = true;
        /// <summary>
        /// Holds false, the value passed as isBareLabel for entries such as AS, FROM, WHERE, ORDER,
        /// DAY and YEAR. It is writable like BARE_LABEL.
        /// </summary>
        public static bool AS_LABEL = false;

        /// <summary>
        /// Cache for BackTrackingTypes. Null means the list has not been built yet; the getter
        /// fills it on the first read.
        /// </summary>
        private static List<string> _BackTrackingTypes = null;
        /// <summary>
        /// Names from Expressions gathered into one list. A membership test with List.Contains
        /// compares with default string equality, which is ordinal and case-sensitive, unlike
        /// lookups in Tokens.
        /// </summary>
        public static List<string> BackTrackingTypes
        {
            get
            {
                // After the first read this returns the cached instance, so the array below is
                // turned into a list once and the same object is handed to every caller.
                if (_BackTrackingTypes != null)
                    return _BackTrackingTypes;


                // The list is filled from a fixed array in the order written. Nothing checks for
                // duplicates, so a repeated name would simply appear twice without error, unlike
                // Tokens, where a repeated key throws.
                _BackTrackingTypes = new List<string>(new string[] { 
                        Expressions.EXPRESSION
                        ,Expressions.SUBQUERY
                        ,Expressions.BRACKET_EXPRESSION
                        ,Expressions.TABLE_EXPRESSION
                        ,Expressions.RECORD
                        ,Expressions.IN_LIST
                        ,Expressions.MATCH_ARGUMENTS
                        ,Expressions.TABLE
                        ,Expressions.TEMPORARY_TABLE
                        ,Expressions.COLUMN_TYPE
                        ,Expressions.COLDEF
                        ,Expressions.PRIMARY_KEY
                        ,Expressions.CONSTRAINT
                        ,Expressions.COLUMN_LIST
                        ,Expressions.CHECK
                        ,Expressions.COLLATE
                        ,Expressions.LIKE
                        ,Expressions.INDEX
                        ,Expressions.INDEX_TYPE
                        ,Expressions.INDEX_SIZE
                        ,Expressions.INDEX_PARSER
                        ,Expressions.FOREIGN_KEY
                        ,Expressions.REFERENCE
                        ,Expressions.PARTITION
                        ,Expressions.PARTITION_HASH
                        ,Expressions.PARTITION_COUNT
                        ,Expressions.PARTITION_KEY
                        ,Expressions.PARTITION_KEY_ALGORITHM
                        ,Expressions.PARTITION_RANGE
                        ,Expressions.PARTITION_LIST
                        ,Expressions.PARTITION_DEF
                        ,Expressions.PARTITION_VALUES
                        ,Expressions.SUBPARTITION_DEF
                        ,Expressions.PARTITION_DATA_DIR
                        ,Expressions.PARTITION_INDEX_DIR
                        ,Expressions.PARTITION_COMMENT
                        ,Expressions.PARTITION_MAX_ROWS
                        ,Expressions.PARTITION_MIN_ROWS
                        ,Expressions.SUBPARTITION_COMMENT
                        ,Expressions.SUBPARTITION_DATA_DIR
                        ,Expressions.SUBPARTITION_INDEX_DIR
                        ,Expressions.SUBPARTITION_KEY
                        ,Expressions.SUBPARTITION_KEY_ALGORITHM
                        ,Expressions.SUBPARTITION_MAX_ROWS
                        ,Expressions.SUBPARTITION_MIN_ROWS
                        ,Expressions.SUBPARTITION
                        ,Expressions.SUBPARTITION_HASH
                        ,Expressions.SUBPARTITION_COUNT
                        ,Expressions.CHARSET
                        ,Expressions.ENGINE
                        ,Expressions.QUERY
                        ,Expressions.INDEX_ALGORITHM
                        ,Expressions.INDEX_LOCK
                        ,Expressions.SUBQUERY_FACTORING
                        ,Expressions.CUSTOM_FUNCTION
                        ,Expressions.SIMPLE_FUNCTION
                        ,Expressions.TRIGGER
                        ,Expressions.NEXT
                        ,Expressions.VALUE
                    });

                // The same List object goes to every caller. Adding or removing names through it
                // changes the set for all later readers, since nothing rebuilds it.
                return _BackTrackingTypes;
            }
        }

        /// <summary>
        /// One string of characters: tab, newline, carriage return, space, comma, both parentheses,
        /// underscore, single and double quote, question mark, at sign and the ten digits. It
        /// shares the whitespace, comma and parentheses with InlineSymbols.
        /// </summary>
        public static string OperatorSymbols = "\t\n\r ,()_'\"?@0123456789";
        /// <summary>
        /// Tab, newline, carriage return, space, comma and parentheses, then less-than,
        /// greater-than, asterisk, plus, minus, slash, vertical bar, ampersand, equals, exclamation
        /// mark and semicolon. Unlike OperatorSymbols it has no digits, quotes or underscore. Both
        /// strings are public and writable, so changing one affects every reader.
        /// </summary>
        public static string InlineSymbols = "\t\n\r ,()<>*+-/|&=!;";

        /// <summary>
        /// One table entry. Its text is the dictionary key rather than a field, so a Token on its
        /// own does not carry the word it was stored under.
        /// </summary>
        public class Token
        {
            /// <summary>
            /// Numeric code from the Keys constant. Each Add below pairs Values.X as the key with
            /// Keys.X here, matching on the constant name.
            /// </summary>
            public int Value;
            /// <summary>
            /// Bit flags joined with |, so one entry can belong to several groups at once. For
            /// example, AVG carries UNRESERVED, FUNCTION, PARAMETERIZED_FUNCTION and
            /// AGGREGATE_FUNCTION. Each Is* predicate tests a single bit or a mask of bits.
            /// </summary>
            public EnFlagsTokenCategory Category;
            /// <summary>
            /// True for most entries. It is false for keywords such as AS, CREATE, FROM, WHERE and
            /// WITH and for function entries such as CHAR and MONTH. Nothing in this class reads
            /// it.
            /// </summary>
            public bool IsBareLabel;
            /// <summary>
            /// Position of the entry in the Add sequence, from 0 for the first to 230 for the last,
            /// with no gaps or repeats. Dictionary enumeration order is not guaranteed, so this
            /// field is the way to recover the order in which entries were added.
            /// </summary>
            public int Index;

            /// <summary>
            /// Stores its four arguments as given, with no checks. Category may be any combination
            /// of flags.
            /// </summary>
            public Token(int value, EnFlagsTokenCategory category, bool isBareLabel, int index)
            {
                Value = value;
                Category = category;
                IsBareLabel = isBareLabel;
                Index = index;
            }
        }

        /// <summary>
        /// Cache for Tokens; it stays null until the first read of the property.
        /// </summary>
        private static IDictionary<string, Token> _Tokens = null;

        /// <summary>
        /// Lookup from keyword or symbol text to its Token. The map is built on first read and then
        /// shared. Keys compare case-insensitively by ordinal rules, so select, Select and SELECT
        /// all find the same entry.
        /// </summary>
        public static IDictionary<string, Token> Tokens
        {
            get
            {
                // Once built, the dictionary is returned as is and the Add calls below never run
                // again.
                if (_Tokens != null)
                    return _Tokens;

                // Capacity 532 leaves room beyond the 231 entries added below, so the Adds run
                // without resizing. OrdinalIgnoreCase compares characters without culture rules,
                // so a lookup gives the same answer under any current culture.
                _Tokens = new Dictionary<String, Token>(532, StringComparer.OrdinalIgnoreCase);

                // First entry, Index 0. Each Add throws ArgumentException if its key already
                // exists under case-insensitive comparison. Two Values constants that are equal,
                // or differ only by case, would therefore make the first read of Tokens fail. ABS
                // carries FUNCTION without PARAMETERIZED_FUNCTION.
                _Tokens.Add(Values.TOK_ABS, new Token(Keys.TOK_ABS, EnFlagsTokenCategory.UNRESERVED | EnFlagsTokenCategory.FUNCTION, true, 0));
                _Tokens.Add(Values.TOK_ABSOLUTE, new Token(Keys.TOK_ABSOLUTE, EnFlagsTokenCategory.UNRESERVED | EnFlagsTokenCategory.FUNCTION, true, 1));
                _Tokens.Add(Values.TOK_ACOS, new Token(Keys.TOK_ACOS, EnFlagsTokenCategory.UNRESERVED | EnFlagsTokenCategory.FUNCTION | EnFlagsTokenCategory.PARAMETERIZED_FUNCTION, true, 2));
                _Tokens.Add(Values.TOK_ADD, new Token(Keys.TOK_ADD, EnFlagsTokenCategory.RESERVED, true, 3));
                _Tokens.Add(Values.TOK_ALL, new Token(Keys.TOK_ALL, EnFlagsTokenCategory.RESERVED, true, 4));
                _Tokens.Add(Values.TOK_ALTER, new Token(Keys.TOK_ALTER, EnFlagsTokenCategory.RESERVED, true, 5));
                _Tokens.Add(Values.TOK_AND, new Token(Keys.TOK_AND, EnFlagsTokenCategory.RESERVED, true, 6));
                _Tokens.Add(Values.TOK_ANY, new Token(Keys.TOK_ANY, EnFlagsTokenCategory.RESERVED, true, 7));
                // AS gets false for isBareLabel, the value AS_LABEL holds. The flag is independent
                // of the category: AS and ADD are both RESERVED, yet ADD gets true.
                _Tokens.Add(Values.TOK_AS, new Token(Keys.TOK_AS, EnFlagsTokenCategory.RESERVED, false, 8));
                _Tokens.Add(Values.TOK_ASC, new Token(Keys.TOK_ASC, EnFlagsTokenCategory.RESERVED, true, 9));
                _Tokens.Add(Values.TOK_ASCENDING, new Token(Keys.TOK_ASCENDING, EnFlagsTokenCategory.RESERVED, true, 10));
                _Tokens.Add(Values.TOK_ASIN, new Token(Keys.TOK_ASIN, EnFlagsTokenCategory.UNRESERVED | EnFlagsTokenCategory.FUNCTION | EnFlagsTokenCategory.PARAMETERIZED_FUNCTION, true, 11));
                _Tokens.Add(Values.TOK_ATAN, new Token(Keys.TOK_ATAN, EnFlagsTokenCategory.UNRESERVED | EnFlagsTokenCategory.FUNCTION | EnFlagsTokenCategory.PARAMETERIZED_FUNCTION, true, 12));
                // AVG carries FUNCTION, PARAMETERIZED_FUNCTION and AGGREGATE_FUNCTION, so
                // IsFunction, IsParameterizedFunction, IsAggregateFunction and IsCustomFunction
                // all return true for it.
                _Tokens.Add(Values.TOK_AVG, new Token(Keys.TOK_AVG, EnFlagsTokenCategory.UNRESERVED | EnFlagsTokenCategory.FUNCTION | EnFlagsTokenCategory.PARAMETERIZED_FUNCTION | EnFlagsTokenCategory.AGGREGATE_FUNCTION, true, 13));
                _Tokens.Add(Values.TOK_BEFORE, new Token(Keys.TOK_BEFORE, EnFlagsTokenCategory.RESERVED, true, 14));
                // BEGIN is one of the entries whose only flag is DELIMITER, alongside the two
                // parenthesis entries further down.
                _Tokens.Add(Values.TOK_BEGIN, new Token(Keys.TOK_BEGIN, EnFlagsTokenCategory.DELIMITER, true, 15));
                _Tokens.Add(Values.TOK_BETWEEN, new Token(Keys.TOK_BETWEEN, EnFlagsTokenCategory.RESERVED, true, 16));
                _Tokens.Add(Values.TOK_BIGINT, new Token(Keys.TOK_BIGINT, EnFlagsTokenCategory.RESERVED, true, 17));
                // BIN_AND, like BIN_OR and BIN_XOR, combines FUNCTION and AGGREGATE_FUNCTION but
                // leaves out PARAMETERIZED_FUNCTION, unlike AVG, COUNT and SUM.
                _Tokens.Add(Values.TOK_BIN_AND, new Token(Keys.TOK_BIN_AND, EnFlagsTokenCategory.UNRESERVED | EnFlagsTokenCategory.FUNCTION | EnFlagsTokenCategory.AGGREGATE_FUNCTION, true, 18));
                // Operator entries carry UNRESERVED and OPERATOR. No predicate in this class tests
                // the OPERATOR bit.
                _Tokens.Add(Values.TOK_BIN_COMPLEMENT_GTR, new Token(Keys.TOK_BIN_COMPLEMENT_GTR, EnFlagsTokenCategory.UNRESERVED | EnFlagsTokenCategory.OPERATOR, true, 19));
                _Tokens.Add(Values.TOK_BIN_COMPLIMENT_LSS, new Token(Keys.TOK_BIN_COMPLIMENT_LSS, EnFlagsTokenCategory.UNRESERVED | EnFlagsTokenCategory.OPERATOR, true, 20));
                _Tokens.Add(Values.TOK_BIN_OPR_COMPLEMENT, new Token(Keys.TOK_BIN_OPR_COMPLEMENT, EnFlagsTokenCategory.UNRESERVED | EnFlagsTokenCategory.OPERATOR, true, 21));
                _Tokens.Add(Values.TOK_BIN_OPR_XOR, new Token(Keys.TOK_BIN_OPR_XOR, EnFlagsTokenCategory.UNRESERVED | EnFlagsTokenCategory.OPERATOR, true, 22));
                _Tokens.Add(Values.TOK_BIN_OR, new Token(Keys.TOK_BIN_OR, EnFlagsTokenCategory.UNRESERVED | EnFlagsTokenCategory.FUNCTION | EnFlagsTokenCategory.AGGREGATE_FUNCTION, true, 23));
                _Tokens.Add(Values.TOK_BIN_XOR, new Token(Keys.TOK_BIN_XOR, EnFlagsTokenCategory.UNRESERVED | EnFlagsTokenCategory.FUNCTION | EnFlagsTokenCategory.AGGREGATE_FUNCTION, true, 24));
                _Tokens.Add(Values.TOK_BIN_XOR_GTR, new Token(Keys.TOK_BIN_XOR_GTR, EnFlagsTokenCategory.UNRESERVED | EnFlagsTokenCategory.OPERATOR, true, 25));
                _Tokens.Add(Values.TOK_BIN_XOR_LSS, new Token(Keys.TOK_BIN_XOR_LSS, EnFlagsTokenCategory.UNRESERVED | EnFlagsTokenCategory.OPERATOR, true, 26));
                _Tokens.Add(Values.TOK_BINARY, new Token(Keys.TOK_BINARY, EnFlagsTokenCategory.UNRESERVED | EnFlagsTokenCategory.FUNCTION | EnFlagsTokenCategory.PARAMETERIZED_FUNCTION, true, 27));
                _Tokens.Add(Values.TOK_BIND_PARAM, new Token(Keys.TOK_BIND_PARAM, EnFlagsTokenCategory.UNRESERVED | EnFlagsTokenCategory.OPERATOR, true, 28));
                _Tokens.Add(Values.TOK_BLOB, new Token(Keys.TOK_BLOB, EnFlagsTokenCategory.RESERVED, true, 29));
                // BOOLEAN is flagged NON_RESERVED, a different flag from UNRESERVED. IsReserved
                // looks only at the RESERVED bit.
                _Tokens.Add(Values.TOK_BOOLEAN, new Token(Keys.TOK_BOOLEAN, EnFlagsTokenCategory.NON_RESERVED, true, 30));
                _Tokens.Add(Values.TOK_BOTH, new Token(Keys.TOK_BOTH, EnFlagsTokenCategory.RESERVED, true, 31));
                _Tokens.Add(Values.TOK_BY, new Token(Keys.TOK_BY, EnFlagsTokenCategory.RESERVED, true, 32));
                _Tokens.Add(Values.TOK_CASCADE, new Token(Keys.TOK_CASCADE, EnFlagsTokenCategory.RESERVED, true, 33));
                _Tokens.Add(Values.TOK_CASE, new Token(Keys.TOK_CASE, EnFlagsTokenCategory.RESERVED, true, 34));
                _Tokens.Add(Values.TOK_CAST, new Token(Keys.TOK_CAST, EnFlagsTokenCategory.UNRESERVED | EnFlagsTokenCategory.FUNCTION | EnFlagsTokenCategory.PARAMETERIZED_FUNCTION, true, 35));
                _Tokens.Add(Values.TOK_CEIL, new Token(Keys.TOK_CEIL, EnFlagsTokenCategory.UNRESERVED | EnFlagsTokenCategory.FUNCTION | EnFlagsTokenCategory.PARAMETERIZED_FUNCTION, true, 36));
                _Tokens.Add(Values.TOK_CEILING, new Token(Keys.TOK_CEILING, EnFlagsTokenCategory.UNRESERVED | EnFlagsTokenCategory.FUNCTION | EnFlagsTokenCategory.PARAMETERIZED_FUNCTION, true, 37));
                // CHAR and CHARACTER are function entries given false for isBareLabel, unlike
                // CHAR_LENGTH and CHARACTER_LENGTH beside them, which get true.
                _Tokens.Add(Values.TOK_CHAR, new Token(Keys.TOK_CHAR, EnFlagsTokenCategory.UNRESERVED | EnFlagsTokenCategory.FUNCTION | EnFlagsTokenCategory.PARAMETERIZED_FUNCTION, false, 38));
                _Tokens.Add(Values.TOK_CHAR_LENGTH, new Token(Keys.TOK_CHAR_LENGTH, EnFlagsTokenCategory.UNRESERVED | EnFlagsTokenCategory.FUNCTION | EnFlagsTokenCategory.PARAMETERIZED_FUNCTION, true, 39));
                _Tokens.Add(Values.TOK_CHARACTER, new Token(Keys.TOK_CHARACTER, EnFlagsTokenCategory.UNRESERVED | EnFlagsTokenCategory.FUNCTION | EnFlagsTokenCategory.PARAMETERIZED_FUNCTION, false, 40));
                _Tokens.Add(Values.TOK_CHARACTER_LENGTH, new Token(Keys.TOK_CHARACTER_LENGTH, EnFlagsTokenCategory.UNRESERVED | EnFlagsTokenCategory.FUNCTION | EnFlagsTokenCategory.PARAMETERIZED_FUNCTION, true, 41));
                _Tokens.Add(Values.TOK_CHECK, new Token(Keys.TOK_CHECK, EnFlagsTokenCategory.RESERVED, true, 42));
                _Tokens.Add(Values.TOK_COALESCE, new Token(Keys.TOK_COALESCE, EnFlagsTokenCategory.UNRESERVED | EnFlagsTokenCategory.FUNCTION | EnFlagsTokenCategory.PARAMETERIZED_FUNCTION, true, 43));
                _Tokens.Add(Values.TOK_COLLATE, new Token(Keys.TOK_COLLATE, EnFlagsTokenCategory.RESERVED, true, 44));
                _Tokens.Add(Values.TOK_COLLATION, new Token(Keys.TOK_COLLATION, EnFlagsTokenCategory.UNRESERVED | EnFlagsTokenCategory.FUNCTION | EnFlagsTokenCategory.PARAMETERIZED_FUNCTION, true, 45));
                _Tokens.Add(Values.TOK_COLUMN, new Token(Keys.TOK_COLUMN, EnFlagsTokenCategory.RESERVED, true, 46));
                // COMMA is the only entry flagged SYMBOL.
                _Tokens.Add(Values.TOK_COMMA, new Token(Keys.TOK_COMMA, EnFlagsTokenCategory.UNRESERVED | EnFlagsTokenCategory.SYMBOL, true, 47));
                _Tokens.Add(Values.TOK_CONSTRAINT, new Token(Keys.TOK_CONSTRAINT, EnFlagsTokenCategory.RESERVED, true, 48));
                _Tokens.Add(Values.TOK_CONTINUE, new Token(Keys.TOK_CONTINUE, EnFlagsTokenCategory.RESERVED, true, 49));
                _Tokens.Add(Values.TOK_COS, new Token(Keys.TOK_COS, EnFlagsTokenCategory.UNRESERVED | EnFlagsTokenCategory.FUNCTION | EnFlagsTokenCategory.PARAMETERIZED_FUNCTION, true, 50));
                _Tokens.Add(Values.TOK_COT, new Token(Keys.TOK_COT, EnFlagsTokenCategory.UNRESERVED | EnFlagsTokenCategory.FUNCTION | EnFlagsTokenCategory.PARAMETERIZED_FUNCTION, true, 51));
                _Tokens.Add(Values.TOK_COUNT, new Token(Keys.TOK_COUNT, EnFlagsTokenCategory.UNRESERVED | EnFlagsTokenCategory.FUNCTION | EnFlagsTokenCategory.PARAMETERIZED_FUNCTION | EnFlagsTokenCategory.AGGREGATE_FUNCTION, true, 52));
                // CREATE is RESERVED with false for isBareLabel, as are FETCH, FOR, FROM, GRANT,
                // GROUP and HAVING further down.
                _Tokens.Add(Values.TOK_CREATE, new Token(Keys.TOK_CREATE, EnFlagsTokenCategory.RESERVED, false, 53));
                _Tokens.Add(Values.TOK_CROSS, new Token(Keys.TOK_CROSS, EnFlagsTokenCategory.RESERVED, true, 54));
                _Tokens.Add(Values.TOK_CURRENT_DATE, new Token(Keys.TOK_CURRENT_DATE, EnFlagsTokenCategory.RESERVED, true, 55));
                _Tokens.Add(Values.TOK_CURRENT_ROLE, new Token(Keys.TOK_CURRENT_ROLE, EnFlagsTokenCategory.RESERVED, true, 56));
                _Tokens.Add(Values.TOK_CURRENT_TIME, new Token(Keys.TOK_CURRENT_TIME, EnFlagsTokenCategory.RESERVED, true, 57));
                _Tokens.Add(Values.TOK_CURRENT_TIMESTAMP, new Token(Keys.TOK_CURRENT_TIMESTAMP, EnFlagsTokenCategory.RESERVED, true, 58));
                _Tokens.Add(Values.TOK_CURRENT_USER, new Token(Keys.TOK_CURRENT_USER, EnFlagsTokenCategory.UNRESERVED | EnFlagsTokenCategory.FUNCTION, true, 59));
                _Tokens.Add(Values.TOK_CURSOR, new Token(Keys.TOK_CURSOR, EnFlagsTokenCategory.RESERVED, true, 60));
                _Tokens.Add(Values.TOK_DATABASE, new Token(Keys.TOK_DATABASE, EnFlagsTokenCategory.UNRESERVED | EnFlagsTokenCategory.FUNCTION, true, 61));
                // DAY is one of the date-part function entries given false for isBareLabel,
                // together with HOUR, MINUTE, MONTH, SECOND and YEAR.
                _Tokens.Add(Values.TOK_DAY, new Token(Keys.TOK_DAY, EnFlagsTokenCategory.UNRESERVED | EnFlagsTokenCategory.FUNCTION | EnFlagsTokenCategory.PARAMETERIZED_FUNCTION, false, 62));
                _Tokens.Add(Values.TOK_DEC, new Token(Keys.TOK_DEC, EnFlagsTokenCategory.RESERVED, true, 63));
                _Tokens.Add(Values.TOK_DECIMAL, new Token(Keys.TOK_DECIMAL, EnFlagsTokenCategory.RESERVED, true, 64));
                _Tokens.Add(Values.TOK_DECLARE, new Token(Keys.TOK_DECLARE, EnFlagsTokenCategory.RESERVED, true, 65));
                _Tokens.Add(Values.TOK_DECODE, new Token(Keys.TOK_DECODE, EnFlagsTokenCategory.UNRESERVED | EnFlagsTokenCategory.FUNCTION | EnFlagsTokenCategory.PARAMETERIZED_FUNCTION, true, 66));
                _Tokens.Add(Values.TOK_DEFAULT, new Token(Keys.TOK_DEFAULT, EnFlagsTokenCategory.UNRESERVED | EnFlagsTokenCategory.FUNCTION | EnFlagsTokenCategory.PARAMETERIZED_FUNCTION, true, 67));
                _Tokens.Add(Values.TOK_DELETE, new Token(Keys.TOK_DELETE, EnFlagsTokenCategory.RESERVED, true, 68));
                _Tokens.Add(Values.TOK_DESC, new Token(Keys.TOK_DESC, EnFlagsTokenCategory.RESERVED, true, 69));
                _Tokens.Add(Values.TOK_DETERMINISTIC, new Token(Keys.TOK_DETERMINISTIC, EnFlagsTokenCategory.RESERVED, true, 70));
                _Tokens.Add(Values.TOK_DISTINCT, new Token(Keys.TOK_DISTINCT, EnFlagsTokenCategory.RESERVED, true, 71));
                _Tokens.Add(Values.TOK_DO, new Token(Keys.TOK_DO, EnFlagsTokenCategory.RESERVED, true, 72));
                _Tokens.Add(Values.TOK_DOUBLE, new Token(Keys.TOK_DOUBLE, EnFlagsTokenCategory.RESERVED, true, 73));
                _Tokens.Add(Values.TOK_DROP, new Token(Keys.TOK_DROP, EnFlagsTokenCategory.RESERVED, true, 74));
                _Tokens.Add(Values.TOK_ELSE, new Token(Keys.TOK_ELSE, EnFlagsTokenCategory.RESERVED, true, 75));
                _Tokens.Add(Values.TOK_ENCRYPT, new Token(Keys.TOK_ENCRYPT, EnFlagsTokenCategory.UNRESERVED | EnFlagsTokenCategory.FUNCTION | EnFlagsTokenCategory.PARAMETERIZED_FUNCTION, true, 76));
                _Tokens.Add(Values.TOK_END, new Token(Keys.TOK_END, EnFlagsTokenCategory.RESERVED, true, 77));
                _Tokens.Add(Values.TOK_EXISTS, new Token(Keys.TOK_EXISTS, EnFlagsTokenCategory.RESERVED, true, 78));
                _Tokens.Add(Values.TOK_EXIT, new Token(Keys.TOK_EXIT, EnFlagsTokenCategory.RESERVED, true, 79));
                _Tokens.Add(Values.TOK_EXP, new Token(Keys.TOK_EXP, EnFlagsTokenCategory.UNRESERVED | EnFlagsTokenCategory.FUNCTION | EnFlagsTokenCategory.PARAMETERIZED_FUNCTION, true, 80));
                _Tokens.Add(Values.TOK_EXTRACT, new Token(Keys.TOK_EXTRACT, EnFlagsTokenCategory.UNRESERVED | EnFlagsTokenCategory.FUNCTION | EnFlagsTokenCategory.PARAMETERIZED_FUNCTION, true, 81));
                _Tokens.Add(Values.TOK_FALSE, new Token(Keys.TOK_FALSE, EnFlagsTokenCategory.RESERVED, true, 82));
                _Tokens.Add(Values.TOK_FETCH, new Token(Keys.TOK_FETCH, EnFlagsTokenCategory.RESERVED, false, 83));
                _Tokens.Add(Values.TOK_FLOAT, new Token(Keys.TOK_FLOAT, EnFlagsTokenCategory.RESERVED, true, 84));
                _Tokens.Add(Values.TOK_FLOOR, new Token(Keys.TOK_FLOOR, EnFlagsTokenCategory.UNRESERVED | EnFlagsTokenCategory.FUNCTION | EnFlagsTokenCategory.PARAMETERIZED_FUNCTION, true, 85));
                _Tokens.Add(Values.TOK_FOR, new Token(Keys.TOK_FOR, EnFlagsTokenCategory.RESERVED, false, 86));
                _Tokens.Add(Values.TOK_FOREIGN, new Token(Keys.TOK_FOREIGN, EnFlagsTokenCategory.RESERVED, true, 87));
                _Tokens.Add(Values.TOK_FROM, new Token(Keys.TOK_FROM, EnFlagsTokenCategory.RESERVED, false, 88));
                _Tokens.Add(Values.TOK_FULL, new Token(Keys.TOK_FULL, EnFlagsTokenCategory.UNRESERVED | EnFlagsTokenCategory.FUNCTION, true, 89));
                _Tokens.Add(Values.TOK_GEN_ID, new Token(Keys.TOK_GEN_ID, EnFlagsTokenCategory.UNRESERVED | EnFlagsTokenCategory.FUNCTION | EnFlagsTokenCategory.PARAMETERIZED_FUNCTION, true, 90));
                _Tokens.Add(Values.TOK_GEQ, new Token(Keys.TOK_GEQ, EnFlagsTokenCategory.UNRESERVED | EnFlagsTokenCategory.OPERATOR, true, 91));
                _Tokens.Add(Values.TOK_GRANT, new Token(Keys.TOK_GRANT, EnFlagsTokenCategory.RESERVED, false, 92));
                _Tokens.Add(Values.TOK_GROUP, new Token(Keys.TOK_GROUP, EnFlagsTokenCategory.RESERVED, false, 93));
                _Tokens.Add(Values.TOK_HAVING, new Token(Keys.TOK_HAVING, EnFlagsTokenCategory.RESERVED, false, 94));
                _Tokens.Add(Values.TOK_HOUR, new Token(Keys.TOK_HOUR, EnFlagsTokenCategory.UNRESERVED | EnFlagsTokenCategory.FUNCTION | EnFlagsTokenCategory.PARAMETERIZED_FUNCTION, false, 95));
                _Tokens.Add(Values.TOK_IF, new Token(Keys.TOK_IF, EnFlagsTokenCategory.UNRESERVED | EnFlagsTokenCategory.FUNCTION | EnFlagsTokenCategory.PARAMETERIZED_FUNCTION, true, 96));
                _Tokens.Add(Values.TOK_IGNORE, new Token(Keys.TOK_IGNORE, EnFlagsTokenCategory.RESERVED, true, 97));
                // IN is entered as a parameterized function, not as RESERVED. It carries the
                // FUNCTION bit, so IsFunction and IsCustomFunction return true for in or IN.
                _Tokens.Add(Values.TOK_IN, new Token(Keys.TOK_IN, EnFlagsTokenCategory.UNRESERVED | EnFlagsTokenCategory.FUNCTION | EnFlagsTokenCategory.PARAMETERIZED_FUNCTION, true, 98));
                _Tokens.Add(Values.TOK_INDEX, new Token(Keys.TOK_INDEX, EnFlagsTokenCategory.RESERVED, true, 99));
                _Tokens.Add(Values.TOK_INNER, new Token(Keys.TOK_INNER, EnFlagsTokenCategory.RESERVED, true, 100));
                _Tokens.Add(Values.TOK_INSENSITIVE, new Token(Keys.TOK_INSENSITIVE, EnFlagsTokenCategory.RESERVED, true, 101));
                _Tokens.Add(Values.TOK_INSERT, new Token(Keys.TOK_INSERT, EnFlagsTokenCategory.UNRESERVED | EnFlagsTokenCategory.FUNCTION | EnFlagsTokenCategory.PARAMETERIZED_FUNCTION, true, 102));
                _Tokens.Add(Values.TOK_INT, new Token(Keys.TOK_INT, EnFlagsTokenCategory.RESERVED, true, 103));
                _Tokens.Add(Values.TOK_INTEGER, new Token(Keys.TOK_INTEGER, EnFlagsTokenCategory.RESERVED, true, 104));
                _Tokens.Add(Values.TOK_INTO, new Token(Keys.TOK_INTO, EnFlagsTokenCategory.RESERVED, false, 105));
                _Tokens.Add(Values.TOK_IS, new Token(Keys.TOK_IS, EnFlagsTokenCategory.RESERVED, true, 106));
                _Tokens.Add(Values.TOK_JOIN, new Token(Keys.TOK_JOIN, EnFlagsTokenCategory.RESERVED, true, 107));
                _Tokens.Add(Values.TOK_KEY, new Token(Keys.TOK_KEY, EnFlagsTokenCategory.RESERVED, true, 108));
                _Tokens.Add(Values.TOK_LAST_DAY, new Token(Keys.TOK_LAST_DAY, EnFlagsTokenCategory.UNRESERVED | EnFlagsTokenCategory.FUNCTION | EnFlagsTokenCategory.PARAMETERIZED_FUNCTION, true, 109));
                _Tokens.Add(Values.TOK_LATERAL, new Token(Keys.TOK_LATERAL, EnFlagsTokenCategory.RESERVED, true, 110));
                _Tokens.Add(Values.TOK_LEADING, new Token(Keys.TOK_LEADING, EnFlagsTokenCategory.RESERVED, true, 111));
                _Tokens.Add(Values.TOK_LEAVE, new Token(Keys.TOK_LEAVE, EnFlagsTokenCategory.RESERVED, true, 112));
                _Tokens.Add(Values.TOK_LEFT, new Token(Keys.TOK_LEFT, EnFlagsTokenCategory.UNRESERVED | EnFlagsTokenCategory.FUNCTION | EnFlagsTokenCategory.PARAMETERIZED_FUNCTION, true, 113));
                _Tokens.Add(Values.TOK_LENGTH, new Token(Keys.TOK_LENGTH, EnFlagsTokenCategory.UNRESERVED | EnFlagsTokenCategory.FUNCTION | EnFlagsTokenCategory.PARAMETERIZED_FUNCTION, true, 114));
                _Tokens.Add(Values.TOK_LEQ, new Token(Keys.TOK_LEQ, EnFlagsTokenCategory.UNRESERVED | EnFlagsTokenCategory.OPERATOR, true, 115));
                _Tokens.Add(Values.TOK_LIKE, new Token(Keys.TOK_LIKE, EnFlagsTokenCategory.RESERVED, true, 116));
                _Tokens.Add(Values.TOK_LN, new Token(Keys.TOK_LN, EnFlagsTokenCategory.UNRESERVED | EnFlagsTokenCategory.FUNCTION | EnFlagsTokenCategory.PARAMETERIZED_FUNCTION, true, 117));
                _Tokens.Add(Values.TOK_LOCALTIME, new Token(Keys.TOK_LOCALTIME, EnFlagsTokenCategory.UNRESERVED | EnFlagsTokenCategory.FUNCTION, true, 118));
                _Tokens.Add(Values.TOK_LOCALTIMESTAMP, new Token(Keys.TOK_LOCALTIMESTAMP, EnFlagsTokenCategory.UNRESERVED | EnFlagsTokenCategory.FUNCTION, true, 119));
                _Tokens.Add(Values.TOK_LOCK, new Token(Keys.TOK_LOCK, EnFlagsTokenCategory.RESERVED, true, 120));
                _Tokens.Add(Values.TOK_LOG, new Token(Keys.TOK_LOG, EnFlagsTokenCategory.UNRESERVED | EnFlagsTokenCategory.FUNCTION | EnFlagsTokenCategory.PARAMETERIZED_FUNCTION, true, 121));
                _Tokens.Add(Values.TOK_LOG10, new Token(Keys.TOK_LOG10, EnFlagsTokenCategory.UNRESERVED | EnFlagsTokenCategory.FUNCTION | EnFlagsTokenCategory.PARAMETERIZED_FUNCTION, true, 122));
                _Tokens.Add(Values.TOK_LONG, new Token(Keys.TOK_LONG, EnFlagsTokenCategory.RESERVED, true, 123));
                _Tokens.Add(Values.TOK_LOWER, new Token(Keys.TOK_LOWER, EnFlagsTokenCategory.UNRESERVED | EnFlagsTokenCategory.FUNCTION | EnFlagsTokenCategory.PARAMETERIZED_FUNCTION, true, 124));
                _Tokens.Add(Values.TOK_LPAD, new Token(Keys.TOK_LPAD, EnFlagsTokenCategory.UNRESERVED | EnFlagsTokenCategory.FUNCTION | EnFlagsTokenCategory.PARAMETERIZED_FUNCTION, true, 125));
                _Tokens.Add(Values.TOK_MINUTE, new Token(Keys.TOK_MINUTE, EnFlagsTokenCategory.UNRESERVED | EnFlagsTokenCategory.FUNCTION | EnFlagsTokenCategory.PARAMETERIZED_FUNCTION, false, 126));
                _Tokens.Add(Values.TOK_MOD, new Token(Keys.TOK_MOD, EnFlagsTokenCategory.UNRESERVED | EnFlagsTokenCategory.FUNCTION | EnFlagsTokenCategory.PARAMETERIZED_FUNCTION, true, 127));
                _Tokens.Add(Values.TOK_MONTH, new Token(Keys.TOK_MONTH, EnFlagsTokenCategory.UNRESERVED | EnFlagsTokenCategory.FUNCTION | EnFlagsTokenCategory.PARAMETERIZED_FUNCTION, false, 128));
                // NATIONAL, like BOOLEAN, NCHAR, OVERLAY and ROW, is flagged NON_RESERVED alone.
                _Tokens.Add(Values.TOK_NATIONAL, new Token(Keys.TOK_NATIONAL, EnFlagsTokenCategory.NON_RESERVED, true, 129));
                _Tokens.Add(Values.TOK_NATURAL, new Token(Keys.TOK_NATURAL, EnFlagsTokenCategory.RESERVED, true, 130));
                _Tokens.Add(Values.TOK_NCHAR, new Token(Keys.TOK_NCHAR, EnFlagsTokenCategory.NON_RESERVED, true, 131));
                _Tokens.Add(Values.TOK_NEQ, new Token(Keys.TOK_NEQ, EnFlagsTokenCategory.UNRESERVED | EnFlagsTokenCategory.OPERATOR, true, 132));
                _Tokens.Add(Values.TOK_NOT, new Token(Keys.TOK_NOT, EnFlagsTokenCategory.RESERVED, true, 133));
                _Tokens.Add(Values.TOK_NOT_GTR, new Token(Keys.TOK_NOT_GTR, EnFlagsTokenCategory.UNRESERVED | EnFlagsTokenCategory.OPERATOR, true, 134));
                _Tokens.Add(Values.TOK_NOT_GTR_LSS, new Token(Keys.TOK_NOT_GTR_LSS, EnFlagsTokenCategory.UNRESERVED | EnFlagsTokenCategory.OPERATOR, true, 135));
                _Tokens.Add(Values.TOK_NOT_LSS, new Token(Keys.TOK_NOT_LSS, EnFlagsTokenCategory.UNRESERVED | EnFlagsTokenCategory.OPERATOR, true, 136));
                _Tokens.Add(Values.TOK_NULL, new Token(Keys.TOK_NULL, EnFlagsTokenCategory.RESERVED, true, 137));
                _Tokens.Add(Values.TOK_NULLIF, new Token(Keys.TOK_NULLIF, EnFlagsTokenCategory.UNRESERVED | EnFlagsTokenCategory.FUNCTION | EnFlagsTokenCategory.PARAMETERIZED_FUNCTION, true, 138));
                _Tokens.Add(Values.TOK_NUMERIC, new Token(Keys.TOK_NUMERIC, EnFlagsTokenCategory.RESERVED, true, 139));
                _Tokens.Add(Values.TOK_OCTET_LENGTH, new Token(Keys.TOK_OCTET_LENGTH, EnFlagsTokenCategory.UNRESERVED | EnFlagsTokenCategory.FUNCTION | EnFlagsTokenCategory.PARAMETERIZED_FUNCTION, true, 140));
                _Tokens.Add(Values.TOK_OFFSET, new Token(Keys.TOK_OFFSET, EnFlagsTokenCategory.RESERVED, false, 141));
                _Tokens.Add(Values.TOK_ON, new Token(Keys.TOK_ON, EnFlagsTokenCategory.RESERVED, false, 142));
                _Tokens.Add(Values.TOK_ONLY, new Token(Keys.TOK_ONLY, EnFlagsTokenCategory.RESERVED, true, 143));
                _Tokens.Add(Values.TOK_OPR_EQ, new Token(Keys.TOK_OPR_EQ, EnFlagsTokenCategory.UNRESERVED | EnFlagsTokenCategory.OPERATOR, true, 144));
                _Tokens.Add(Values.TOK_OPR_GTR, new Token(Keys.TOK_OPR_GTR, EnFlagsTokenCategory.UNRESERVED | EnFlagsTokenCategory.OPERATOR, true, 145));
                _Tokens.Add(Values.TOK_OPR_LSS, new Token(Keys.TOK_OPR_LSS, EnFlagsTokenCategory.UNRESERVED | EnFlagsTokenCategory.OPERATOR, true, 146));
                _Tokens.Add(Values.TOK_OPTION, new Token(Keys.TOK_OPTION, EnFlagsTokenCategory.RESERVED, true, 147));
                _Tokens.Add(Values.TOK_OR, new Token(Keys.TOK_OR, EnFlagsTokenCategory.RESERVED, true, 148));
                _Tokens.Add(Values.TOK_ORDER, new Token(Keys.TOK_ORDER, EnFlagsTokenCategory.RESERVED, false, 149));
                _Tokens.Add(Values.TOK_OUTER, new Token(Keys.TOK_OUTER, EnFlagsTokenCategory.RESERVED, true, 150));
                _Tokens.Add(Values.TOK_OVERLAY, new Token(Keys.TOK_OVERLAY, EnFlagsTokenCategory.NON_RESERVED, true, 151));
                // Both parentheses use DELIMITER alone, with Index 152 and 153. Their keys come
                // from Values like every keyword, so symbol text and word text share one
                // case-insensitive map.
                _Tokens.Add(Values.TOK_PAREN_CLOSE, new Token(Keys.TOK_PAREN_CLOSE, EnFlagsTokenCategory.DELIMITER, true, 152));
                _Tokens.Add(Values.TOK_PAREN_OPEN, new Token(Keys.TOK_PAREN_OPEN, EnFlagsTokenCategory.DELIMITER, true, 153));
                _Tokens.Add(Values.TOK_PASSWORD, new Token(Keys.TOK_PASSWORD, EnFlagsTokenCategory.UNRESERVED | EnFlagsTokenCategory.FUNCTION | EnFlagsTokenCategory.PARAMETERIZED_FUNCTION, true, 154));
                _Tokens.Add(Values.TOK_PI, new Token(Keys.TOK_PI, EnFlagsTokenCategory.UNRESERVED | EnFlagsTokenCategory.FUNCTION | EnFlagsTokenCategory.PARAMETERIZED_FUNCTION, true, 155));
                _Tokens.Add(Values.TOK_PLACING, new Token(Keys.TOK_PLACING, EnFlagsTokenCategory.RESERVED, true, 156));
                _Tokens.Add(Values.TOK_POSITION, new Token(Keys.TOK_POSITION, EnFlagsTokenCategory.UNRESERVED | EnFlagsTokenCategory.FUNCTION | EnFlagsTokenCategory.PARAMETERIZED_FUNCTION, true, 157));
                _Tokens.Add(Values.TOK_POWER, new Token(Keys.TOK_POWER, EnFlagsTokenCategory.UNRESERVED | EnFlagsTokenCategory.FUNCTION | EnFlagsTokenCategory.PARAMETERIZED_FUNCTION, true, 158));
                _Tokens.Add(Values.TOK_PRECISION, new Token(Keys.TOK_PRECISION, EnFlagsTokenCategory.RESERVED, false, 159));
                _Tokens.Add(Values.TOK_PRIMARY, new Token(Keys.TOK_PRIMARY, EnFlagsTokenCategory.RESERVED, true, 160));
                _Tokens.Add(Values.TOK_PRIVILEGES, new Token(Keys.TOK_PRIVILEGES, EnFlagsTokenCategory.RESERVED, true, 161));
                _Tokens.Add(Values.TOK_PROCEDURE, new Token(Keys.TOK_PROCEDURE, EnFlagsTokenCategory.RESERVED, true, 162));
                // RAND carries FUNCTION without PARAMETERIZED_FUNCTION, as do entries such as
                // CURRENT_USER, DATABASE, LOCALTIME, ROW_COUNT, SCHEMA, USER and VERSION.
                // IsFunction returns true for each of them.
                _Tokens.Add(Values.TOK_RAND, new Token(Keys.TOK_RAND, EnFlagsTokenCategory.UNRESERVED | EnFlagsTokenCategory.FUNCTION, true, 163));
                _Tokens.Add(Values.TOK_READ, new Token(Keys.TOK_READ, EnFlagsTokenCategory.RESERVED, true, 164));
                _Tokens.Add(Values.TOK_REAL, new Token(Keys.TOK_REAL, EnFlagsTokenCategory.RESERVED, true, 165));
                _Tokens.Add(Values.TOK_REFERENCES, new Token(Keys.TOK_REFERENCES, EnFlagsTokenCategory.RESERVED, true, 166));
                _Tokens.Add(Values.TOK_REPLACE, new Token(Keys.TOK_REPLACE, EnFlagsTokenCategory.UNRESERVED | EnFlagsTokenCategory.FUNCTION | EnFlagsTokenCategory.PARAMETERIZED_FUNCTION, true, 167));
                _Tokens.Add(Values.TOK_RESTRICT, new Token(Keys.TOK_RESTRICT, EnFlagsTokenCategory.RESERVED, true, 168));
                _Tokens.Add(Values.TOK_RETURN, new Token(Keys.TOK_RETURN, EnFlagsTokenCategory.RESERVED, true, 169));
                _Tokens.Add(Values.TOK_RETURNING, new Token(Keys.TOK_RETURNING, EnFlagsTokenCategory.RESERVED, false, 170));
                _Tokens.Add(Values.TOK_REVERSE, new Token(Keys.TOK_REVERSE, EnFlagsTokenCategory.UNRESERVED | EnFlagsTokenCategory.FUNCTION | EnFlagsTokenCategory.PARAMETERIZED_FUNCTION, true, 171));
                _Tokens.Add(Values.TOK_REVOKE, new Token(Keys.TOK_REVOKE, EnFlagsTokenCategory.RESERVED, true, 172));
                _Tokens.Add(Values.TOK_RIGHT, new Token(Keys.TOK_RIGHT, EnFlagsTokenCategory.UNRESERVED | EnFlagsTokenCategory.FUNCTION | EnFlagsTokenCategory.PARAMETERIZED_FUNCTION, true, 173));
                _Tokens.Add(Values.TOK_ROUND, new Token(Keys.TOK_ROUND, EnFlagsTokenCategory.UNRESERVED | EnFlagsTokenCategory.FUNCTION | EnFlagsTokenCategory.PARAMETERIZED_FUNCTION, true, 174));
                _Tokens.Add(Values.TOK_ROW, new Token(Keys.TOK_ROW, EnFlagsTokenCategory.NON_RESERVED, true, 175));
                _Tokens.Add(Values.TOK_ROW_COUNT, new Token(Keys.TOK_ROW_COUNT, EnFlagsTokenCategory.UNRESERVED | EnFlagsTokenCategory.FUNCTION, true, 176));
                _Tokens.Add(Values.TOK_RPAD, new Token(Keys.TOK_RPAD, EnFlagsTokenCategory.UNRESERVED | EnFlagsTokenCategory.FUNCTION | EnFlagsTokenCategory.PARAMETERIZED_FUNCTION, true, 177));
                _Tokens.Add(Values.TOK_SCHEMA, new Token(Keys.TOK_SCHEMA, EnFlagsTokenCategory.UNRESERVED | EnFlagsTokenCategory.FUNCTION, true, 178));
                _Tokens.Add(Values.TOK_SECOND, new Token(Keys.TOK_SECOND, EnFlagsTokenCategory.UNRESERVED | EnFlagsTokenCategory.FUNCTION | EnFlagsTokenCategory.PARAMETERIZED_FUNCTION, false, 179));
                _Tokens.Add(Values.TOK_SELECT, new Token(Keys.TOK_SELECT, EnFlagsTokenCategory.RESERVED, true, 180));
                _Tokens.Add(Values.TOK_SENSITIVE, new Token(Keys.TOK_SENSITIVE, EnFlagsTokenCategory.RESERVED, true, 181));
                _Tokens.Add(Values.TOK_SET, new Token(Keys.TOK_SET, EnFlagsTokenCategory.RESERVED, true, 182));
                _Tokens.Add(Values.TOK_SIGN, new Token(Keys.TOK_SIGN, EnFlagsTokenCategory.UNRESERVED | EnFlagsTokenCategory.FUNCTION | EnFlagsTokenCategory.PARAMETERIZED_FUNCTION, true, 183));
                // SIMILAR is a function entry without PARAMETERIZED_FUNCTION, unlike its neighbour
                // SIGN.
                _Tokens.Add(Values.TOK_SIMILAR, new Token(Keys.TOK_SIMILAR, EnFlagsTokenCategory.UNRESERVED | EnFlagsTokenCategory.FUNCTION, true, 184));
                _Tokens.Add(Values.TOK_SMALLINT, new Token(Keys.TOK_SMALLINT, EnFlagsTokenCategory.RESERVED, true, 185));
                _Tokens.Add(Values.TOK_SOME, new Token(Keys.TOK_SOME, EnFlagsTokenCategory.RESERVED, true, 186));
                _Tokens.Add(Values.TOK_SPACE, new Token(Keys.TOK_SPACE, EnFlagsTokenCategory.UNRESERVED | EnFlagsTokenCategory.FUNCTION | EnFlagsTokenCategory.PARAMETERIZED_FUNCTION, true, 187));
                _Tokens.Add(Values.TOK_SQL, new Token(Keys.TOK_SQL, EnFlagsTokenCategory.RESERVED, true, 188));
                _Tokens.Add(Values.TOK_SQLSTATE, new Token(Keys.TOK_SQLSTATE, EnFlagsTokenCategory.RESERVED, true, 189));
                _Tokens.Add(Values.TOK_SQRT, new Token(Keys.TOK_SQRT, EnFlagsTokenCategory.UNRESERVED | EnFlagsTokenCategory.FUNCTION | EnFlagsTokenCategory.PARAMETERIZED_FUNCTION, true, 190));
                _Tokens.Add(Values.TOK_STARTING, new Token(Keys.TOK_STARTING, EnFlagsTokenCategory.RESERVED, true, 191));
                _Tokens.Add(Values.TOK_STDDEV_POP, new Token(Keys.TOK_STDDEV_POP, EnFlagsTokenCategory.UNRESERVED | EnFlagsTokenCategory.FUNCTION | EnFlagsTokenCategory.PARAMETERIZED_FUNCTION | EnFlagsTokenCategory.AGGREGATE_FUNCTION, true, 192));
                _Tokens.Add(Values.TOK_STDDEV_SAMP, new Token(Keys.TOK_STDDEV_SAMP, EnFlagsTokenCategory.UNRESERVED | EnFlagsTokenCategory.FUNCTION | EnFlagsTokenCategory.PARAMETERIZED_FUNCTION | EnFlagsTokenCategory.AGGREGATE_FUNCTION, true, 193));
                _Tokens.Add(Values.TOK_SUBSTRING, new Token(Keys.TOK_SUBSTRING, EnFlagsTokenCategory.UNRESERVED | EnFlagsTokenCategory.FUNCTION | EnFlagsTokenCategory.PARAMETERIZED_FUNCTION, true, 194));
                _Tokens.Add(Values.TOK_SUM, new Token(Keys.TOK_SUM, EnFlagsTokenCategory.UNRESERVED | EnFlagsTokenCategory.FUNCTION | EnFlagsTokenCategory.PARAMETERIZED_FUNCTION | EnFlagsTokenCategory.AGGREGATE_FUNCTION, true, 195));
                _Tokens.Add(Values.TOK_TABLE, new Token(Keys.TOK_TABLE, EnFlagsTokenCategory.RESERVED, true, 196));
                _Tokens.Add(Values.TOK_TAN, new Token(Keys.TOK_TAN, EnFlagsTokenCategory.UNRESERVED | EnFlagsTokenCategory.FUNCTION | EnFlagsTokenCategory.PARAMETERIZED_FUNCTION, true, 197));
                _Tokens.Add(Values.TOK_TEMPORARY, new Token(Keys.TOK_TEMPORARY, EnFlagsTokenCategory.RESERVED, true, 198));
                _Tokens.Add(Values.TOK_THEN, new Token(Keys.TOK_THEN, EnFlagsTokenCategory.RESERVED, true, 199));
                // TIME and TIMESTAMP carry PARAMETERIZED_FUNCTION but not FUNCTION.
                // IsParameterizedFunction and IsCustomFunction return true for them because they
                // test that bit. IsFunction checks only FUNCTION, a bit these two were not given.
                _Tokens.Add(Values.TOK_TIME, new Token(Keys.TOK_TIME, EnFlagsTokenCategory.UNRESERVED | EnFlagsTokenCategory.PARAMETERIZED_FUNCTION, true, 200));
                _Tokens.Add(Values.TOK_TIMESTAMP, new Token(Keys.TOK_TIMESTAMP, EnFlagsTokenCategory.UNRESERVED | EnFlagsTokenCategory.PARAMETERIZED_FUNCTION, true, 201));
                _Tokens.Add(Values.TOK_TO, new Token(Keys.TOK_TO, EnFlagsTokenCategory.RESERVED, false, 202));
                _Tokens.Add(Values.TOK_TRAILING, new Token(Keys.TOK_TRAILING, EnFlagsTokenCategory.RESERVED, true, 203));
                _Tokens.Add(Values.TOK_TRIGGER, new Token(Keys.TOK_TRIGGER, EnFlagsTokenCategory.RESERVED, true, 204));
                _Tokens.Add(Values.TOK_TRIM, new Token(Keys.TOK_TRIM, EnFlagsTokenCategory.UNRESERVED | EnFlagsTokenCategory.FUNCTION | EnFlagsTokenCategory.PARAMETERIZED_FUNCTION, true, 205));
                _Tokens.Add(Values.TOK_TRUE, new Token(Keys.TOK_TRUE, EnFlagsTokenCategory.RESERVED, true, 206));
                _Tokens.Add(Values.TOK_UNDO, new Token(Keys.TOK_UNDO, EnFlagsTokenCategory.RESERVED, true, 207));
                // UNION is RESERVED with false for isBareLabel, as are WHERE, WINDOW and WITH near
                // the end.
                _Tokens.Add(Values.TOK_UNION, new Token(Keys.TOK_UNION, EnFlagsTokenCategory.RESERVED, false, 208));
                _Tokens.Add(Values.TOK_UNIQUE, new Token(Keys.TOK_UNIQUE, EnFlagsTokenCategory.RESERVED, true, 209));
                _Tokens.Add(Values.TOK_UPDATE, new Token(Keys.TOK_UPDATE, EnFlagsTokenCategory.RESERVED, true, 210));
                _Tokens.Add(Values.TOK_UPPER, new Token(Keys.TOK_UPPER, EnFlagsTokenCategory.UNRESERVED | EnFlagsTokenCategory.FUNCTION | EnFlagsTokenCategory.PARAMETERIZED_FUNCTION, true, 211));
                _Tokens.Add(Values.TOK_USAGE, new Token(Keys.TOK_USAGE, EnFlagsTokenCategory.RESERVED, true, 212));
                _Tokens.Add(Values.TOK_USER, new Token(Keys.TOK_USER, EnFlagsTokenCategory.UNRESERVED | EnFlagsTokenCategory.FUNCTION, true, 213));
                _Tokens.Add(Values.TOK_USING, new Token(Keys.TOK_USING, EnFlagsTokenCategory.RESERVED, true, 214));
                _Tokens.Add(Values.TOK_VALUES, new Token(Keys.TOK_VALUES, EnFlagsTokenCategory.RESERVED, true, 215));
                _Tokens.Add(Values.TOK_VAR_POP, new Token(Keys.TOK_VAR_POP, EnFlagsTokenCategory.UNRESERVED | EnFlagsTokenCategory.FUNCTION | EnFlagsTokenCategory.PARAMETERIZED_FUNCTION | EnFlagsTokenCategory.AGGREGATE_FUNCTION, true, 216));
                _Tokens.Add(Values.TOK_VAR_SAMP, new Token(Keys.TOK_VAR_SAMP, EnFlagsTokenCategory.UNRESERVED | EnFlagsTokenCategory.FUNCTION | EnFlagsTokenCategory.PARAMETERIZED_FUNCTION | EnFlagsTokenCategory.AGGREGATE_FUNCTION, true, 217));
                _Tokens.Add(Values.TOK_VARBINARY, new Token(Keys.TOK_VARBINARY, EnFlagsTokenCategory.RESERVED, true, 218));
                _Tokens.Add(Values.TOK_VARCHAR, new Token(Keys.TOK_VARCHAR, EnFlagsTokenCategory.RESERVED, true, 219));
                _Tokens.Add(Values.TOK_VARYING, new Token(Keys.TOK_VARYING, EnFlagsTokenCategory.RESERVED, false, 220));
                _Tokens.Add(Values.TOK_VERSION, new Token(Keys.TOK_VERSION, EnFlagsTokenCategory.UNRESERVED | EnFlagsTokenCategory.FUNCTION, true, 221));
                _Tokens.Add(Values.TOK_WEEK, new Token(Keys.TOK_WEEK, EnFlagsTokenCategory.UNRESERVED | EnFlagsTokenCategory.FUNCTION | EnFlagsTokenCategory.PARAMETERIZED_FUNCTION, true, 222));
                _Tokens.Add(Values.TOK_WEEKDAY, new Token(Keys.TOK_WEEKDAY, EnFlagsTokenCategory.UNRESERVED | EnFlagsTokenCategory.FUNCTION | EnFlagsTokenCategory.PARAMETERIZED_FUNCTION, true, 223));
                _Tokens.Add(Values.TOK_WHEN, new Token(Keys.TOK_WHEN, EnFlagsTokenCategory.RESERVED, true, 224));
                _Tokens.Add(Values.TOK_WHERE, new Token(Keys.TOK_WHERE, EnFlagsTokenCategory.RESERVED, false, 225));
                _Tokens.Add(Values.TOK_WHILE, new Token(Keys.TOK_WHILE, EnFlagsTokenCategory.RESERVED, true, 226));
                _Tokens.Add(Values.TOK_WINDOW, new Token(Keys.TOK_WINDOW, EnFlagsTokenCategory.RESERVED, false, 227));
                _Tokens.Add(Values.TOK_WITH, new Token(Keys.TOK_WITH, EnFlagsTokenCategory.RESERVED, false, 228));
                _Tokens.Add(Values.TOK_WRITE, new Token(Keys.TOK_WRITE, EnFlagsTokenCategory.RESERVED, true, 229));
                // Last entry, Index 230. An entry added after it would take 231 to keep the
                // sequence unbroken, and the capacity of 532 still leaves room.
                _Tokens.Add(Values.TOK_YEAR, new Token(Keys.TOK_YEAR, EnFlagsTokenCategory.UNRESERVED | EnFlagsTokenCategory.FUNCTION | EnFlagsTokenCategory.PARAMETERIZED_FUNCTION, false, 230));

                // The filled dictionary is returned through IDictionary. Callers can still Add or
                // Remove through it, and any change is seen by all later lookups and predicates.
                return _Tokens;

            }
        }

        /// <summary>
        /// Returns true only when key is in Tokens and its flags include RESERVED. An unknown word
        /// returns false instead of throwing, so text missing from the table counts as not
        /// reserved. A null key makes Dictionary.TryGetValue throw ArgumentNullException. Example:
        /// SELECT and select both find the RESERVED entry and return true.
        /// </summary>
        public static bool IsReserved(string key)
        {
            Gram.Token token = null;
            // Reading Gram.Tokens here builds the whole table on the first call of any predicate.
            if (!Gram.Tokens.TryGetValue(key, out token))
                return false;

            // Masking with RESERVED and comparing with zero checks that one bit whatever else is
            // set, so RESERVED combined with other flags still counts.
            return (token.Category & EnFlagsTokenCategory.RESERVED) != 0;
        }
        /// <summary>
        /// Returns true when key is listed and its flags include FUNCTION, for example COUNT, RAND
        /// or ABS. A missing key gives false.
        /// </summary>
        public static bool IsFunction(string key)
        {
            Gram.Token token = null;
            if (!Gram.Tokens.TryGetValue(key, out token))
                return false;

            return (token.Category & EnFlagsTokenCategory.FUNCTION) != 0;
        }

        /// <summary>
        /// Returns true when key is listed with PARAMETERIZED_FUNCTION, for example CAST, SUBSTRING
        /// or TIME. For entries such as RAND or CURRENT_USER, which have FUNCTION but not this
        /// flag, the result depends only on this bit.
        /// </summary>
        public static bool IsParameterizedFunction(string key)
        {
            Gram.Token token = null;
            if (!Gram.Tokens.TryGetValue(key, out token))
                return false;

            return (token.Category & EnFlagsTokenCategory.PARAMETERIZED_FUNCTION) != 0;
        }

        /// <summary>
        /// Returns true for keys whose flags include AGGREGATE_FUNCTION. In this table those are
        /// AVG, COUNT, SUM, STDDEV_POP, STDDEV_SAMP, VAR_POP, VAR_SAMP, BIN_AND, BIN_OR and
        /// BIN_XOR. A missing key gives false.
        /// </summary>
        public static bool IsAggregateFunction(string key)
        {
            Gram.Token token = null;
            if (!Gram.Tokens.TryGetValue(key, out token))
                return false;


            return (token.Category & EnFlagsTokenCategory.AGGREGATE_FUNCTION) != 0;
        }

        /// <summary>
        /// Tests a mask of three flags and returns true if any one of them is set. No entry in this
        /// table is flagged CUSTOM_FUNCTION, so the true results come from FUNCTION or
        /// PARAMETERIZED_FUNCTION, for example ABS and TIME. A word missing from Tokens returns
        /// false.
        /// </summary>
        public static bool IsCustomFunction(string key)
        {
            Gram.Token token = null;
            if (!Gram.Tokens.TryGetValue(key, out token))
                return false;

            // Example: TIME has UNRESERVED | PARAMETERIZED_FUNCTION. ANDed with the mask, the
            // PARAMETERIZED_FUNCTION bit remains, the result is not zero, and the method returns
            // true.
            return (token.Category & (EnFlagsTokenCategory.CUSTOM_FUNCTION | EnFlagsTokenCategory.FUNCTION | EnFlagsTokenCategory.PARAMETERIZED_FUNCTION)) != 0;
        }
    }
}
