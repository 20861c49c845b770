/*
 * Holds the language's token vocabulary as named string fields. Each field pairs a symbolic name
 * with the exact text it stands for, of which there are three kinds. Most are upper-case words. A
 * small block holds operator and punctuation symbols. A few are category labels whose text repeats
 * the field's own name. The class has no methods and no logic, only static state that the runtime
 * fills in once, before first use. Every entry is a plain static string, so readers get values by
 * field access and compare them with ordinary string equality.
 */
namespace BlackbirdDsl {
	/// <summary>
	/// Being static, the class cannot be instantiated, and being internal, it is visible only
	/// inside its own assembly. Every initializer is a literal and none reads another field, so
	/// declaration order has no effect on any value. The fields are neither const nor readonly, so
	/// code in the assembly can reassign them, and every later reader sees the new text. Because
	/// they are not const, they cannot appear as case labels in a switch; matching against them
	/// needs if/else chains, equality calls or a lookup table built at run time.
	/// </summary>
	internal static class Values {
		/// <summary>
		/// TOK_VOID is a null reference, not text. Comparing a string to it with == is true only
		/// when that string is also null. Calling an instance method such as Equals or Length on it
		/// throws NullReferenceException. Dictionary&lt;string,T&gt; rejects a null key with
		/// ArgumentNullException, so this entry cannot be stored as a key in such a table. Contrast
		/// TOK_NULL further down, whose value is the four-letter word NULL and is not a null
		/// reference.
		/// </summary>
		public static string TOK_VOID = null;
		/// <summary>
		/// This entry's text repeats the field name itself, TOK_ prefix included, unlike the
		/// keyword entries, which drop the prefix. A string compares equal to it only if it holds
		/// exactly those fifteen characters in upper case.
		/// </summary>
		public static string TOK_LIMIT64_INT = "TOK_LIMIT64_INT";
		/// <summary>
		/// Same pattern as the entry above: the text repeats the full field name. The two differ
		/// only in their last word, INT versus NUMBER, so an equality test cleanly tells them
		/// apart, but a StartsWith test on the shared part would match both.
		/// </summary>
		public static string TOK_LIMIT64_NUMBER = "TOK_LIMIT64_NUMBER";
		/// <summary>
		/// Keyword entries hold their word in upper case. String == in C# is ordinal and
		/// case-sensitive, so the input abs is not equal to TOK_ABS unless it is upper-cased first,
		/// or the comparison is made with StringComparison.OrdinalIgnoreCase.
		/// </summary>
		public static string TOK_ABS = "ABS";
		public static string TOK_ABSOLUTE = "ABSOLUTE";
		public static string TOK_ACCENT = "ACCENT";
		public static string TOK_ACOS = "ACOS";
		public static string TOK_ACOSH = "ACOSH";
		public static string TOK_ACTION = "ACTION";
		public static string TOK_ACTIVE = "ACTIVE";
		public static string TOK_ADD = "ADD";
		public static string TOK_ADMIN = "ADMIN";
		/// <summary>
		/// The punctuation entries are one-character strings, not char values, so they compare
		/// against strings; comparing a char to them will not compile without conversion. The
		/// entries of this symbol block differ from one another, so equality alone separates them.
		/// </summary>
		public static string TOK_COMMA = ",";
		public static string TOK_PAREN_OPEN = "(";
		public static string TOK_PAREN_CLOSE = ")";
		/// <summary>
		/// The comparison operators come in two lengths, and several share a first character. For
		/// example, !=, !&gt; and !&lt; all start with !, so inspecting only the first character
		/// cannot tell them apart; the second character decides which entry is meant.
		/// </summary>
		public static string TOK_NEQ = "!=";
		public static string TOK_NOT_GTR = "!>";
		public static string TOK_NOT_LSS = "!<";
		/// <summary>
		/// TOK_OPR_GTR, that is &gt;, is a prefix of this &gt;= entry. A StartsWith check against
		/// &gt; alone would also succeed on the text &gt;=, so a caller that wants the longer
		/// operator must test the two-character entry first.
		/// </summary>
		public static string TOK_GEQ = ">=";
		/// <summary>
		/// Same prefix relation with the less-than entries: &lt; begins &lt;=, and it also begins
		/// &lt;&gt; further down. Given the input &lt;=, a check of TOK_OPR_LSS by StartsWith
		/// succeeds after one character, while an equality check against the whole text selects
		/// this entry.
		/// </summary>
		public static string TOK_LEQ = "<=";
		/// <summary>
		/// The single = also appears as the last character of !=, &gt;=, &lt;=, ~=, ^= and :=. A
		/// scan that stops at the first = would therefore split each of those two-character entries
		/// into a different leading character followed by this token.
		/// </summary>
		public static string TOK_OPR_EQ = "=";
		public static string TOK_OPR_GTR = ">";
		public static string TOK_OPR_LSS = "<";
		/// <summary>
		/// TOK_NOT_GTR_LSS is the two-character &lt;&gt;, not the single characters &lt; and &gt;
		/// used apart. It shares its first character with TOK_OPR_LSS and TOK_LEQ, so three entries
		/// in this class begin with &lt;.
		/// </summary>
		public static string TOK_NOT_GTR_LSS = "<>";
		public static string TOK_AFTER = "AFTER";
		public static string TOK_ALL = "ALL";
		public static string TOK_ALTER = "ALTER";
		public static string TOK_ALWAYS = "ALWAYS";
		public static string TOK_AND = "AND";
		public static string TOK_ANY = "ANY";
		public static string TOK_AS = "AS";
		public static string TOK_ASC = "ASC";
		public static string TOK_ASCENDING = "ASCENDING";
		public static string TOK_ASCII_CHAR = "ASCII_CHAR";
		public static string TOK_ASCII_VAL = "ASCII_VAL";
		public static string TOK_ASIN = "ASIN";
		public static string TOK_ASINH = "ASINH";
		public static string TOK_AT = "AT";
		public static string TOK_ATAN = "ATAN";
		public static string TOK_ATAN2 = "ATAN2";
		public static string TOK_ATANH = "ATANH";
		public static string TOK_AUTO = "AUTO";
		public static string TOK_AUTONOMOUS = "AUTONOMOUS";
		public static string TOK_AVG = "AVG";
		public static string TOK_BACKUP = "BACKUP";
		public static string TOK_BASE64_DECODE = "BASE64_DECODE";
		public static string TOK_BASE64_ENCODE = "BASE64_ENCODE";
		public static string TOK_BEFORE = "BEFORE";
		public static string TOK_BEGIN = "BEGIN";
		public static string TOK_BETWEEN = "BETWEEN";
		public static string TOK_BIGINT = "BIGINT";
		/// <summary>
		/// The bitwise group mixes word entries such as BIN_AND, BIN_OR and BIN_SHL with symbol
		/// entries built from ~ or ^. Only the symbol entries contain punctuation; the word entries
		/// compare like any other keyword.
		/// </summary>
		public static string TOK_BIN_AND = "BIN_AND";
		/// <summary>
		/// Three entries begin with ~: ~&gt;, ~&lt; and ~=. No entry in this class is a lone ~, so
		/// a bare tilde equals none of these values.
		/// </summary>
		public static string TOK_BIN_COMPLEMENT_GTR = "~>";
		public static string TOK_BIN_COMPLIMENT_LSS = "~<";
		public static string TOK_BIN_NOT = "BIN_NOT";
		public static string TOK_BIN_OPR_COMPLEMENT = "~=";
		/// <summary>
		/// Three entries begin with ^: ^=, ^&gt; and ^&lt;. As with the tilde group, no entry is a
		/// lone ^, and a bare caret equals none of them.
		/// </summary>
		public static string TOK_BIN_OPR_XOR = "^=";
		public static string TOK_BIN_OR = "BIN_OR";
		public static string TOK_BIN_SHL = "BIN_SHL";
		public static string TOK_BIN_SHR = "BIN_SHR";
		public static string TOK_BIN_XOR = "BIN_XOR";
		public static string TOK_BIN_XOR_GTR = "^>";
		public static string TOK_BIN_XOR_LSS = "^<";
		public static string TOK_BINARY = "BINARY";
		public static string TOK_BIND = "BIND";
		/// <summary>
		/// TOK_BIND_PARAM, the text :=, is the only entry whose text begins with a colon; no entry
		/// is a lone colon.
		/// </summary>
		public static string TOK_BIND_PARAM = ":=";
		public static string TOK_BIT_LENGTH = "BIT_LENGTH";
		public static string TOK_BLOB = "BLOB";
		public static string TOK_BLOB_APPEND = "BLOB_APPEND";
		public static string TOK_BLOCK = "BLOCK";
		public static string TOK_BODY = "BODY";
		public static string TOK_BOOLEAN = "BOOLEAN";
		public static string TOK_BOTH = "BOTH";
		public static string TOK_BREAK = "BREAK";
		public static string TOK_BY = "BY";
		public static string TOK_CALLER = "CALLER";
		public static string TOK_CASCADE = "CASCADE";
		public static string TOK_CASE = "CASE";
		public static string TOK_CAST = "CAST";
		public static string TOK_CEIL = "CEIL";
		public static string TOK_CEILING = "CEILING";
		public static string TOK_CHAR = "CHAR";
		public static string TOK_CHAR_LENGTH = "CHAR_LENGTH";
		public static string TOK_CHAR_TO_UUID = "CHAR_TO_UUID";
		public static string TOK_CHARACTER = "CHARACTER";
		public static string TOK_CHARACTER_LENGTH = "CHARACTER_LENGTH";
		public static string TOK_CHECK = "CHECK";
		public static string TOK_CLEAR = "CLEAR";
		public static string TOK_CLOSE = "CLOSE";
		public static string TOK_COALESCE = "COALESCE";
		public static string TOK_COLLATE = "COLLATE";
		public static string TOK_COLLATION = "COLLATION";
		public static string TOK_COLUMN = "COLUMN";
		public static string TOK_COMMENT = "COMMENT";
		public static string TOK_COMMIT = "COMMIT";
		public static string TOK_COMMITTED = "COMMITTED";
		public static string TOK_COMMON = "COMMON";
		public static string TOK_COMPARE_DECFLOAT = "COMPARE_DECFLOAT";
		public static string TOK_COMPUTED = "COMPUTED";
		/// <summary>
		/// TOK_CONCATENATE is the two-character text ||. No entry here is a lone |, so the only
		/// value containing a pipe is this one.
		/// </summary>
		public static string TOK_CONCATENATE = "||";
		public static string TOK_CONDITIONAL = "CONDITIONAL";
		public static string TOK_CONNECT = "CONNECT";
		public static string TOK_CONNECTIONS = "CONNECTIONS";
		public static string TOK_CONSISTENCY = "CONSISTENCY";
		public static string TOK_CONSTRAINT = "CONSTRAINT";
		public static string TOK_CONTAINING = "CONTAINING";
		public static string TOK_CONTINUE = "CONTINUE";
		public static string TOK_CORR = "CORR";
		public static string TOK_COS = "COS";
		public static string TOK_COSH = "COSH";
		public static string TOK_COT = "COT";
		public static string TOK_COUNT = "COUNT";
		public static string TOK_COUNTER = "COUNTER";
		public static string TOK_COVAR_POP = "COVAR_POP";
		public static string TOK_COVAR_SAMP = "COVAR_SAMP";
		public static string TOK_CREATE = "CREATE";
		public static string TOK_CROSS = "CROSS";
		public static string TOK_CRYPT_HASH = "CRYPT_HASH";
		public static string TOK_CSTRING = "CSTRING";
		public static string TOK_CTR_BIG_ENDIAN = "CTR_BIG_ENDIAN";
		public static string TOK_CTR_LENGTH = "CTR_LENGTH";
		public static string TOK_CTR_LITTLE_ENDIAN = "CTR_LITTLE_ENDIAN";
		public static string TOK_CUME_DIST = "CUME_DIST";
		public static string TOK_CURRENT = "CURRENT";
		public static string TOK_CURRENT_CONNECTION = "CURRENT_CONNECTION";
		public static string TOK_CURRENT_DATE = "CURRENT_DATE";
		public static string TOK_CURRENT_ROLE = "CURRENT_ROLE";
		public static string TOK_CURRENT_TIME = "CURRENT_TIME";
		public static string TOK_CURRENT_TIMESTAMP = "CURRENT_TIMESTAMP";
		public static string TOK_CURRENT_TRANSACTION = "CURRENT_TRANSACTION";
		public static string TOK_CURRENT_USER = "CURRENT_USER";
		public static string TOK_CURSOR = "CURSOR";
		public static string TOK_DATA = "DATA";
		public static string TOK_DATABASE = "DATABASE";
		public static string TOK_DATE = "DATE";
		public static string TOK_DATEADD = "DATEADD";
		public static string TOK_DATEDIFF = "DATEDIFF";
		public static string TOK_DAY = "DAY";
		/// <summary>
		/// Here the field name and its text differ. The value carries an RDB$ prefix and a dollar
		/// sign, and does not repeat the name. Searching the class by text must therefore look for
		/// RDB$DB_KEY, not DB_KEY.
		/// </summary>
		public static string TOK_DB_KEY = "RDB$DB_KEY";
		public static string TOK_DDL = "DDL";
		public static string TOK_DEBUG = "DEBUG";
		public static string TOK_DEC = "DEC";
		public static string TOK_DECFLOAT = "DECFLOAT";
		public static string TOK_DECIMAL = "DECIMAL";
		/// <summary>
		/// A label entry, like FLOAT_NUMBER, NUMBER, NUMBER32BIT and NUMBER64BIT below, whose text
		/// is the field name without its TOK_ prefix. The text is a single upper-case run with
		/// underscores, and it holds no digits or decimal point of its own.
		/// </summary>
		public static string TOK_DECIMAL_NUMBER = "DECIMAL_NUMBER";
		public static string TOK_DECLARE = "DECLARE";
		public static string TOK_DECODE = "DECODE";
		public static string TOK_DECRYPT = "DECRYPT";
		public static string TOK_DEFAULT = "DEFAULT";
		public static string TOK_DEFINER = "DEFINER";
		public static string TOK_DELETE = "DELETE";
		public static string TOK_DELETING = "DELETING";
		public static string TOK_DENSE_RANK = "DENSE_RANK";
		public static string TOK_DESC = "DESC";
		public static string TOK_DESCENDING = "DESCENDING";
		public static string TOK_DESCRIPTOR = "DESCRIPTOR";
		public static string TOK_DETERMINISTIC = "DETERMINISTIC";
		public static string TOK_DIFFERENCE = "DIFFERENCE";
		public static string TOK_DISABLE = "DISABLE";
		public static string TOK_DISCONNECT = "DISCONNECT";
		public static string TOK_DISTINCT = "DISTINCT";
		public static string TOK_DO = "DO";
		public static string TOK_DOMAIN = "DOMAIN";
		/// <summary>
		/// No value in this class contains a space. A phrase such as DOUBLE PRECISION therefore
		/// corresponds to two separate entries, TOK_DOUBLE and TOK_PRECISION, and a multi-word
		/// string will not compare equal to any single field.
		/// </summary>
		public static string TOK_DOUBLE = "DOUBLE";
		public static string TOK_DROP = "DROP";
		public static string TOK_ELSE = "ELSE";
		public static string TOK_ENABLE = "ENABLE";
		public static string TOK_ENCRYPT = "ENCRYPT";
		public static string TOK_END = "END";
		public static string TOK_ENGINE = "ENGINE";
		public static string TOK_ENTRY_POINT = "ENTRY_POINT";
		public static string TOK_ESCAPE = "ESCAPE";
		public static string TOK_EXCEPTION = "EXCEPTION";
		public static string TOK_EXCESS = "EXCESS";
		public static string TOK_EXCLUDE = "EXCLUDE";
		public static string TOK_EXECUTE = "EXECUTE";
		public static string TOK_EXISTS = "EXISTS";
		public static string TOK_EXIT = "EXIT";
		public static string TOK_EXP = "EXP";
		public static string TOK_EXTENDED = "EXTENDED";
		public static string TOK_EXTERNAL = "EXTERNAL";
		public static string TOK_EXTRACT = "EXTRACT";
		public static string TOK_FALSE = "FALSE";
		public static string TOK_FETCH = "FETCH";
		public static string TOK_FILE = "FILE";
		public static string TOK_FILTER = "FILTER";
		public static string TOK_FIRST = "FIRST";
		public static string TOK_FIRST_DAY = "FIRST_DAY";
		public static string TOK_FIRST_VALUE = "FIRST_VALUE";
		public static string TOK_FIRSTNAME = "FIRSTNAME";
		public static string TOK_FLOAT = "FLOAT";
		public static string TOK_FLOAT_NUMBER = "FLOAT_NUMBER";
		public static string TOK_FLOOR = "FLOOR";
		public static string TOK_FOLLOWING = "FOLLOWING";
		public static string TOK_FOR = "FOR";
		public static string TOK_FOREIGN = "FOREIGN";
		public static string TOK_FREE_IT = "FREE_IT";
		public static string TOK_FROM = "FROM";
		public static string TOK_FULL = "FULL";
		public static string TOK_FUNCTION = "FUNCTION";
		public static string TOK_GDSCODE = "GDSCODE";
		public static string TOK_GEN_ID = "GEN_ID";
		public static string TOK_GEN_UUID = "GEN_UUID";
		public static string TOK_GENERATED = "GENERATED";
		public static string TOK_GENERATOR = "GENERATOR";
		public static string TOK_GLOBAL = "GLOBAL";
		public static string TOK_GRANT = "GRANT";
		public static string TOK_GRANTED = "GRANTED";
		public static string TOK_GROUP = "GROUP";
		public static string TOK_HASH = "HASH";
		public static string TOK_HAVING = "HAVING";
		public static string TOK_HEX_DECODE = "HEX_DECODE";
		public static string TOK_HEX_ENCODE = "HEX_ENCODE";
		public static string TOK_HOUR = "HOUR";
		public static string TOK_IDENTITY = "IDENTITY";
		public static string TOK_IDLE = "IDLE";
		public static string TOK_IF = "IF";
		public static string TOK_IGNORE = "IGNORE";
		public static string TOK_IIF = "IIF";
		/// <summary>
		/// Short keywords are prefixes of longer ones. IN begins INT, INTO, INDEX, INNER, INSERT
		/// and several more, so a StartsWith test against TOK_IN succeeds on all of them, while an
		/// equality test matches only the bare word IN.
		/// </summary>
		public static string TOK_IN = "IN";
		public static string TOK_INACTIVE = "INACTIVE";
		public static string TOK_INCLUDE = "INCLUDE";
		public static string TOK_INCREMENT = "INCREMENT";
		public static string TOK_INDEX = "INDEX";
		/// <summary>
		/// The join words INNER, LEFT, RIGHT, FULL, OUTER, CROSS, NATURAL and JOIN are separate
		/// entries. A clause such as LEFT OUTER JOIN maps to three fields, one per word.
		/// </summary>
		public static string TOK_INNER = "INNER";
		public static string TOK_INPUT_TYPE = "INPUT_TYPE";
		public static string TOK_INSENSITIVE = "INSENSITIVE";
		public static string TOK_INSERT = "INSERT";
		public static string TOK_INSERTING = "INSERTING";
		public static string TOK_INT = "INT";
		public static string TOK_INT128 = "INT128";
		public static string TOK_INTEGER = "INTEGER";
		public static string TOK_INTO = "INTO";
		public static string TOK_INTRODUCER = "INTRODUCER";
		public static string TOK_INVOKER = "INVOKER";
		public static string TOK_IS = "IS";
		public static string TOK_ISOLATION = "ISOLATION";
		public static string TOK_IV = "IV";
		public static string TOK_JOIN = "JOIN";
		public static string TOK_KEY = "KEY";
		public static string TOK_LAG = "LAG";
		public static string TOK_LAST = "LAST";
		public static string TOK_LAST_DAY = "LAST_DAY";
		public static string TOK_LAST_VALUE = "LAST_VALUE";
		public static string TOK_LASTNAME = "LASTNAME";
		public static string TOK_LATERAL = "LATERAL";
		public static string TOK_LEAD = "LEAD";
		public static string TOK_LEADING = "LEADING";
		public static string TOK_LEAVE = "LEAVE";
		public static string TOK_LEFT = "LEFT";
		public static string TOK_LEGACY = "LEGACY";
		public static string TOK_LENGTH = "LENGTH";
		public static string TOK_LEVEL = "LEVEL";
		public static string TOK_LIFETIME = "LIFETIME";
		public static string TOK_LIKE = "LIKE";
		public static string TOK_LIMBO = "LIMBO";
		public static string TOK_LINGER = "LINGER";
		public static string TOK_LIST = "LIST";
		public static string TOK_LN = "LN";
		public static string TOK_LOCAL = "LOCAL";
		public static string TOK_LOCALTIME = "LOCALTIME";
		public static string TOK_LOCALTIMESTAMP = "LOCALTIMESTAMP";
		public static string TOK_LOCK = "LOCK";
		public static string TOK_LOCKED = "LOCKED";
		public static string TOK_LOG = "LOG";
		public static string TOK_LOG10 = "LOG10";
		public static string TOK_LONG = "LONG";
		public static string TOK_LOWER = "LOWER";
		public static string TOK_LPAD = "LPAD";
		public static string TOK_LPARAM = "LPARAM";
		public static string TOK_MAKE_DBKEY = "MAKE_DBKEY";
		public static string TOK_MANUAL = "MANUAL";
		public static string TOK_MAPPING = "MAPPING";
		public static string TOK_MATCHED = "MATCHED";
		public static string TOK_MATCHING = "MATCHING";
		/// <summary>
		/// TOK_MAXIMUM holds the three-letter text MAX, not MAXIMUM, and TOK_MINIMUM below holds
		/// MIN. Code that looks up a field from the text it meets must use these shorter spellings,
		/// and nothing in the class equals the longer words.
		/// </summary>
		public static string TOK_MAXIMUM = "MAX";
		public static string TOK_MAXVALUE = "MAXVALUE";
		public static string TOK_MERGE = "MERGE";
		public static string TOK_MESSAGE = "MESSAGE";
		public static string TOK_MIDDLENAME = "MIDDLENAME";
		public static string TOK_MILLISECOND = "MILLISECOND";
		public static string TOK_MINIMUM = "MIN";
		public static string TOK_MINUTE = "MINUTE";
		public static string TOK_MINVALUE = "MINVALUE";
		public static string TOK_MOD = "MOD";
		public static string TOK_MODE = "MODE";
		public static string TOK_MODULE_NAME = "MODULE_NAME";
		public static string TOK_MONTH = "MONTH";
		public static string TOK_NAME = "NAME";
		public static string TOK_NAMES = "NAMES";
		public static string TOK_NATIONAL = "NATIONAL";
		public static string TOK_NATIVE = "NATIVE";
		public static string TOK_NATURAL = "NATURAL";
		public static string TOK_NCHAR = "NCHAR";
		public static string TOK_NEXT = "NEXT";
		public static string TOK_NO = "NO";
		public static string TOK_NORMALIZE_DECFLOAT = "NORMALIZE_DECFLOAT";
		public static string TOK_NOT = "NOT";
		public static string TOK_NTH_VALUE = "NTH_VALUE";
		public static string TOK_NTILE = "NTILE";
		/// <summary>
		/// TOK_NULL is the four-letter text NULL, a real string object. Comparing it with TOK_VOID
		/// by == is false, because one side is text and the other a null reference.
		/// </summary>
		public static string TOK_NULL = "NULL";
		public static string TOK_NULLIF = "NULLIF";
		public static string TOK_NULLS = "NULLS";
		public static string TOK_NUM126 = "NUM128";
		public static string TOK_NUMBER = "NUMBER";
		public static string TOK_NUMBER32BIT = "NUMBER32BIT";
		public static string TOK_NUMBER64BIT = "NUMBER64BIT";
		public static string TOK_NUMERIC = "NUMERIC";
		public static string TOK_OCTET_LENGTH = "OCTET_LENGTH";
		public static string TOK_OF = "OF";
		public static string TOK_OFFSET = "OFFSET";
		public static string TOK_OLDEST = "OLDEST";
		public static string TOK_ON = "ON";
		public static string TOK_ONLY = "ONLY";
		public static string TOK_OPEN = "OPEN";
		public static string TOK_OPTION = "OPTION";
		public static string TOK_OR = "OR";
		public static string TOK_ORDER = "ORDER";
		public static string TOK_OS_NAME = "OS_NAME";
		public static string TOK_OTHERS = "OTHERS";
		public static string TOK_OUTER = "OUTER";
		public static string TOK_OUTPUT_TYPE = "OUTPUT_TYPE";
		public static string TOK_OVER = "OVER";
		public static string TOK_OVERFLOW = "OVERFLOW";
		public static string TOK_OVERLAY = "OVERLAY";
		public static string TOK_OVERRIDING = "OVERRIDING";
		public static string TOK_PACKAGE = "PACKAGE";
		public static string TOK_PAD = "PAD";
		public static string TOK_PAGE = "PAGE";
		public static string TOK_PAGE_SIZE = "PAGE_SIZE";
		public static string TOK_PAGES = "PAGES";
		public static string TOK_PARAMETER = "PARAMETER";
		public static string TOK_PARTITION = "PARTITION";
		public static string TOK_PASSWORD = "PASSWORD";
		public static string TOK_PERCENT_RANK = "PERCENT_RANK";
		public static string TOK_PI = "PI";
		public static string TOK_PKCS_1_5 = "PKCS_1_5";
		public static string TOK_PLACING = "PLACING";
		public static string TOK_PLAN = "PLAN";
		public static string TOK_PLUGIN = "PLUGIN";
		public static string TOK_POOL = "POOL";
		public static string TOK_POSITION = "POSITION";
		public static string TOK_POST_EVENT = "POST_EVENT";
		public static string TOK_POWER = "POWER";
		public static string TOK_PRECEDING = "PRECEDING";
		public static string TOK_PRECISION = "PRECISION";
		public static string TOK_PRESERVE = "PRESERVE";
		public static string TOK_PRIMARY = "PRIMARY";
		public static string TOK_PRIOR = "PRIOR";
		public static string TOK_PRIVILEGE = "PRIVILEGE";
		public static string TOK_PRIVILEGES = "PRIVILEGES";
		public static string TOK_PROCEDURE = "PROCEDURE";
		public static string TOK_PROTECTED = "PROTECTED";
		public static string TOK_PUBLICATION = "PUBLICATION";
		public static string TOK_QUANTIZE = "QUANTIZE";
		public static string TOK_RAND = "RAND";
		public static string TOK_RANGE = "RANGE";
		public static string TOK_RANK = "RANK";
		/// <summary>
		/// The RDB$ entries all carry the dollar-sign prefix in their text. TOK_RDB_GET_CONTEXT and
		/// TOK_RDB_SET_CONTEXT differ only in their fifth character, G versus S, so any comparison
		/// between them must look beyond the shared prefix.
		/// </summary>
		public static string TOK_RDB_ERROR = "RDB$ERROR";
		public static string TOK_RDB_GET_CONTEXT = "RDB$GET_CONTEXT";
		public static string TOK_RDB_GET_TRANSACTION_CN = "RDB$GET_TRANSACTION_CN";
		/// <summary>
		/// TOK_RDB_RECORD_VERSION and TOK_VERSION further down differ only by the RDB$ prefix, so
		/// they are distinct values. A lookup for RECORD_VERSION finds TOK_VERSION, not this entry.
		/// </summary>
		public static string TOK_RDB_RECORD_VERSION = "RDB$RECORD_VERSION";
		public static string TOK_RDB_ROLE_IN_USE = "RDB$ROLE_IN_USE";
		public static string TOK_RDB_SET_CONTEXT = "RDB$SET_CONTEXT";
		public static string TOK_RDB_SYSTEM_PRIVILEGE = "RDB$SYSTEM_PRIVILEGE";
		public static string TOK_READ = "READ";
		public static string TOK_REAL = "REAL";
		public static string TOK_RECREATE = "RECREATE";
		public static string TOK_RECURSIVE = "RECURSIVE";
		public static string TOK_REFERENCES = "REFERENCES";
		public static string TOK_REGR_AVGX = "REGR_AVGX";
		public static string TOK_REGR_AVGY = "REGR_AVGY";
		public static string TOK_REGR_COUNT = "REGR_COUNT";
		public static string TOK_REGR_INTERCEPT = "REGR_INTERCEPT";
		public static string TOK_REGR_R2 = "REGR_R2";
		public static string TOK_REGR_SLOPE = "REGR_SLOPE";
		public static string TOK_REGR_SXX = "REGR_SXX";
		public static string TOK_REGR_SXY = "REGR_SXY";
		public static string TOK_REGR_SYY = "REGR_SYY";
		public static string TOK_RELATIVE = "RELATIVE";
		public static string TOK_RELEASE = "RELEASE";
		public static string TOK_REPLACE = "REPLACE";
		public static string TOK_REQUESTS = "REQUESTS";
		public static string TOK_RESERVING = "RESERV";
		public static string TOK_RESET = "RESET";
		public static string TOK_RESETTING = "RESETTING";
		public static string TOK_RESTART = "RESTART";
		public static string TOK_RESTRICT = "RESTRICT";
		public static string TOK_RETAIN = "RETAIN";
		public static string TOK_RETURN = "RETURN";
		public static string TOK_RETURNING = "RETURNING";
		public static string TOK_RETURNING_VALUES = "RETURNING_VALUES";
		public static string TOK_RETURNS = "RETURNS";
		public static string TOK_REVERSE = "REVERSE";
		public static string TOK_REVOKE = "REVOKE";
		public static string TOK_RIGHT = "RIGHT";
		public static string TOK_ROLE = "ROLE";
		public static string TOK_ROLLBACK = "ROLLBACK";
		public static string TOK_ROUND = "ROUND";
		/// <summary>
		/// ROW is a prefix of ROWS, ROW_COUNT and ROW_NUMBER. Just as with IN, only an equality
		/// test keeps the single word ROW apart from those longer entries.
		/// </summary>
		public static string TOK_ROW = "ROW";
		public static string TOK_ROW_COUNT = "ROW_COUNT";
		public static string TOK_ROW_NUMBER = "ROW_NUMBER";
		public static string TOK_ROWS = "ROWS";
		public static string TOK_RPAD = "RPAD";
		public static string TOK_RSA_DECRYPT = "RSA_DECRYPT";
		public static string TOK_RSA_ENCRYPT = "RSA_ENCRYPT";
		public static string TOK_RSA_PRIVATE = "RSA_PRIVATE";
		public static string TOK_RSA_PUBLIC = "RSA_PUBLIC";
		public static string TOK_RSA_SIGN_HASH = "RSA_SIGN_HASH";
		public static string TOK_RSA_VERIFY_HASH = "RSA_VERIFY_HASH";
		public static string TOK_SALT_LENGTH = "SALT_LENGTH";
		public static string TOK_SAVEPOINT = "SAVEPOINT";
		public static string TOK_SCALAR_ARRAY = "SCALAR_ARRAY";
		public static string TOK_SCALEDINT = "SCALEDINT";
		public static string TOK_SCHEMA = "SCHEMA";
		public static string TOK_SCROLL = "SCROLL";
		public static string TOK_SECOND = "SECOND";
		public static string TOK_SECURITY = "SECURITY";
		public static string TOK_SEGMENT = "SEGMENT";
		public static string TOK_SELECT = "SELECT";
		public static string TOK_SENSITIVE = "SENSITIVE";
		public static string TOK_SEQUENCE = "SEQUENCE";
		public static string TOK_SERVERWIDE = "SERVERWIDE";
		public static string TOK_SESSION = "SESSION";
		public static string TOK_SET = "SET";
		public static string TOK_SHADOW = "SHADOW";
		public static string TOK_SHARED = "SHARED";
		public static string TOK_SIGN = "SIGN";
		public static string TOK_SIGNATURE = "SIGNATURE";
		public static string TOK_SIMILAR = "SIMILAR";
		public static string TOK_SIN = "SIN";
		public static string TOK_SINGULAR = "SINGULAR";
		public static string TOK_SINH = "SINH";
		public static string TOK_SIZE = "SIZE";
		public static string TOK_SKIP = "SKIP";
		public static string TOK_SMALLINT = "SMALLINT";
		public static string TOK_SNAPSHOT = "SNAPSHOT";
		public static string TOK_SOME = "SOME";
		public static string TOK_SORT = "SORT";
		public static string TOK_SOURCE = "SOURCE";
		public static string TOK_SPACE = "SPACE";
		public static string TOK_SQL = "SQL";
		public static string TOK_SQLCODE = "SQLCODE";
		public static string TOK_SQLSTATE = "SQLSTATE";
		public static string TOK_SQRT = "SQRT";
		public static string TOK_STABILITY = "STABILITY";
		public static string TOK_START = "START";
		public static string TOK_STARTING = "STARTING";
		public static string TOK_STARTS = "STARTS";
		public static string TOK_STATEMENT = "STATEMENT";
		public static string TOK_STATISTICS = "STATISTICS";
		public static string TOK_STDDEV_POP = "STDDEV_POP";
		public static string TOK_STDDEV_SAMP = "STDDEV_SAMP";
		public static string TOK_STRING = "STRING";
		public static string TOK_SUB_TYPE = "SUB_TYPE";
		public static string TOK_SUBSTRING = "SUBSTRING";
		public static string TOK_SUM = "SUM";
		public static string TOK_SUSPEND = "SUSPEND";
		public static string TOK_SYMBOL = "SYMBOL";
		public static string TOK_SYSTEM = "SYSTEM";
		public static string TOK_TABLE = "TABLE";
		public static string TOK_TAGS = "TAGS";
		public static string TOK_TAN = "TAN";
		public static string TOK_TANH = "TANH";
		public static string TOK_TARGET = "TARGET";
		public static string TOK_TEMPORARY = "TEMPORARY";
		public static string TOK_THEN = "THEN";
		public static string TOK_TIES = "TIES";
		public static string TOK_TIME = "TIME";
		public static string TOK_TIMEOUT = "TIMEOUT";
		public static string TOK_TIMESTAMP = "TIMESTAMP";
		public static string TOK_TIMEZONE_HOUR = "TIMEZONE_HOUR";
		public static string TOK_TIMEZONE_MINUTE = "TIMEZONE_MINUTE";
		public static string TOK_TIMEZONE_NAME = "TIMEZONE_NAME";
		public static string TOK_TO = "TO";
		public static string TOK_TOTALORDER = "TOTALORDER";
		public static string TOK_TRAILING = "TRAILING";
		public static string TOK_TRANSACTION = "TRANSACTION";
		public static string TOK_TRAPS = "TRAPS";
		public static string TOK_TRIGGER = "TRIGGER";
		public static string TOK_TRIM = "TRIM";
		/// <summary>
		/// TRUE, FALSE and UNKNOWN are word entries like any other keyword; they are strings, not
		/// bool values, so they compare only against text.
		/// </summary>
		public static string TOK_TRUE = "TRUE";
		public static string TOK_TRUNC = "TRUNC";
		public static string TOK_TRUSTED = "TRUSTED";
		public static string TOK_TWO_PHASE = "TWO_PHASE";
		public static string TOK_TYPE = "TYPE";
		/// <summary>
		/// UMINUS and UPLUS hold these words as text, not symbols. The class has no entry whose
		/// text is + or -, so a lone plus or minus sign equals none of these fields.
		/// </summary>
		public static string TOK_UMINUS = "UMINUS";
		public static string TOK_UNBOUNDED = "UNBOUNDED";
		public static string TOK_UNCOMMITTED = "UNCOMMITTED";
		public static string TOK_UNDO = "UNDO";
		public static string TOK_UNICODE_CHAR = "UNICODE_CHAR";
		public static string TOK_UNICODE_VAL = "UNICODE_VAL";
		public static string TOK_UNION = "UNION";
		public static string TOK_UNIQUE = "UNIQUE";
		public static string TOK_UNKNOWN = "UNKNOWN";
		public static string TOK_UPDATE = "UPDATE";
		public static string TOK_UPDATING = "UPDATING";
		public static string TOK_UPLUS = "UPLUS";
		public static string TOK_UPPER = "UPPER";
		public static string TOK_USAGE = "USAGE";
		public static string TOK_USER = "USER";
		public static string TOK_USING = "USING";
		public static string TOK_UUID_TO_CHAR = "UUID_TO_CHAR";
		public static string TOK_VALUE = "VALUE";
		public static string TOK_VALUES = "VALUES";
		public static string TOK_VAR_POP = "VAR_POP";
		public static string TOK_VAR_SAMP = "VAR_SAMP";
		public static string TOK_VARBINARY = "VARBINARY";
		public static string TOK_VARCHAR = "VARCHAR";
		public static string TOK_VARIABLE = "VARIABLE";
		public static string TOK_VARYING = "VARYING";
		/// <summary>
		/// TOK_VERSION is another entry whose text, RECORD_VERSION, is not its field name without
		/// the prefix. It is the plain form of the RDB$RECORD_VERSION entry above.
		/// </summary>
		public static string TOK_VERSION = "RECORD_VERSION";
		public static string TOK_VIEW = "VIEW";
		public static string TOK_WAIT = "WAIT";
		public static string TOK_WEEK = "WEEK";
		public static string TOK_WEEKDAY = "WEEKDAY";
		public static string TOK_WHEN = "WHEN";
		public static string TOK_WHERE = "WHERE";
		public static string TOK_WHILE = "WHILE";
		public static string TOK_WINDOW = "WINDOW";
		public static string TOK_WITH = "WITH";
		public static string TOK_WITHOUT = "WITHOUT";
		public static string TOK_WORK = "WORK";
		public static string TOK_WRITE = "WRITE";
		public static string TOK_YEAR = "YEAR";
		public static string TOK_YEARDAY = "YEARDAY";
		/// <summary>
		/// TOK_YYERRCODE follows the label pattern, with text equal to its name without the TOK_
		/// prefix. Equality with it needs that exact upper-case spelling.
		/// </summary>
		public static string TOK_YYERRCODE = "YYERRCODE";
		/// <summary>
		/// The final entry. Adding a token means adding one more static string field. Its value
		/// need not match its name, as TOK_MAXIMUM and TOK_DB_KEY show, so anyone searching the
		/// class should look up a token by its text rather than infer the text from the name.
		/// </summary>
		public static string TOK_ZONE = "ZONE";
	}
}
