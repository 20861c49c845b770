/*
 * Abstract string cell that holds either one scalar value or a collection of child cells (a list,
 * a keyed map, or a single-element form). Constructors route input by shape: pair collections
 * become keyed entries, strings go to LocalString, and other objects go to LocalObject. Adds and
 * inserts set the _Value field to null before handing work to the base collection. Append and
 * Merge first move any local scalar into a child, then bring in the other cell's contents. CopyTo
 * builds a deep copy through CreateInstance, while Implode, PrintCell, ToString and Trim read the
 * value back through the StorageObject and TransientString accessors that subclasses define.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;

namespace CellStrings
{

    /// <summary>
    /// StringCell Abstract Class
    /// </summary>
    public abstract class CellNode : PathedCellCollection
    {
        protected bool _RecursiveStorage;

        /// <summary>
        /// Scalar slot. Every Add, Insert and InsertAfter here sets it to null before changing
        /// entries, and CopyTo copies it across only for a non-collection node.
        /// </summary>
        protected object _Value = null;

        /// <summary>
        /// Clear resets this to null together with _Value and the base entries.
        /// </summary>
        protected StringCell _StorageCell = null;

        #region Constructors

        /// <summary>
        /// A collection of pairs becomes the keyed entries of the cell; any other object is the
        /// cell's value.
        /// </summary>
        public CellNode(object value)
        {
            // Pair collections are tested first, so a map-shaped argument is expanded entry by
            // entry through Add(pair) instead of being stored whole. For example, two pairs yield
            // two keyed children and no scalar.
            if (value is ICollection<KeyValuePair<string, StringCell>> pairs)
            {
                foreach (KeyValuePair<string, StringCell> pair in pairs)
                    Add(pair);
            }
            else
            {
                // Any other object, including null, goes through the subclass's LocalObject
                // setter. A string whose static type is object also lands here rather than in the
                // string constructor.
                LocalObject = value;
            }
        }

        /// <summary>
        /// Both pointer forms copy a null-terminated buffer into a managed string and then run the
        /// string constructor.
        /// </summary>
        public unsafe CellNode(sbyte* value) : this(new string(value)) { }

        public unsafe CellNode(char* value) : this(new string(value)) { }

        public CellNode(string value)
        {
            // Unlike the object constructor, a string is stored through the LocalString setter.
            LocalString = value;
        }

        /// <summary>
        /// Copies cell into the new node through Clone.
        /// </summary>
        public CellNode(StringCell cell)
        {
            // The source cell's Clone receives this partly built node as its target, so this
            // node's state is filled from cell.
            cell.Clone(this);
        }

        /// <summary>
        /// A typed pair collection goes straight to the base constructor, without the per-pair Add
        /// calls that the object constructor makes.
        /// </summary>
        public CellNode(ICollection<KeyValuePair<string, StringCell>> collection) : base(collection) { }

        public CellNode(string key, StringCell element) : base(key, element) { }

        /// <summary>
        /// Capacity is set to the string count first. Each string then becomes its own child cell
        /// through Add(string).
        /// </summary>
        public CellNode(ICollection<string> collection) : base(collection.Count)
        {
            foreach (string value in collection)
                Add(value);
        }

        public CellNode(ICollection<StringCell> collection) : base(collection) { }

        public CellNode(int capacity, StringCell element) : base(capacity, element) { }

        public CellNode(int capacity) : base(capacity) { }

        public CellNode() { }

        #endregion

        #region Properties

        //----------------------------------------
        // Properties
        //----------------------------------------
 
        [System.Runtime.CompilerServices.IndexerName("Value")]
        public abstract char this[int index]
        {
            // The char indexer is exposed under the name Value and marshals each char as a 16-bit
            // unsigned value.
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U2)]
            get;
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U2)]
            set;
        }

        /// <summary>
        /// Item access, null tests, conversions and assignment operators are declared as
        /// SpecialName methods with operator-style names, and subclasses supply their bodies.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        public abstract override StringCell get_Item(System.String key);

        [System.Runtime.CompilerServices.SpecialName]
        public abstract override StringCell get_Item(System.Int32 index);

        [System.Runtime.CompilerServices.SpecialName]
        public abstract override void set_Item(System.Int32 index, StringCell value);

        /// <summary>
        /// Boolean results marshal as U1, so they cross interop as single bytes.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)]
        public abstract override bool get_IsNull(System.String key0, System.String key1);

        [System.Runtime.CompilerServices.SpecialName]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)]
        public abstract override bool get_IsNull(System.String key);

        [System.Runtime.CompilerServices.SpecialName]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)]
        public abstract override bool get_IsNull(System.Int32 index);

        [System.Runtime.CompilerServices.SpecialName]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)]
        public abstract override bool get_IsNullOrEmpty(System.String key0, System.String key1);

        [System.Runtime.CompilerServices.SpecialName]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)]
        public abstract override bool get_IsNullOrEmpty(System.String key);

        [System.Runtime.CompilerServices.SpecialName]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)]
        public abstract override bool get_IsNullOrEmpty(System.Int32 index);

        /// <summary>
        /// The parameterless null-or-empty and unpopulated tests are properties, while the keyed
        /// and indexed forms are the get_ methods around them.
        /// </summary>
        public override abstract bool IsNullOrEmpty
        {
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)]
            get;
        }

        [System.Runtime.CompilerServices.SpecialName]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)]
        public abstract override bool get_IsUnpopulated(System.String key);

        [System.Runtime.CompilerServices.SpecialName]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)]
        public abstract override bool get_IsUnpopulated(System.Int32 index);

        public override abstract bool IsUnpopulated
        {
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)]
            get;
        }

        public abstract int Length
        {
            get;
        }


        /// <summary>
        /// The value is exposed through three families (Local, Storage, Transient), each in object
        /// and string forms. This class tests StorageObject for presence and reads TransientString
        /// for text.
        /// </summary>
        public abstract object LocalObject
        {
            get;
            set;
        }

        public abstract string LocalValue
        {
            get;
            set;
        }

        public abstract string LocalString
        {
            get;
            set;
        }

        /// <summary>
        /// The per-node switch backed by _RecursiveStorage. Its static counterpart is
        /// GlobalRecursiveStorage below.
        /// </summary>
        public abstract bool RecursiveStorage
        {
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)]
            get;
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)]
            set; 
        }

        public abstract StringCell StorageCell
        {
            get;

        }

        public abstract object StorageObject
        {
            get;
            set;
        }

        public abstract string StorageValue
        {
            get;
            set;
        }

        public abstract string StorageString
        {
            get;
            set;
        }

        /// <summary>
        /// A read-only string property rather than a method.
        /// </summary>
        public abstract string ToUpper
        {
            get;

        }

        public abstract StringCell TransientCell
        {
            get;

        }

        public abstract object TransientObject
        {
            get;
            set;
        }

        public abstract string TransientValue
        {
            get;
            set;
        }

        public abstract string TransientString
        {
            get;
            set;
        }

        #endregion


        #region Dictionary Operators

        /// <summary>
        /// Returns the node's text. Merge uses it to carry a scalar from another node as one new
        /// child.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        public abstract System.String op_Implicit();

        [System.Runtime.CompilerServices.SpecialName]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)]
        public abstract bool ToBoolean();

        [System.Runtime.CompilerServices.SpecialName]
        public abstract System.Int32 ToInt32();


        #region StaticAssignmentOperators


        /// <summary>
        /// Each assignment form returns a StringCell, so assignments can be chained.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        public abstract unsafe StringCell op_Assign(System.SByte* rhs);


        [System.Runtime.CompilerServices.SpecialName]
        public abstract unsafe StringCell op_Assign(System.Char* rhs);


        [System.Runtime.CompilerServices.SpecialName]
        public abstract StringCell op_Assign(System.Int32 rhs);


        [System.Runtime.CompilerServices.SpecialName]
        public abstract StringCell op_Assign([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)] System.Boolean rhs);


        [System.Runtime.CompilerServices.SpecialName]
        public abstract StringCell op_Assign(System.String rhs);


        [System.Runtime.CompilerServices.SpecialName]
        public abstract StringCell op_Assign(StringCell rhs);


        /// <summary>
        /// Compound add takes a cell, a char pointer or a string.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        public abstract StringCell op_AdditionAssignment(StringCell rhs);


        [System.Runtime.CompilerServices.SpecialName]
        public abstract unsafe StringCell op_AdditionAssignment(System.Char* rhs);


        [System.Runtime.CompilerServices.SpecialName]
        public abstract StringCell op_AdditionAssignment(System.String rhs);

        #endregion


        #region StaticComparisonOperators


        /// <summary>
        /// Comparisons are declared against raw char pointers and strings only.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)]
        public abstract unsafe bool op_Inequality(System.Char* rhs);


        [System.Runtime.CompilerServices.SpecialName]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)]
        public abstract bool op_Inequality(System.String rhs);


        [System.Runtime.CompilerServices.SpecialName]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)]
        public abstract unsafe bool op_Equality(System.Char* value);


        [System.Runtime.CompilerServices.SpecialName]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)]
        public abstract bool op_Equality(System.String value);

        #endregion


        #endregion


        /// <summary>
        /// Creates an empty cell. CopyTo, the Add overloads and the scalar-migrating methods use it
        /// to build child cells.
        /// </summary>
        public abstract override object CreateInstance();


      
        /// <summary>
        /// Builds a fresh cell through CreateInstance() and sets its LocalObject. A string passed
        /// here therefore goes through LocalObject, not LocalString.
        /// </summary>
        protected virtual object
        CreateInstance(object value)
        {
            var clone = (StringCell)CreateInstance();
            clone.LocalObject = value;
            // Keeps this node reachable up to this point. The same call follows many loops and
            // calls below.
            GC.KeepAlive(this);
            return clone;
        }


        /// <summary>
        /// Shared by every CellNode in the process, unlike the per-instance _RecursiveStorage
        /// field.
        /// </summary>
        protected static bool GlobalRecursiveStorage = false;


        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)]
        protected virtual bool GetIsNullOrEmpty(object value)
        {
            // The cast means value must be null or a string. An int, for example, throws
            // InvalidCastException instead of returning false.
            bool result = value == null || String.IsNullOrEmpty((string)value);
            GC.KeepAlive(this);
            return result;
        }

    
        protected virtual void 
        MigrateToCollection()
        {

            // With no scalar, the node is left unchanged.
            if (LocalObject != null)
            {

                // The child is built before LocalObject is cleared because the clone needs the
                // value. Clearing first would add an empty child.
                StringCell clone = (StringCell)CreateInstance(LocalObject);
                LocalObject = null;
                Add(clone);

            }

        }

       
        public override void 
        Add(KeyValuePair<string, StringCell> pair)
        {
            // Setting the scalar slot to null before delegating makes the pair an entry rather
            // than a companion to a scalar.
            _Value = null;
            base.Add(pair);
        }

        public override void 
        Add(string key, string value)
        {

            _Value = null;

            // The string is wrapped as a child cell and then follows the keyed StringCell path
            // below.
            this.Add(key, (StringCell)CreateInstance(value));

        }

        public override void 
        Add(string key, StringCell value)
        {
            StringCell cell = null;

            _Value = null;


            // A null key skips the lookup, and the value is added as an unkeyed pair directly to
            // this node.
            if (key == null)
            {
                KeyValuePair<string, StringCell> pair = new KeyValuePair<string, StringCell>(key, value);
                Add(pair);
                GC.KeepAlive(this);

            }

            else
            {
                cell = null;

                // A new key gets an empty child that is stored first, and the value is then added
                // inside that child. Repeated adds under one key collect in one child: Add("a", x)
                // then Add("a", y) leaves key a holding x and y.
                if (!this.TryGetValue(key, ref cell))
                {
                    cell = (StringCell)CreateInstance();
                    KeyValuePair<string, StringCell> pair = new KeyValuePair<string, StringCell>(key, cell);
                    Add(pair);
                }


                cell.Add(value);
                GC.KeepAlive(this);
            }


        }

        public override void
        Add(string value)
        {
            _Value = null;
            // Runs through Add(StringCell), which sets _Value to null again before the base add.
            this.Add((StringCell)CreateInstance(value));
        }


        public override void 
        Add(StringCell value)
        {
            _Value = null;

            base.Add(value);

        }

        /// <summary>
        /// Inserts clear the cached scalar value as each add does (ReplaceAt on a scalar inserts).
        /// </summary>
        public override void 
        Insert(int index, StringCell value)
        {
            _Value = null;
            base.Insert(index, value);
        }

        public override void 
        Insert(int index, string key, StringCell value)
        {
            _Value = null;
            base.Insert(index, key, value);
        }

        public override StringCell 
        InsertAfter(string search, string key, StringCell value)
        {
            _Value = null;
            return base.InsertAfter(search, key, value);
        }

        public override StringCell 
        InsertAfter(string search, StringCell value)
        {
            _Value = null;
            return base.InsertAfter(search, value);
        }


        /// <summary>
        /// Unlike Add(key, value), a missing key is stored through set_Item, and the value is then
        /// appended. A collection value is spread into the child rather than nested.
        /// </summary>
        public virtual void
        Append(string key, StringCell value)
        {

            StringCell cell = null;

            if (!this.TryGetValue(key, ref cell))
            {
                cell = (StringCell)CreateInstance();
                set_Item(key, cell);
            }

            cell.Append(value);
            GC.KeepAlive(this);

        }


        public virtual void 
        Append(StringCell value)
        {
            // An existing scalar is copied into a new child so it survives next to the appended
            // content. _Value is set to null afterwards.
            if (LocalObject != null)
            {
                base.Add((StringCell)CreateInstance(LocalObject));
                _Value = null;
            }


            // Collections are flattened. Map entries keep their keys and list elements are added
            // one by one, so appending a list of three cells adds three children, not one.
            if (value.IsCollection)
            {

                if (value.IsDictionary)
                {

                    foreach (KeyValuePair<string, StringCell> pair in value)
                    {

                        base.Add(pair);

                    }
                    GC.KeepAlive(this);
                }

                else
                {

                    foreach (StringCell element in value.Enumerator)
                    {

                        base.Add(element);

                    }
                    GC.KeepAlive(this);
                }

            }

            else
            {
                // A scalar cell is added whole as a single child.
                base.Add(value);

            }

        }

       
        public override void 
        Clear()
        {
            _Value = null;
            _StorageCell = null;
            base.Clear();
        }

        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)]
        public override bool 
        Contains(string value)
        {
            // The string is sent through a temporary cell, so it is matched by text the same way
            // IndexOf matches a stored cell value.
            bool contains = this.IndexOf((StringCell)CreateInstance(value)) != -1;
            GC.KeepAlive(this);
            return contains;
        }

        public virtual void 
        CopyTo(StringCell cell)
        {

            // The target is cleared first so none of its old content survives. A scalar node then
            // copies only _Value across.
            cell.Clear();

            if (!IsCollection)
            {
                cell._Value = _Value;

            }

            else
            {

                // Pre-sizing follows this node's count, or the target's _InitialCapacity when this
                // node is empty. For example, five entries give lists pre-sized to 5.
                int initialCapacity = 0;

                if (Count == 0)
                {
                    initialCapacity = cell._InitialCapacity;
                }

                else
                {
                    initialCapacity = Count;
                }

                // Three storage forms are tried in order: the list in _Items, then the keyed map
                // in _keyList plus _Dict, then the single-value _UnaryKey/_UnaryValue form.
                if (_Items != null)
                {

                    cell._Items = new List<StringCell>(initialCapacity);

                    foreach (StringCell element in this._Items)
                    {

                        // Each element is copied into a new instance rather than shared, so later
                        // edits to one tree do not reach the other.
                        StringCell clone = (StringCell)CreateInstance();

                        element.CopyTo(clone);

                        cell._Items.Add(clone);

                    }
                }

                else if (_keyList != null)
                {

                    cell._keyList = new List<string>(initialCapacity);
                    // The new map compares keys ordinally and ignores case, so "Name" and "name"
                    // are one key.
                    cell._Dict = new Dictionary<string, StringCell>(initialCapacity, StringComparer.OrdinalIgnoreCase);

                    // Key order is copied from _keyList on its own, since the dictionary does not
                    // keep order.
                    foreach (string key in _keyList)
                    {

                        cell._keyList.Add(key);


                    }


                    foreach (KeyValuePair<string, StringCell> element in _Dict)
                    {

                        StringCell clone = (StringCell)CreateInstance();

                        element.Value.CopyTo(clone);

                        // Each deep-copied map value goes into the target's map under its key.
                        cell._Dict.Add(element.Key, clone);

                    }

                }

                else
                {

                    // The single-value form keeps its one element, and its key when it has one.
                    StringCell clone = (StringCell)CreateInstance();

                    _UnaryValue.CopyTo(clone);

                    cell._UnaryKey = _UnaryKey;
                    cell._UnaryValue = clone;

                }


                // Count flag and seeds are copied after the entries, so the target carries the
                // same bookkeeping values as the source.
                cell._CountFlag = _CountFlag;
                cell._CurrentSeed = _CurrentSeed;
                cell._KeySeed = _KeySeed;

            }

        }



        public virtual string
        Implode(string separator)
        {

            // A null node yields an empty string here, whereas ToString returns null when nothing
            // is stored.
            if (IsNull)
            {

                return "";
            }

            else
            {

                if (!IsCollection)
                {
                    // A scalar node returns its own text alone. The separator is used only between
                    // collection members.
                    if (StorageObject == null)
                    {
                        return "";
                    }

                    else
                    {
                        return TransientString;
                    }

                }

                else
                {

                    string list = "";

                    // Null children and children with empty text are skipped. The separator goes
                    // only before the second and later pieces, so "a", "", "b" with "," gives
                    // "a,b".
                    foreach (StringCell cell in Enumerator)
                    {

                        if (cell != null)
                        {
                            string localValue = cell.ToString();

                            if (!string.IsNullOrEmpty(localValue))
                            {
                                var sep = (list == "" ? "" : separator);
                                list = list + sep + localValue;
                            }
                        }

                    }
                    GC.KeepAlive(this);
                    return list;

                }
            }
        }

        /// <summary>
        /// Joins with no separator, so "a" and "b" give "ab".
        /// </summary>
        public virtual string Implode()
        {
            return Implode("");
        }

        public override int IndexOf(string value)
        {
            int index = -1;

            // A non-collection node returns -1. Otherwise the string is converted to a StringCell
            // and looked up as a cell.
            if (IsCollection)
            {
                index = IndexOf((StringCell)value);
                GC.KeepAlive(this);
            }

            return index;
           
        }

        public override void
        Insert(int index, string key, string value)
        {
            // The string is wrapped through CreateInstance(value) and inserted through the
            // StringCell overload, which sets _Value to null.
            this.Insert(index, key, (StringCell)CreateInstance(value));
            GC.KeepAlive(this);
            return;

        }

        public override void 
        Merge(ValueContainer value)
        {


            // As in Append, a local scalar is first copied into its own child so it is kept beside
            // the merged content.
            if (LocalObject != null)
            {
                base.Add((StringCell)CreateInstance(LocalObject));
                _Value = null;
            }


            // The cast requires a CellNode. Any other ValueContainer throws InvalidCastException.
            CellNode valueCell = (CellNode)value;


            // A scalar source adds its text as one new child. A map source adds its keyed pairs, a
            // list source adds its elements, and a source reporting neither adds nothing.
            if (valueCell.LocalObject != null)
            {

                Add(valueCell.op_Implicit());


            }

            else
            {


                if (valueCell.IsDictionary)
                {

                    foreach (KeyValuePair<string, StringCell> pair in valueCell)
                    {

                        Add(pair);

                    }

                }

                else if (valueCell.IsList)
                {

                    foreach (StringCell cell in valueCell.Enumerator)
                    {

                        Add(cell);

                    }
                }

            }
            GC.KeepAlive(this);
        }

        public virtual void 
        PrintCell(string key, StringCell value, int level)
        {


            string text = null;
            // The prefix starts with a newline and indents three spaces per level, so level 2
            // prints a newline plus six spaces before the text. The level + 20 is only an initial
            // buffer size.
            StringBuilder pad = new StringBuilder("\n", level + 20);
            pad.Append(' ', 3 * level);

            if ((value != null) && (value.IsCollection))
            {

                if (value.IsDictionary)
                {

                    text = "[" + key + "] => Dictionary(" + value.Count + ")";
                    Console.WriteLine(pad + text);

                    // Children print one level deeper than their container.
                    level = level + 1;

                    foreach (KeyValuePair<string, StringCell> pair in value)
                    {

                        PrintCell(pair.Key, pair.Value, level);
                    }
                    GC.KeepAlive(this);
                }

                else
                {

                    text = "[" + key + "] => List(" + value.Count + ")";
                    Console.WriteLine(pad + text);

                    level = level + 1;

                    int count = 0;

                    foreach (StringCell element in value.Enumerator)

                    {
                        // List children are labelled by position, counting from 0.
                        PrintCell(Convert.ToString(count), element, level);
                        count = count + 1;


                    }
                    GC.KeepAlive(this);
                }

            }

            else
            {
                // A missing cell prints as the word nullptr, and null text prints as empty.
                string localValue = ((value == null) ? "nullptr" : value.ToString());

                text = localValue;

                if (text == null)
                {
                    text = "";
                }

                // Blank or whitespace-only text is quoted so it stays visible. Two or more
                // characters get double quotes and zero or one get single quotes, so "" prints as
                // '' and three spaces print inside double quotes.
                if (text.Trim().Length == 0)
                {

                    if (text.Length > 1)
                    {
                        string dq = "\"";

                        text = dq + text + dq;
                    }

                    else
                    {
                        string sq = "'";

                        text = sq + text + sq;
                    }
                }

                text = "[" + key + "] => " + text;
                Console.WriteLine(pad + text);
                GC.KeepAlive(this);
            }
        }


        public virtual void
        PrintCell(string title)
        {

            // The whole node prints from level 0 with title as its label. The cast requires this
            // node to be a StringCell.
            this.PrintCell(title, (StringCell)this, 0);

        }


        public override string
        ToString()
        {

            // Returns null rather than an empty string when no object is stored. Implode skips
            // such children because string.IsNullOrEmpty treats null as empty.
            if (StorageObject == null)
            {
                return null;
            }

            else
            {
                return TransientString;
            }

        }


        public virtual string
        Trimmed()
        {

            if (StorageObject == null)
            {
                return null;
            }

            else
            {
                // Trimmed writes the trimmed text back through TransientString, so the node itself
                // changes.
                string val = TransientString.Trim();

                if (val != null)
                {
                    TransientString = val;
                }

                return val;

            }


        }

        public virtual string 
        Trim()
        {

            if (StorageObject == null)
            {
                return null;
            }

            else
            {
                // Unlike Trimmed, this returns the trimmed text without changing the node, or null
                // when no object is stored.
                string returnValue = TransientString.Trim();
                GC.KeepAlive(this);
                return returnValue;

            }

        }



    }
}
