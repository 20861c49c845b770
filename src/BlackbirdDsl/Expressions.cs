/*
 * Defines a flat set of named string tags, grouped by topic: variable kinds, expression parts,
 * object kinds, clauses, constraint and index details, column attributes, partition and
 * sub-partition options, and query kinds. Each tag is a public static string field of an internal
 * class, so any code in the same assembly can read a tag by its field name and store or compare
 * its text. None of the fields depends on another, so the order they are declared in has no
 * effect.
 */
namespace BlackbirdDsl
{
    internal static class Expressions
    {
        /// <summary>
        /// The four variable tags separate words with underscores, while most tags further down use
        /// hyphens. Text is matched by its exact spelling, so "user-variable" would not equal
        /// USER_VARIABLE's value.
        /// </summary>
        public static string USER_VARIABLE = "user_variable";
        public static string SESSION_VARIABLE = "session_variable";
        public static string GLOBAL_VARIABLE = "global_variable";
        public static string LOCAL_VARIABLE = "local_variable";

        /// <summary>
        /// Some field names differ from the text they hold: COLDEF holds "column-def", CONSTANT
        /// holds "const", SIMPLE_FUNCTION holds "function" and POSITION holds "pos". Code that
        /// writes or matches a tag sees the value, not the field name.
        /// </summary>
        public static string COLDEF = "column-def";
        public static string COLREF = "colref";
        /// <summary>
        /// These fields are static but neither const nor readonly. Their values are read at run
        /// time, so they cannot serve as switch case labels, and assigning a new value to one
        /// changes that tag for every reader in the assembly.
        /// </summary>
        public static string RESERVED = "reserved";
        public static string CONSTANT = "const";
        public static string AGGREGATE_FUNCTION = "aggregate_function";
        public static string CUSTOM_FUNCTION = "custom_function";
        public static string SIMPLE_FUNCTION = "function";
        public static string EXPRESSION = "expression";
        public static string BRACKET_EXPRESSION = "bracket_expression";
        public static string TABLE_EXPRESSION = "table_expression";
        /// <summary>
        /// "subquery" is the start of SUBQUERY_FACTORING's "subquery-factoring", so only an exact
        /// comparison keeps the two apart. The same holds for "partition" against each partition-*
        /// tag and "index" against each index-* tag.
        /// </summary>
        public static string SUBQUERY = "subquery";
        public static string IN_LIST = "in-list";
        public static string OPERATOR = "operator";
        public static string SIGN = "sign";
        public static string RECORD = "record";
        public static string MATCH_ARGUMENTS = "match-arguments";
        public static string MATCH_MODE = "match-mode";
        public static string ALIAS = "alias";
        public static string POSITION = "pos";
        public static string TEMPORARY_TABLE = "temporary-table";

        public static string TABLE = "table";
        public static string VIEW = "view";
        public static string DATABASE = "database";
        public static string SCHEMA = "schema";
        public static string TRIGGER = "trigger";

        public static string NEXT = "next";
        public static string PROCEDURE = "procedure";
        public static string ENGINE = "engine";
        public static string USER = "user";
        public static string DIRECTORY = "directory";

        public static string UNION = "union";
        /// <summary>
        /// Here too names and values differ: CHARSET holds "character-set", COLLATE holds
        /// "collation", UNIQUE_IDX holds "unique-index", and REFERENCE further down holds
        /// "foreign-ref".
        /// </summary>
        public static string CHARSET = "character-set";
        public static string COLLATE = "collation";
        public static string LIKE = "like";
        public static string CONSTRAINT = "constraint";
        public static string PRIMARY_KEY = "primary-key";
        public static string FOREIGN_KEY = "foreign-key";
        public static string UNIQUE_IDX = "unique-index";
        public static string INDEX = "index";
        public static string FULLTEXT_IDX = "fulltext-index";
        public static string SPATIAL_IDX = "spatial-index";
        public static string INDEX_TYPE = "index-type";
        public static string CHECK = "check";
        public static string COLUMN_LIST = "column-list";
        public static string INDEX_COLUMN = "index-column";
        public static string INDEX_SIZE = "index-size";
        public static string INDEX_PARSER = "index-parser";
        public static string INDEX_ALGORITHM = "index-algorithm";
        public static string INDEX_LOCK = "index-lock";

        public static string REFERENCE = "foreign-ref";

        public static string DATA_TYPE = "data-type";
        public static string COLUMN_TYPE = "column-type";
        public static string DEF_VALUE = "default-value";
        public static string COMMENT = "comment";

        public static string PARTITION = "partition";
        public static string PARTITION_LIST = "partition-list";
        public static string PARTITION_RANGE = "partition-range";
        public static string PARTITION_HASH = "partition-hash";
        public static string PARTITION_KEY = "partition-key";
        public static string PARTITION_COUNT = "partition-count";

        public static string PARTITION_DEF = "partition-def";
        public static string PARTITION_VALUES = "partition-values";
        public static string PARTITION_COMMENT = "partition-comment";
        public static string PARTITION_INDEX_DIR ="partition-index-dir";
        public static string PARTITION_DATA_DIR = "partition-data-dir";
        public static string PARTITION_MAX_ROWS = "partition-max-rows";
        public static string PARTITION_MIN_ROWS = "partition-min-rows";
        public static string PARTITION_KEY_ALGORITHM = "partition-key-algorithm";

        /// <summary>
        /// Most partition tags have a sub-partition twin whose text adds a "sub-" prefix. For
        /// example, "partition-max-rows" pairs with "sub-partition-max-rows". The list, range and
        /// values tags have no twin.
        /// </summary>
        public static string SUBPARTITION = "sub-partition";
        public static string SUBPARTITION_DEF = "sub-partition-def";
        public static string SUBPARTITION_HASH = "sub-partition-hash";
        public static string SUBPARTITION_KEY = "sub-partition-key";
        public static string SUBPARTITION_COUNT = "sub-partition-count";
        public static string SUBPARTITION_COMMENT = "sub-partition-comment";
        public static string SUBPARTITION_INDEX_DIR = "sub-partition-index-dir";
        public static string SUBPARTITION_DATA_DIR = "sub-partition-data-dir";
        public static string SUBPARTITION_MAX_ROWS = "sub-partition-max-rows";
        public static string SUBPARTITION_MIN_ROWS = "sub-partition-min-rows";
        public static string SUBPARTITION_KEY_ALGORITHM = "sub-partition-key-algorithm";

        public static string QUERY = "query";
        public static string SUBQUERY_FACTORING = "subquery-factoring";

        public static string VALUE = "value";
    }
}
