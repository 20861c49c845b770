using System;
using System.Collections;
using System.Collections.Generic;

using CellStrings;

namespace BlackbirdDsl
{
    //Used for bucket tree for parsing
    /// <summary>
    /// Builds an CslashX parsed element to be used in a parsed CslashX tree.
    /// </summary>
	public class ExpressionToken : StringCell
    {
        /// <summary>
        /// Returns whether this token is a whitespace token.
        /// </summary>
        public bool IsWhitespaceToken
        {
            get
            {
                // The whitespace test compares the trimmed text, so a token made only of spaces,
                // tabs or line breaks counts once trimming leaves it empty.
                bool under = TrimToken.op_Equality("");
                GC.KeepAlive(this);
                return under;
            }
        }

        /// <summary>
        /// Returns whether this token is a comma token
        /// </summary>
        public bool IsCommaToken
        {
            get
            {
                bool under = TrimToken.op_Equality(",");
                GC.KeepAlive(this);
                return under;
            }
        }

        /// <summary>
        /// Returns whether this token is a variable
        /// </summary>
        public bool IsVariableToken
        {
            get
            {
                int under;
                // The reference check comes first because UpperToken is absent until it is set;
                // indexing a missing cell would fail.
                if ((object)UpperToken != null && ((DynamicStringCell)UpperToken)[0] == '@')
                {
                    under = 1;
                }
                else
                {
                    under = 0;
                }
                GC.KeepAlive(this);
                return (byte)under != 0;
            }
        }

        /// <summary>
        /// Returns Whether this token matches a subquery expression,
        /// without validating the syntax of the inner subquery.
        /// </summary>
        public bool IsSubQueryToken
        {
            get
            {
                // The regex sees the trimmed text, so leading or trailing whitespace around the
                // parentheses does not stop a match.
                bool under = RegexLexer.SubQueryIsMatch(TrimToken.op_Implicit());
                GC.KeepAlive(this);
                return under;
            }
        }

        /// <summary>
        /// Returns whether this containing token matches an expression
        ///(a containing token that is ordered by precedence e.g. (a + b) ).
        /// </summary>
        public bool IsExpression
        {
            get
            {
                bool under = TokenType.op_Equality(Expressions.EXPRESSION);
                GC.KeepAlive(this);
                return under;
            }
        }

        /// <summary>
        /// Returns whether this containing token matches an expression
        /// nested between brackets (containing token matches a bracket expression).
        /// </summary>
        public bool IsBracketExpression
        {
            get
            {
                bool under = TokenType.op_Equality(Expressions.BRACKET_EXPRESSION);
                GC.KeepAlive(this);
                return under;
            }
        }
        
        /// <summary>
        /// Returns whether this containing token matches an operator expression
        /// </summary>
        public bool IsOperator
        {
            get
            {
                bool under = TokenType.op_Equality(Expressions.OPERATOR);
                GC.KeepAlive(this);
                return under;
            }
        }

        /// <summary>
        /// Returns whether this containing token matches an inlist.
        /// </summary>
        public bool IsInList
        {
            get
            {
                bool under = TokenType.op_Equality(Expressions.IN_LIST);
                GC.KeepAlive(this);
                return under;
            }
        }
        
        /// <summary>
        /// Returns whether this containing token matches a simple function
        /// </summary>
        public bool IsFunction
        {
            get
            {
                bool under = TokenType.op_Equality(Expressions.SIMPLE_FUNCTION);
                GC.KeepAlive(this);
                return under;
            }
        }

        /// <summary>
        /// Returns whether this token's type is not specified.
        /// </summary>
        public bool IsUnspecified
        {
            get
            {
                int under;
                // A TokenType that is present but holds a null value still counts as unspecified,
                // the same as a missing one.
                if ((object)TokenType != null && !(TokenType.IsNull))
                {
                    under = 0;
                }
                else
                {
                    under = 1;
                }
                GC.KeepAlive(this);
                return (byte)under != 0;
            }
        }

        /// <summary>
        /// Returns whether this containing token matches a variable
        /// </summary>
        public bool IsVariable
        {
            get
            {
                int under;
                // Any one of the three variable kinds makes this true; a bare '@' in the text
                // alone does not.
                if (!TokenType.op_Equality(Expressions.GLOBAL_VARIABLE) && !TokenType.op_Equality(Expressions.LOCAL_VARIABLE) && !TokenType.op_Equality(Expressions.USER_VARIABLE))
                {
                    under = 0;
                }
                else
                {
                    under = 1;
                }
                GC.KeepAlive(this);
                return (byte)under != 0;
            }
        }

        /// <summary>
        /// Returns whether this containing token matches an aggregate function
        /// </summary>
        public bool IsAggregateFunction
        {
            get
            {
                bool under = TokenType.op_Equality(Expressions.AGGREGATE_FUNCTION);
                GC.KeepAlive(this);
                return under;
            }
        }

        /// <summary>
        /// Returns whether this containing token matches a user-defined custom function
        /// </summary>
        public bool IsCustomFunction
        {
            get
            {
                bool under = TokenType.op_Equality(Expressions.CUSTOM_FUNCTION);
                GC.KeepAlive(this);
                return under;
            }
        }

        /// <summary>
        /// Returns whether this containing token matches a column reference
        /// </summary>
        public bool IsColumnReference
        {
            get
            {
                bool under = TokenType.op_Equality(Expressions.COLREF);
                GC.KeepAlive(this);
                return under;
            }
        }

        /// <summary>
        /// Returns whether this containing token matches a constant
        /// </summary>
        public bool IsConstant
        {
            get
            {
                bool under = TokenType.op_Equality(Expressions.CONSTANT);
                GC.KeepAlive(this);
                return under;
            }
        }

        /// <summary>
        /// Returns whether this containing token matches a sign
        /// That is, a '+' or '-' in front of a bracket- or constant expression
        /// (other plus and minus signs yield operator expressions)
        /// </summary>
        public bool IsSign
        {
            get
            {
                bool under = TokenType.op_Equality(Expressions.SIGN);
                GC.KeepAlive(this);
                return under;
            }
        }

        /// <summary>
        /// Returns whether this containing token matches a subquery.
        /// </summary>
        public bool IsSubQuery
        {
            get
            {
                bool under = TokenType.op_Equality(Expressions.SUBQUERY);
                GC.KeepAlive(this);
                return under;
            }
        }

        /// <summary>
        /// Returns whether this non-containing token matches a containing token's
        /// surrounding parenthesis.
        /// </summary>
        public bool IsEnclosedWithinParenthesis
        {
            get
            {
                int under;
                // The emptiness test must run before StartsWith and EndsWith; a lone "(" passes
                // neither one test short of both, while "()" counts as enclosed.
                if ((object)UpperToken != null && !string.IsNullOrEmpty(UpperToken.op_Implicit()) && UpperToken.op_Implicit().StartsWith("(") && UpperToken.op_Implicit().EndsWith(")"))
                {
                    under = 1;
                }
                else
                {
                    under = 0;
                }
                GC.KeepAlive(this);
                return (byte)under != 0;
            }
        }

        public StringCell get_KeyToken(int index)
        {
            string arg_16_0 = "_KeyToken_";
            return base.get_Item(arg_16_0, index);
        }

        /// <summary>
        /// Each tree field is stored as an entry in the underlying cell under a fixed key of the
        /// form "_Name_"; the getter returns null when the key is absent rather than throwing.
        /// </summary>
        public StringCell KeyToken
        {
            get
            {
                StringCell under = null;
                base.TryGetValue("_KeyToken_", ref under);
                return under;
            }

            set
            {
                string arg_16_0 = "_KeyToken_";
                // Clearing _Value before every write keeps a cached scalar form from outliving the
                // change to the keyed entries.
                _Value = null;
                base.set_Item(arg_16_0, value);
            }
        }

        /// <summary>
        /// The indexed setters write into the element at that position inside the keyed entry, not
        /// into the entry as a whole.
        /// </summary>
        public void set_KeyToken(int index, StringCell value)
        {
            string arg_16_0 = "_KeyToken_";
            _Value = null;
            base.set_Item(arg_16_0, index, value);
        }

        public StringCell get_Expression(int index)
        {
            string arg_16_0 = "_Expression_";
            return base.get_Item(arg_16_0, index);
        }

        public StringCell Expression
        {
            get
            {
                StringCell under = null;
                base.TryGetValue("_Expression_", ref under);
                return under;
            }

            set
            {
                string arg_16_0 = "_Expression_";
                _Value = null;
                base.set_Item(arg_16_0, value);
            }
        }

        public void set_Expression(int index, StringCell value)
        {
            string arg_16_0 = "_Expression_";
            _Value = null;
            base.set_Item(arg_16_0, index, value);
        }

        public StringCell get_SubTree(int index)
        {
            string arg_16_0 = "_SubTree_";
            return base.get_Item(arg_16_0, index);
        }

        public StringCell SubTree
        {
            get
            {
                StringCell under = null;
                base.TryGetValue("_SubTree_", ref under);
                return under;
            }

            set
            {
                string arg_16_0 = "_SubTree_";
                _Value = null;
                base.set_Item(arg_16_0, value);
            }
        }

        public void set_SubTree(int index, StringCell value)
        {
            string arg_16_0 = "_SubTree_";
            _Value = null;
            base.set_Item(arg_16_0, index, value);
        }

        public StringCell get_UpperToken(int index)
        {
            string arg_16_0 = "_UpperToken_";
            return base.get_Item(arg_16_0, index);
        }

        public StringCell UpperToken
        {
            get
            {
                StringCell under = null;
                base.TryGetValue("_UpperToken_", ref under);
                return under;
            }

            set
            {
                string arg_16_0 = "_UpperToken_";
                _Value = null;
                base.set_Item(arg_16_0, value);
            }
        }

        public void set_UpperToken(int index, StringCell value)
        {
            string arg_16_0 = "_UpperToken_";
            _Value = null;
            base.set_Item(arg_16_0, index, value);
        }

        public StringCell get_TrimToken(int index)
        {
            string arg_16_0 = "_TrimToken_";
            return base.get_Item(arg_16_0, index);
        }

        public StringCell TrimToken
        {
            get
            {
                StringCell under = null;
                base.TryGetValue("_TrimToken_", ref under);
                return under;
            }

            set
            {
                string arg_16_0 = "_TrimToken_";
                _Value = null;
                base.set_Item(arg_16_0, value);
            }
        }

        public void set_TrimToken(int index, StringCell value)
        {
            string arg_16_0 = "_TrimToken_";
            _Value = null;
            base.set_Item(arg_16_0, index, value);
        }

        public StringCell get_Token(int index)
        {
            string arg_16_0 = "_Token_";
            return base.get_Item(arg_16_0, index);
        }

        public StringCell Token
        {
            get
            {
                StringCell under = null;
                base.TryGetValue("_Token_", ref under);
                return under;
            }

            set
            {
                string arg_16_0 = "_Token_";
                _Value = null;
                base.set_Item(arg_16_0, value);
            }
        }

        public void set_Token(int index, StringCell value)
        {
            string arg_16_0 = "_Token_";
            _Value = null;
            base.set_Item(arg_16_0, index, value);
        }

        public StringCell get_TokenType(int index)
        {
            string arg_16_0 = "_TokenType_";
            return base.get_Item(arg_16_0, index);
        }

        public StringCell TokenType
        {
            get
            {
                StringCell under = null;
                base.TryGetValue("_TokenType_", ref under);
                return under;
            }

            set
            {
                string arg_16_0 = "_TokenType_";
                _Value = null;
                base.set_Item(arg_16_0, value);
            }
        }

        public void set_TokenType(int index, StringCell value)
        {
            string arg_16_0 = "_TokenType_";
            _Value = null;
            base.set_Item(arg_16_0, index, value);
        }

        public StringCell get_NoQuotes(int index)
        {
            string arg_16_0 = "_NoQuotes_";
            return base.get_Item(arg_16_0, index);
        }

        /// <summary>
        /// Every stored value goes through ExtractQuotesPairs first, so NoQuotes always holds the
        /// unquoted form rather than the text given.
        /// </summary>
        public void set_NoQuotes(int index, StringCell value)
        {
            if ((object)value != null && !(value.IsNull))
            {
                string arg_16_0;
                StringCell arg_40_0 = AbstractParser.ExtractQuotesPairs(value.op_Implicit());
                arg_16_0 = "_NoQuotes_";
                _Value = null;
                base.set_Item(arg_16_0, index, arg_40_0);
                GC.KeepAlive(this);
            } else {
                // A null or null-valued argument removes the element at that index instead of
                // storing it.
                string arg_16_0 = "_NoQuotes_";
                if ((object)base.get_Item(arg_16_0, index) != null)
                {
                    ((ContainerBase)NoQuotes).RemoveAt(index);
                    // Once the last element is removed the whole key is dropped, so ToCellPairs
                    // sees NoQuotes as absent rather than empty.
                    if (NoQuotes.Count == 0)
                    {
                        Remove("_NoQuotes_");
                    }
                }
            }
        }

        public StringCell NoQuotes
        {
            get
            {
                StringCell under = null;
                base.TryGetValue("_NoQuotes_", ref under);
                return under;
            }

            set {
                // Assigning null, or a cell whose value is null, deletes the entry instead of
                // storing an empty one.
                if ((object)value == null || value.IsNull)
                {
                    Remove("_NoQuotes_");
                }
                else
                {
                    string arg_22_0;
                    // The quote pairs are stripped on the way in, as in the indexed setter.
                    StringCell arg_3B_0 = AbstractParser.ExtractQuotesPairs(value.op_Implicit());
                    arg_22_0 = "_NoQuotes_";
                    _Value = null;
                    base.set_Item(arg_22_0, arg_3B_0);
                }
                GC.KeepAlive(this);
            }
        }

        public static ExpressionToken op_Implicit(StringCell rhs)
        {
            ExpressionToken under_ = new ExpressionToken();
            // The source cell is cloned into the new token, so the new token starts with its own
            // copy of every keyed entry.
            rhs.Clone((object)under_);
            return under_;
        }

        public unsafe static implicit operator ExpressionToken(sbyte* rhs)
        {
            ExpressionToken under_ = new ExpressionToken();
            under_.LocalString = new string(rhs);
            return under_;
        }

        [System.Runtime.CompilerServices.SpecialName]
        public static bool op_Equality(bool lhs, ExpressionToken rhs)
        {
            return op_Equality(rhs, lhs);
        }

        [System.Runtime.CompilerServices.SpecialName]
        public static bool op_Equality(ExpressionToken lhs, bool rhs)
        {
            // The bool is compared as the integer 1 or 0, so true matches only a cell whose value
            // equals 1.
            return StringCell.op_Equality(lhs, rhs ? 1 : 0);
        }

        public ExpressionToken(ExpressionToken token) : base((StringCell)token)
        {
            return;
        }

        public ExpressionToken(ExpressionToken token, string key) : this(key, (StringCell)token)
        {
            return;
        }

        public ExpressionToken(string key, StringCell token) : base(key, token)
        {
            return;
        }
        public ExpressionToken()
        {
            return;
        }

        ExpressionToken(object value) : base(value)
        {
            return;
        }

        unsafe ExpressionToken(sbyte *value) : base(value)
        {
            return;
        }

        unsafe ExpressionToken(char *value) : base(value)
        {
            return;
        }

        ExpressionToken(ValueType value) : base(value)
        {
            return;
        }

        ExpressionToken(string value) : base(value)
        {
            return;
        }

        ExpressionToken(ICollection<KeyValuePair<string, StringCell>> collection) : base(collection)
        {
            return;
        }

        ExpressionToken(ICollection collection, int start, bool excludeNullOrEmpty) : base(collection, start, excludeNullOrEmpty)
        {
            return;
        }

        ExpressionToken(ICollection<string> collection) : base(collection)
        {
            return;
        }

        ExpressionToken(ICollection<StringCell> collection) : base(collection)
        {
            return;
        }

        ExpressionToken(int capacity, StringCell element) : base(capacity, element)
        {
            return;
        }
        ExpressionToken(int capacity) : base(capacity)
        {
            return;
        }
        public void AddToken(StringCell value)
        {
            // Token must already exist; AddToken appends to it and does not create it.
            Token.Add(value);
            GC.KeepAlive(this);
        }

        public bool EndsWith(string needle)
        {
            // An empty needle always matches, even when Token is missing or empty.
            if (needle.Length == 0)
            {
                GC.KeepAlive(this);
                return true;
            }
            // A missing or empty Token never matches a non-empty needle.
            if ((object)Token != null && !(Token.IsNullOrEmpty))
            {
                bool under = Token.Implode().EndsWith(needle);
                GC.KeepAlive(this);
                return under;
            }
            GC.KeepAlive(this);
            return false;
        }

        public StringCell ToCellPairs()
        {
            StringCell sc;
            // The pairs come out in the fixed order expr_type, base_expr, sub_tree, and all three
            // are always present, even when their value is null.
            KeyValuePair<string, StringCell>[] arrayOfKeyValuePair1 = new KeyValuePair<string, StringCell>[3];
            KeyValuePair<string, StringCell> k2 = new KeyValuePair<string, StringCell>("expr_type", TokenType);
            KeyValuePair<string, StringCell> k1 = new KeyValuePair<string, StringCell>("base_expr", Token);
            KeyValuePair<string, StringCell> k3 = new KeyValuePair<string, StringCell>("sub_tree", SubTree);
            arrayOfKeyValuePair1[0] = k2;
            arrayOfKeyValuePair1[1] = k1;
            arrayOfKeyValuePair1[2] = k3;
            sc = new StringCell((object)arrayOfKeyValuePair1);
            // no_quotes is added only when it exists and holds a value, so consumers must treat it
            // as optional.
            if ((object)NoQuotes != null && !((DynamicStringCell)NoQuotes).IsUnpopulated)
            {
                sc.set_Item("no_quotes", NoQuotes);
            }
            GC.KeepAlive(this);
            return sc;
        }
    }
}
