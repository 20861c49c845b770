/*
 * Represents one parsed expression token as a StringCell. Its parts live under fixed keys:
 * "_Token_", "_TrimToken_", "_UpperToken_", "_TokenType_", "_SubTree_", "_Expression_",
 * "_KeyToken_" and "_NoQuotes_". Each part has a property that reads or writes the whole entry,
 * and a get_/set_ pair that works on one element by index. The Is* properties classify the token
 * in one of two ways: by comparing TokenType with an Expressions constant, or by testing the
 * trimmed or upper-cased text. ToCellPairs exports the token as a keyed cell with expr_type,
 * base_expr and sub_tree entries, and adds no_quotes when it has one.
 */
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
            // True when the trimmed text equals the empty string, so a token made only of blanks,
            // such as "   ", counts as whitespace.
            get
            {
                bool result = TrimToken.op_Equality("");
                // GC.KeepAlive(this) keeps this token reachable until its stored cells have been
                // read. The same pattern closes every getter and method that reads those cells.
                GC.KeepAlive(this);
                return result;
            }
        }

        /// <summary>
        /// Returns whether this token is a comma token
        /// </summary>
        public bool IsCommaToken
        {
            get
            {
                // Matches only a bare comma after trimming. A comma with text around it, such as
                // ", a", does not match.
                bool result = TrimToken.op_Equality(",");
                GC.KeepAlive(this);
                return result;
            }
        }

        /// <summary>
        /// Returns whether this token is a variable
        /// </summary>
        public bool IsVariableToken
        {
            get
            {
                int result;
                // UpperToken is checked for null first, and then only its first character is
                // tested. For example, "@X" is a variable token and "X@" is not.
                if ((object)UpperToken != null && ((DynamicStringCell)UpperToken)[0] == '@')
                {
                    // The result is built as 1 or 0 and turned into a bool at the return.
                    // IsUnspecified, IsVariable and IsEnclosedWithinParenthesis follow the same
                    // pattern.
                    result = 1;
                }
                else
                {
                    result = 0;
                }
                GC.KeepAlive(this);
                return result != 0;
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
                // This tests the trimmed text against the lexer's subquery pattern, not TokenType.
                // That lets it work on a token whose type has not been assigned yet.
                bool result = RegexLexer.SubQueryIsMatch(TrimToken.op_Implicit());
                GC.KeepAlive(this);
                return result;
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
                // The type checks from here on each compare TokenType with a single Expressions
                // constant. They read TokenType directly, with no null test.
                bool result = TokenType.op_Equality(Expressions.EXPRESSION);
                GC.KeepAlive(this);
                return result;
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
                bool result = TokenType.op_Equality(Expressions.BRACKET_EXPRESSION);
                GC.KeepAlive(this);
                return result;
            }
        }
        
        /// <summary>
        /// Returns whether this containing token matches an operator expression
        /// </summary>
        public bool IsOperator
        {
            get
            {
                bool result = TokenType.op_Equality(Expressions.OPERATOR);
                GC.KeepAlive(this);
                return result;
            }
        }

        /// <summary>
        /// Returns whether this containing token matches an inlist.
        /// </summary>
        public bool IsInList
        {
            get
            {
                bool result = TokenType.op_Equality(Expressions.IN_LIST);
                GC.KeepAlive(this);
                return result;
            }
        }
        
        /// <summary>
        /// Returns whether this containing token matches a simple function
        /// </summary>
        public bool IsFunction
        {
            get
            {
                bool result = TokenType.op_Equality(Expressions.SIMPLE_FUNCTION);
                GC.KeepAlive(this);
                return result;
            }
        }

        /// <summary>
        /// Returns whether this token's type is not specified.
        /// </summary>
        public bool IsUnspecified
        {
            get
            {
                int result;
                // Unspecified covers two cases: no "_TokenType_" entry at all, or an entry whose
                // cell holds a null value.
                if ((object)TokenType != null && !(TokenType.IsNull))
                {
                    result = 0;
                }
                else
                {
                    result = 1;
                }
                GC.KeepAlive(this);
                return result != 0;
            }
        }

        /// <summary>
        /// Returns whether this containing token matches a variable
        /// </summary>
        public bool IsVariable
        {
            get
            {
                int result;
                // One property covers three variable kinds: global, local and user. The result is
                // false only when TokenType matches none of them.
                if (!TokenType.op_Equality(Expressions.GLOBAL_VARIABLE) && !TokenType.op_Equality(Expressions.LOCAL_VARIABLE) && !TokenType.op_Equality(Expressions.USER_VARIABLE))
                {
                    result = 0;
                }
                else
                {
                    result = 1;
                }
                GC.KeepAlive(this);
                return result != 0;
            }
        }

        /// <summary>
        /// Returns whether this containing token matches an aggregate function
        /// </summary>
        public bool IsAggregateFunction
        {
            get
            {
                bool result = TokenType.op_Equality(Expressions.AGGREGATE_FUNCTION);
                GC.KeepAlive(this);
                return result;
            }
        }

        /// <summary>
        /// Returns whether this containing token matches a user-defined custom function
        /// </summary>
        public bool IsCustomFunction
        {
            get
            {
                bool result = TokenType.op_Equality(Expressions.CUSTOM_FUNCTION);
                GC.KeepAlive(this);
                return result;
            }
        }

        /// <summary>
        /// Returns whether this containing token matches a column reference
        /// </summary>
        public bool IsColumnReference
        {
            get
            {
                bool result = TokenType.op_Equality(Expressions.COLREF);
                GC.KeepAlive(this);
                return result;
            }
        }

        /// <summary>
        /// Returns whether this containing token matches a constant
        /// </summary>
        public bool IsConstant
        {
            get
            {
                bool result = TokenType.op_Equality(Expressions.CONSTANT);
                GC.KeepAlive(this);
                return result;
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
                bool result = TokenType.op_Equality(Expressions.SIGN);
                GC.KeepAlive(this);
                return result;
            }
        }

        /// <summary>
        /// Returns whether this containing token matches a subquery.
        /// </summary>
        public bool IsSubQuery
        {
            get
            {
                bool result = TokenType.op_Equality(Expressions.SUBQUERY);
                GC.KeepAlive(this);
                return result;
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
                int result;
                // Only the first and last characters are tested. "(A + B)" matches, and so does
                // "(A) + (B)", because it also starts with "(" and ends with ")". A null or empty
                // UpperToken gives false before any character is read.
                if ((object)UpperToken != null && !string.IsNullOrEmpty(UpperToken.op_Implicit()) && UpperToken.op_Implicit().StartsWith("(") && UpperToken.op_Implicit().EndsWith(")"))
                {
                    result = 1;
                }
                else
                {
                    result = 0;
                }
                GC.KeepAlive(this);
                return result != 0;
            }
        }

        /// <summary>
        /// Reads the element at index inside the "_KeyToken_" entry. The other get_ methods below
        /// do the same for their own keys.
        /// </summary>
        public StringCell get_KeyToken(int index)
        {
            return base.get_Item("_KeyToken_", index);
        }

        public StringCell KeyToken
        {
            get
            {
                // TryGetValue leaves cell as null when the key is absent, so this getter returns
                // null instead of an empty cell. Every whole-entry getter below behaves this way.
                StringCell cell = null;
                base.TryGetValue("_KeyToken_", ref cell);
                return cell;
            }

            set
            {
                // _Value is cleared before the keyed entry is written. Every whole-entry setter
                // and indexed set_ method for these parts does the same.
                _Value = null;
                base.set_Item("_KeyToken_", value);
            }
        }

        public void set_KeyToken(int index, StringCell value)
        {
            _Value = null;
            // Writes value into position index of the "_KeyToken_" entry, leaving the other
            // elements in place.
            base.set_Item("_KeyToken_", index, value);
        }

        public StringCell get_Expression(int index)
        {
            return base.get_Item("_Expression_", index);
        }

        public StringCell Expression
        {
            get
            {
                StringCell cell = null;
                base.TryGetValue("_Expression_", ref cell);
                return cell;
            }

            set
            {
                _Value = null;
                base.set_Item("_Expression_", value);
            }
        }

        public void set_Expression(int index, StringCell value)
        {
            _Value = null;
            base.set_Item("_Expression_", index, value);
        }

        public StringCell get_SubTree(int index)
        {
            return base.get_Item("_SubTree_", index);
        }

        public StringCell SubTree
        {
            get
            {
                StringCell cell = null;
                base.TryGetValue("_SubTree_", ref cell);
                return cell;
            }

            set
            {
                _Value = null;
                base.set_Item("_SubTree_", value);
            }
        }

        public void set_SubTree(int index, StringCell value)
        {
            _Value = null;
            base.set_Item("_SubTree_", index, value);
        }

        public StringCell get_UpperToken(int index)
        {
            return base.get_Item("_UpperToken_", index);
        }

        public StringCell UpperToken
        {
            get
            {
                StringCell cell = null;
                base.TryGetValue("_UpperToken_", ref cell);
                return cell;
            }

            set
            {
                _Value = null;
                base.set_Item("_UpperToken_", value);
            }
        }

        public void set_UpperToken(int index, StringCell value)
        {
            _Value = null;
            base.set_Item("_UpperToken_", index, value);
        }

        public StringCell get_TrimToken(int index)
        {
            return base.get_Item("_TrimToken_", index);
        }

        public StringCell TrimToken
        {
            get
            {
                StringCell cell = null;
                base.TryGetValue("_TrimToken_", ref cell);
                return cell;
            }

            set
            {
                _Value = null;
                base.set_Item("_TrimToken_", value);
            }
        }

        public void set_TrimToken(int index, StringCell value)
        {
            _Value = null;
            base.set_Item("_TrimToken_", index, value);
        }

        public StringCell get_Token(int index)
        {
            return base.get_Item("_Token_", index);
        }

        public StringCell Token
        {
            get
            {
                StringCell cell = null;
                base.TryGetValue("_Token_", ref cell);
                return cell;
            }

            set
            {
                _Value = null;
                // Token holds the token's raw text pieces. AddToken appends to it, and EndsWith
                // reads it joined together.
                base.set_Item("_Token_", value);
            }
        }

        public void set_Token(int index, StringCell value)
        {
            _Value = null;
            base.set_Item("_Token_", index, value);
        }

        public StringCell get_TokenType(int index)
        {
            return base.get_Item("_TokenType_", index);
        }

        public StringCell TokenType
        {
            get
            {
                StringCell cell = null;
                base.TryGetValue("_TokenType_", ref cell);
                return cell;
            }

            set
            {
                _Value = null;
                // TokenType is the entry that every Is* type check compares with an Expressions
                // constant.
                base.set_Item("_TokenType_", value);
            }
        }

        public void set_TokenType(int index, StringCell value)
        {
            _Value = null;
            base.set_Item("_TokenType_", index, value);
        }

        public StringCell get_NoQuotes(int index)
        {
            return base.get_Item("_NoQuotes_", index);
        }

        public void set_NoQuotes(int index, StringCell value)
        {
            // A non-null value is first passed through AbstractParser.ExtractQuotesPairs, and the
            // result, not the original text, is stored at index.
            if ((object)value != null && !(value.IsNull))
            {
                StringCell unquoted = AbstractParser.ExtractQuotesPairs(value.op_Implicit());
                _Value = null;
                base.set_Item("_NoQuotes_", index, unquoted);
                GC.KeepAlive(this);
            } else {
                // A null or null-valued value removes the element at index, but only when one
                // exists there. In this branch _Value is left unchanged.
                if ((object)base.get_Item("_NoQuotes_", index) != null)
                {
                    NoQuotes.RemoveAt(index);
                    if (NoQuotes.Count == 0)
                    {
                        // When the last element goes, the whole "_NoQuotes_" key is removed.
                        // NoQuotes then reads null again, and ToCellPairs leaves out no_quotes.
                        Remove("_NoQuotes_");
                    }
                }
            }
        }

        public StringCell NoQuotes
        {
            get
            {
                StringCell cell = null;
                base.TryGetValue("_NoQuotes_", ref cell);
                return cell;
            }

            set {
                // Assigning null, or a cell whose value is null, deletes the whole entry instead
                // of storing an empty one.
                if ((object)value == null || value.IsNull)
                {
                    Remove("_NoQuotes_");
                }
                else
                {
                    // As in set_NoQuotes, the stored value is the text after ExtractQuotesPairs,
                    // not the text that was assigned.
                    StringCell unquoted = AbstractParser.ExtractQuotesPairs(value.op_Implicit());
                    _Value = null;
                    base.set_Item("_NoQuotes_", unquoted);
                }
                // Unlike the other setters, this one ends with GC.KeepAlive in both branches.
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Builds a new, empty token and has rhs fill it through Clone. The result keeps whatever
        /// keys rhs carries.
        /// </summary>
        public static ExpressionToken op_Implicit(StringCell rhs)
        {
            ExpressionToken token = new ExpressionToken();
            rhs.Clone(token);
            return token;
        }

        /// <summary>
        /// new string(sbyte*) reads the bytes up to the first zero byte. The text is stored as the
        /// token's LocalString, and no parts are set.
        /// </summary>
        public unsafe static implicit operator ExpressionToken(sbyte* rhs)
        {
            ExpressionToken token = new ExpressionToken();
            token.LocalString = new string(rhs);
            return token;
        }

        [System.Runtime.CompilerServices.SpecialName]
        public static bool op_Equality(bool lhs, ExpressionToken rhs)
        {
            // Delegates to the overload below with its arguments swapped, so bool == token and
            // token == bool give the same result.
            return op_Equality(rhs, lhs);
        }

        [System.Runtime.CompilerServices.SpecialName]
        public static bool op_Equality(ExpressionToken lhs, bool rhs)
        {
            // The bool becomes 1 or 0 before the comparison. For example, token == true is the
            // same test as token == 1 through StringCell.op_Equality.
            return StringCell.op_Equality(lhs, rhs ? 1 : 0);
        }

        public ExpressionToken(ExpressionToken token) : base((StringCell)token)
        {
            return;
        }

        /// <summary>
        /// Note the argument order: the key comes first in the constructor this one chains to.
        /// </summary>
        public ExpressionToken(ExpressionToken token, string key) : this(key, (StringCell)token)
        {
            return;
        }

        public ExpressionToken(string key, StringCell token) : base(key, token)
        {
            return;
        }
        /// <summary>
        /// A parameterless token has none of its keyed parts, so every part getter returns null
        /// until it is set.
        /// </summary>
        public ExpressionToken()
        {
            return;
        }

        /// <summary>
        /// The private constructors pass their argument straight to the matching StringCell
        /// constructor and add nothing of their own.
        /// </summary>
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
            // Token is read through its getter, which returns null when there is no "_Token_"
            // entry. An entry must therefore exist before AddToken is called.
            Token.Add(value);
            GC.KeepAlive(this);
        }

        public bool EndsWith(string needle)
        {
            // An empty needle returns true without looking at Token, in the same way as
            // string.EndsWith with an empty suffix.
            if (needle.Length == 0)
            {
                GC.KeepAlive(this);
                return true;
            }
            // When Token is missing, null or empty, the result is false.
            if ((object)Token != null && !(Token.IsNullOrEmpty))
            {
                // The Token pieces are joined with Implode and the suffix is tested on the joined
                // text, so a needle can span more than one piece.
                bool result = Token.Implode().EndsWith(needle);
                GC.KeepAlive(this);
                return result;
            }
            GC.KeepAlive(this);
            return false;
        }

        public StringCell ToCellPairs()
        {
            StringCell sc;
            // The three pairs are always present, even when TokenType, Token or SubTree is null,
            // so expr_type, base_expr and sub_tree appear in every export.
            KeyValuePair<string, StringCell>[] pairs = new KeyValuePair<string, StringCell>[3];
            pairs[0] = new KeyValuePair<string, StringCell>("expr_type", TokenType);
            pairs[1] = new KeyValuePair<string, StringCell>("base_expr", Token);
            pairs[2] = new KeyValuePair<string, StringCell>("sub_tree", SubTree);
            sc = new StringCell((object)pairs);
            // no_quotes is added only when a NoQuotes entry exists and is populated. An entry that
            // set_NoQuotes has emptied is therefore left out.
            if ((object)NoQuotes != null && !NoQuotes.IsUnpopulated)
            {
                sc.set_Item("no_quotes", NoQuotes);
            }
            GC.KeepAlive(this);
            return sc;
        }
    }
}
