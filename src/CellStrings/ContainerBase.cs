/*
 * Holds string cells in one of three forms chosen at run time: a lone value in _UnaryValue (with
 * _UnaryKey when keyed), a positional list in _Items, or a keyed map in _Dict whose order lives in
 * _keyList. Public adds, inserts and replacements check the form, call the derived MigrateToArray
 * or MigrateToDict hook to reach the form they need, and then write the fields directly or hand
 * the write to UnsafeDictionaryInsert. Count is read from _CountFlag, where -1 marks the
 * lone-value form, and RemoveAt keeps _CurrentSeed and _KeySeed in step with removals. Derived
 * classes supply the form tests, key lookups and positional reads that these shared methods rely
 * on.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace CellStrings
{
    public abstract class ContainerBase : ValueContainer
    {
        /// <summary>
        /// Entry count with a sign: the lone-value stores set it to -1 and Count reports its
        /// absolute value, so -1 reads as 1, while the list and keyed paths count entries in it
        /// directly.
        /// </summary>
        protected int _CountFlag;
        /// <summary>
        /// Starts at 10 in every constructor; a positive capacity argument or the size of a
        /// non-empty source collection replaces it, and Clear leaves it as it is.
        /// </summary>
        protected int _InitialCapacity;
        /// <summary>
        /// Position at which a null-key add in the keyed form is inserted; RemoveAt lowers it by
        /// one when an entry before it is removed and resets it to 0 once the key list is empty.
        /// </summary>
        protected int _CurrentSeed;
        /// <summary>
        /// Lowered together with _CurrentSeed only while the two are equal, and reset to 0 with it;
        /// Clear also zeroes it.
        /// </summary>
        protected int _KeySeed;

        /// <summary>
        /// Keyed form: _Dict maps each key to its cell while _keyList keeps the key order, so a
        /// position in the container is a position in _keyList, and RemoveAt and Values read both
        /// together.
        /// </summary>
        protected Dictionary<string, StringCell> _Dict;
        protected List<string> _keyList;
        /// <summary>
        /// List-form storage; Values hands out this very list, and changes made through that list
        /// are not reflected in _CountFlag.
        /// </summary>
        protected List<StringCell> _Items;
        /// <summary>
        /// Lone-value form: _UnaryValue holds the single cell and _UnaryKey its key; the positional
        /// stores in this class set only _UnaryValue.
        /// </summary>
        protected string _UnaryKey;
        protected StringCell _UnaryValue;

        /// <summary>
        /// Form tests supplied by derived classes; the shared methods below branch on IsDictionary,
        /// IsUnary, IsList and IsICollection to pick which fields to read.
        /// </summary>
        public abstract bool ArrayNullOrEmpty { get; }
        public abstract bool IsCollection { get; }
        public abstract bool IsDictionary { get; }
        public abstract bool IsICollection { get; }
        public abstract bool IsList { get; }

        public abstract bool get_IsNull(string key);
        
        public abstract bool get_IsNull(int index);
        public abstract bool IsNull { get; }

        public abstract bool get_IsNullOrEmpty(string key);
        public abstract bool get_IsNullOrEmpty(int index);
        public abstract bool IsNullOrEmpty { get; }

        public abstract bool get_IsUnpopulated(string key);
        public abstract bool get_IsUnpopulated(int index);
        public abstract bool IsUnpopulated { get; } 
        public abstract bool IsUnary { get; }
        
        
        /// <summary>
        /// Returns the key text at a position, not the cell; ArraySlice and ReplaceAt use it to
        /// turn a position into a key.
        /// </summary>
        [IndexerName("Key")]
        public abstract string this[int index] { get; }

        /// <summary>
        /// The element cell under a key, through get_Item and set_Item.
        /// </summary>
        [IndexerName("Key")]
        public StringCell this[string key]
        {
            get { return get_Item(key); }
            set { set_Item(key, value); }
        }

        /// <summary>
        /// Positional access for IList: reads go through TryGetIndexedValue via get_Item(int),
        /// writes through ReplaceAt via set_Item(int).
        /// </summary>
        StringCell IList<StringCell>.this[int index]
        {
            get { return get_Item(index); }
            set { set_Item(index, value); }
        }
        
        /// <summary>
        /// A missing key yields null, since every false path of TryGetValue leaves value null.
        /// </summary>
        public virtual StringCell get_Item(string key)
        {
            StringCell value = null;
            TryGetValue(key, ref value);
            return value;
        }
        
        /// <summary>
        /// Returns the cell at a position, or null when the derived TryGetIndexedValue leaves it
        /// unset.
        /// </summary>
        public virtual StringCell get_Item(int index)
        {
            StringCell value = null;
            TryGetIndexedValue(index, ref value);
            return value;
        }

        public abstract IList<StringCell> Enumerator { get; }
        public abstract IEnumerable<KeyValuePair<ReplicaKey, StringCell>> ReplicaKeyEnumerator { get; }

        public abstract ValueContainer op_AdditionAssignment(KeyValuePair<string,StringCell> pair );
        public abstract ValueContainer op_AdditionAssignment(StringCell element );
        
        /// <summary>
        /// A keyed store is an Add of the pair, so a null key becomes a positional add outside the
        /// keyed form, and a key equal to the lone key overwrites the lone value.
        /// </summary>
        public virtual void set_Item(string key, StringCell value)
        {
            KeyValuePair<string, StringCell> pair = new KeyValuePair<string, StringCell>(key, value);
            Add(pair);
            GC.KeepAlive(this);
        }
        /// <summary>
        /// Defers to ReplaceAt, so outside the keyed form index Count appends and any index outside
        /// 0 to Count throws.
        /// </summary>
        public virtual void set_Item(int index, StringCell value)
        {
            ReplaceAt(index, value);
        }
        
        /// <summary>
        /// Example: a _CountFlag of -1 (lone value) gives 1, and 4 gives 4.
        /// </summary>
        public virtual int Count
        {
            get 
            {
                int cnt = _CountFlag;                
                return cnt < 0 ? -cnt : cnt;
            }
        }

        public virtual bool IsReadOnly
        {
            get { return false; }
        }

        /// <summary>
        /// Hooks for derived classes: the migrate methods switch storage form for a needed capacity
        /// before a write, and UnsafeDictionaryInsert performs the keyed write at a position, given
        /// the key's earlier position.
        /// </summary>
        protected abstract string CreateDictKey(int hint);
        protected abstract bool GetIsNullOrEmpty(StringCell value);
        protected abstract int GetValidIndex(string value);
        protected abstract void MigrateToArray(int newCapacity);
        protected abstract void MigrateToDict(int newCapacity);
        protected abstract StringCell UnsafeDictionaryInsert(int index, int previous, string key, StringCell value);

        public abstract void Clone(object cloneObject);
        public abstract object Clone();
        public abstract object CreateInstance();

        public abstract bool InArray(List<StringCell> list);

        /// <summary>
        /// These text overloads cast to StringCell through its conversion from string and forward
        /// to the cell-based methods.
        /// </summary>
        public virtual void Add(string value)
        {
            this.Add((StringCell)value);
        }

        public virtual void Add(string key, string value)
        {
            this.Add(key, (StringCell)value);
        }

        /// <summary>
        /// Matches by text through IndexOf, not by cell reference as Contains(StringCell) does for
        /// the lone value.
        /// </summary>
        public virtual bool Contains(string value)
        {
            return this.IndexOf(value) != -1;
        }

        public virtual int IndexOf(string value)
        {
            return this.IndexOf((StringCell)value);
        }

        /// <summary>
        /// The position of the first element whose text equals the text of value, or -1.
        /// </summary>
        public virtual int IndexOf(StringCell value)
        {
            // Both sides are compared as strings from Convert.ToString, and each position is read
            // through get_Item(int), so the scan costs one indexed lookup per element up to the
            // first match.
            string text = Convert.ToString((object)value);
            for (int index = 0; index < this.Count; ++index)
            {
                if (Convert.ToString((object)this.get_Item(index)) == text)
                    return index;
            }
            return -1;
        }

        public virtual void Insert(int index, string key, string value)
        {
            this.Insert(index, key, (StringCell)value);
        }

        public abstract void Insert(int index, string key, StringCell value);
        public abstract StringCell InsertAfter(string search, string key, StringCell value);
        public abstract StringCell InsertAfter(string search, StringCell value);
        public abstract int KeyIndexOf(string key);
        public abstract string KeyOf(string value);
        public abstract void Merge(ValueContainer value);

        public virtual ICollection<string> Keys
        {          
            get 
            {
                // A lone keyed value answers with a fresh one-element array holding its key.
                if (_UnaryKey != null)
                    return new string[1] { _UnaryKey };
                
                // The keyed form returns the key list field itself, so later adds and removals
                // show up in it.
                List<string> output = _keyList;
                if (output != null) return output;

                // When Count is zero the list is created with capacity 1; otherwise its capacity
                // matches the count, which a lone value held in the single-value form also has.
                int count = this.Count == 0 ? 1 : this.Count;
                output = new List<string>(count);
                // Without keys, positions are named by their decimal text: a list of three values
                // yields "0", "1", "2".
                for (int i = 0; i < this.Count; ++i)
                    output.Add(i.ToString());
                GC.KeepAlive(this);
                return output;
            }
        }

        public virtual ICollection<StringCell> Values
        {
            get
            {
                if (IsUnary)
                {
                    // A lone value comes back in a fresh one-element array.
                    return new StringCell[1] { _UnaryValue };
                }

                // The keyed values follow the key list, as the enumerators do.
                if (IsDictionary)
                {
                    // ConvertAll builds a new list, so edits to it do not reach _Dict.
                    var value = _keyList.ConvertAll(key => _Dict[key]);
                    GC.KeepAlive(this);
                    return value;
                }
                
                // The list form returns _Items itself rather than a copy; any other state yields
                // an empty array.
                if (IsList)
                    return _Items;
                
                return new StringCell[0];
                
            }
        }

        public abstract bool Remove(int index, string key);

        /// <summary>
        /// Removes by key only when Contains(pair) holds, which needs the stored cell to be the
        /// same object as pair.Value; a pair carrying an equal-text but different cell leaves the
        /// container unchanged.
        /// </summary>
        public virtual bool Remove(KeyValuePair<string, StringCell> pair)
        {
            if (this.Contains(pair))
            {
                var output = Remove(-1, pair.Key);
                GC.KeepAlive(this);
                return output;
            }
            
            GC.KeepAlive(this);
            return false;

        }

        public virtual bool Remove(string key)
        {
            return Remove(-1, key);
        }
        
        /// <summary>
        /// Each constructor first puts every field into the empty state (count 0, capacity 10, no
        /// storage) before any Add, since Add and the migrate hooks read these fields.
        /// </summary>
        public ContainerBase(ICollection<KeyValuePair<string, StringCell>> collection)
        {           
            this._CountFlag = 0;
            this._InitialCapacity = 10;
            this._CurrentSeed = 0;
            this._KeySeed = 0;
            this._Dict = null;
            this._keyList = null;
            this._Items = null;
            this._UnaryKey = null;
            this._UnaryValue = null;
            if (collection.Count == 0)
                GC.KeepAlive(this);
            else
            {
                // A non-empty source sizes the initial capacity to its count, then its pairs are
                // added in enumeration order through Add(pair).
                this._InitialCapacity = collection.Count;
                IEnumerator<KeyValuePair<string, StringCell>> enumerator = collection.GetEnumerator();
                try
                {
                    while (enumerator.MoveNext())
                    {
                        this.Add(enumerator.Current);
                    }
                }
                finally
                {
                    enumerator?.Dispose();
                }
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Routes a pair by key and form: a null key outside the keyed form is stored by position,
        /// a key equal to the lone key overwrites the lone value in place, and every other case
        /// moves to the keyed form and is written through UnsafeDictionaryInsert.
        /// </summary>
        public virtual void Add(KeyValuePair<string, StringCell> pair)
        {
            if (pair.Key == null && !this.IsDictionary)
            {
                this.Add(pair.Value);
                GC.KeepAlive(this);
            }
            else if (this._UnaryKey != null && this._UnaryKey == pair.Key)
            {
                this._UnaryValue = pair.Value;
                GC.KeepAlive(this);
            }
            else
            {
                // The keyed form is made ready for one more entry before the insert position is
                // worked out from the count.
                this.MigrateToDict(this.Count + 1);
                int index;
                // A null key goes in at _CurrentSeed and a named key at the end; with three
                // entries and _CurrentSeed 2, a null key is inserted at 2 and a named key at 3.
                if (pair.Key == null)
                    index = this._CurrentSeed;
                else
                    index = this.Count;

                int previous;
                // previous carries the key's current position from KeyIndexOf, or -1 for a null
                // key, for the derived insert to use.
                if (pair.Key == null)
                    previous = -1;
                else
                    previous = this.KeyIndexOf(pair.Key);
                this.UnsafeDictionaryInsert(index, previous, pair.Key, pair.Value);
                GC.KeepAlive(this);
            }
        }

        public virtual void Add(string key, StringCell value)
        {
            KeyValuePair<string, StringCell> pair = new KeyValuePair<string, StringCell>(key, value);
            this.Add(pair);
            GC.KeepAlive(this);
        }

        public virtual void Add(StringCell value)
        {
            // In the keyed form a bare value becomes a null-key pair and so lands at _CurrentSeed;
            // otherwise the positional form is prepared for one more entry first.
            if (this.IsDictionary)
                this.Add(null, value);
            else
            {
                this.MigrateToArray(this.Count + 1);
                // When the prepared form is not a collection the value is stored alone and the
                // flag set to -1, which Count reads as 1; in the list form the value is appended
                // and the count grows by one.
                if (!this.IsICollection)
                {
                    this._UnaryValue = value;
                    this._CountFlag = -1;
                }
                else
                {
                    this._Items.Add(value);
                    ++this._CountFlag;
                }
            }
        }

        /// <summary>
        /// The cast from object applies no user-defined conversion, so unlike Add(string, string) a
        /// plain string passed here fails the cast instead of being wrapped.
        /// </summary>
        public virtual void Additty(string key, object value)
        {
            KeyValuePair<string, StringCell> pair = new KeyValuePair<string, StringCell>(key, (StringCell)value);
            this.Add(pair);
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Reads the last cell through TryGetIndexedValue, then removes that position; an empty
        /// container returns null and stays unchanged.
        /// </summary>
        public virtual StringCell ArrayPop()
        {
            StringCell value = null;
            if (this.Count == 0)
                return null;
            value = null;
            this.TryGetIndexedValue(this.Count - 1, ref value);
            this.RemoveAt(this.Count - 1);            
            return value;
        }

        public virtual ValueContainer ArraySlice(int offset, int length, bool preserveKeys)
        {
            ContainerBase slice = (ContainerBase)this.CreateInstance();
            // A slice is filled only when offset is a position of this container; any other
            // offset returns an empty instance.
            if (this.Count != 0 && offset <= this.Count - 1)
            {
                // A length of -1 means to the end: Count 5 with offset 3 gives length 2, covering
                // positions 3 and 4.
                if (length == -1)
                    length = this.Count - offset;
                int index = offset;
                if (offset < this.Count)
                {

                    while (index < offset + length)
                    {
                        
                        // With preserveKeys in the keyed form, entries from _CurrentSeed on are
                        // copied under their own key; earlier entries, and all entries otherwise,
                        // are appended by value and take new positions in the slice.
                        if (preserveKeys && this.IsDictionary && index >= _CurrentSeed)
                        {
                            var key = this[index];
                            slice[key] = this.get_Item(key);
                        }
                        else
                        {
                            slice.Add(this.get_Item(index));
                        }

                        ++index;
                        // The walk stops at the last position even when offset plus length runs
                        // past it, so Count 5, offset 3 and length 10 still copies only positions
                        // 3 and 4.
                        if (index >= this.Count)
                            break;
                    }
                }
                GC.KeepAlive(this);
                return slice;
            }
            return slice;
        }

        /// <summary>
        /// Returns every field except _InitialCapacity to the state the constructors set, dropping
        /// all storage forms at once.
        /// </summary>
        public virtual void Clear()
        {
            this._Items = null;
            this._keyList = null;
            this._Dict = null;
            this._UnaryKey = null;
            this._UnaryValue = null;
            this._KeySeed = 0;
            this._CurrentSeed = 0;
            this._CountFlag = 0;
        }

        public virtual bool Contains(KeyValuePair<string, StringCell> pair)
        {
            StringCell value = null;
            if (!this.TryGetValue(pair.Key, ref value))
            {
                GC.KeepAlive(this);
                return false;
            }
            // Cells are compared by reference, so an equal-text cell stored under that key does
            // not count as contained.
            bool contains = (object)value == (object)pair.Value;
            GC.KeepAlive(this);
            return contains;
        }

        public virtual bool Contains(StringCell value)
        {
            if (this.Count == 0)
                return false;

            if (this.IsUnary)
            {
                // The lone value is compared by reference, whereas the dictionary and list
                // branches use the collections' own equality for StringCell.
                bool contains = (object)this._UnaryValue == (object)value;
                GC.KeepAlive(this);
                return contains;
            }

            if (this.IsDictionary)
            {
                bool contains = this._Dict.ContainsValue(value);
                GC.KeepAlive(this);
                return contains;
            }

            bool result = this._Items.Contains(value);
            GC.KeepAlive(this);
            return result;
        }

        public virtual bool ContainsKey(string key)
        {
            if (this.Count == 0)
                return false;
            
            if (this._UnaryKey != null)
            {
                bool contains = this._UnaryKey == key;
                GC.KeepAlive(this);
                return contains;
            }

            Dictionary<string, StringCell> dict = this._Dict;
            if(dict != null)
            {
                var containsKey = dict.ContainsKey(key);
                GC.KeepAlive(this);
                return containsKey;   
            }

            // In the list and lone forms the key is turned into a position by the derived
            // GetValidIndex and accepted when it falls in 0 to Count-1.
            int index = this.GetValidIndex(key);
            return index < this.Count && index >= 0;
        }

        public virtual void CopyTo(KeyValuePair<string, StringCell>[] value, int index)
        {
            if (value == null)
            {
                // Each argument failure is passed to Diag.Ex before it is thrown.
                ArgumentNullException exception = new ArgumentNullException("Destination array");
                Diag.Ex(exception);
                throw exception;
            }
            // The start index must name a slot of the array, so copying into an empty array throws
            // even when this container is empty.
            if (index < 0 || index >= value.Length)
            {
                ArgumentOutOfRangeException exception = new ArgumentOutOfRangeException($"Destination array index {index} with length of {value.Length}.");
                Diag.Ex(exception);
                throw exception;
            }
            // The slots from index on must hold every entry: a 5-slot array at index 3 has room
            // for 2, so a container of 3 throws.
            if (value.Length - index < this.Count)
            {
                ArgumentException exception = new ArgumentException(string.Format("Destination array size {0} too small for copy to index {1} from source with size {2}.", value.Length, index, this.Count));
                Diag.Ex(exception);
                throw exception;
            }
            IEnumerator<KeyValuePair<string, StringCell>> enumerator = this.GetEnumerator();
            try
            {
                while (enumerator.MoveNext())
                {
                    value[index++] = enumerator.Current;
                }
            }
            finally
            {
                enumerator?.Dispose();
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Same checks as the pair overload; the cells are taken from the pair enumerator in its
        /// order.
        /// </summary>
        public virtual void CopyTo(StringCell[] value, int index)
        {
            if (value == null)
            {
                ArgumentNullException exception = new ArgumentNullException("Destination array");
                Diag.Ex(exception);
                throw exception;
            }
            if (index < 0 || index >= value.Length)
            {
                ArgumentOutOfRangeException exception = new ArgumentOutOfRangeException($"Destination array index {index} with length of {value.Length}.");
                Diag.Ex(exception);
                throw exception;
            }
            if (value.Length - index < this.Count)
            {
                ArgumentException exception = new ArgumentException(string.Format("Destination array size {0} too small for copy to index {1} from source with size {2}.", value.Length, index, this.Count));
                Diag.Ex(exception);
                throw exception;
            }
            IEnumerator<KeyValuePair<string, StringCell>> enumerator = this.GetEnumerator();
            try
            {
                while (enumerator.MoveNext())
                {
                    value[index] = enumerator.Current.Value;
                    ++index;
                }
            }
            finally
            {
                enumerator?.Dispose();
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Compute an index suitable to look up values by number.  
        /// </summary>
        public virtual int Index(string key)
        {
            // An empty container has no position for any key and answers -1.
            if (this.Count == 0)
                return -1;

            if (this.IsUnary && this.IsDictionary)
            {
                int index = 0;
                // A lone keyed value sits at position 0; any other key gives ~0, which is -1.
                if (this._UnaryKey != key)
                    index = ~index;
                GC.KeepAlive(this);
                return index;
            }

            if (this.IsDictionary)
            {   
                int index = this.KeyIndexOf(key);                
                GC.KeepAlive(this);
                return index;
            }
            
            GC.KeepAlive(this);
            // Outside the keyed form the derived GetValidIndex turns the key text into a position.
            return GetValidIndex(key);
           
        }

        public virtual bool RemoveValue(StringCell element)
        {
            if (this.Count == 0)
                return false;
            // When an item list exists, the first matching element is removed from it directly and
            // the count flag follows the list.
            List<StringCell> nodes = this._Items;
            if (nodes != null)
            {
                bool removed = nodes.Remove(element);
                this._CountFlag = nodes.Count;
                GC.KeepAlive(this);
                return removed;
            }
            // Otherwise the entry that holds this very cell goes, as in the list branch above.
            int index = new List<StringCell>(this.Values).IndexOf(element);
            if (index == -1)
                return false;
            this.RemoveAt(index);
            return true;
        }

        bool ICollection<StringCell>.Remove(StringCell element) => this.RemoveValue(element);

        public virtual void RemoveAt(int index)
        {
            // Positions outside 0 to Count-1 are ignored without an exception, unlike Insert and
            // ReplaceAt.
            if (this.Count == 0 || index < 0 || index >= this.Count)
                return;
            // A flag of -1 marks the lone form, which is emptied outright, key included.
            if (this._CountFlag == -1)
            {
                this._UnaryKey = null;
                this._UnaryValue = null;
                this._CountFlag = 0;
            }
            else
            {
                List<string> keyList = this._keyList;
                if (keyList != null)
                {
                    // The key at the position is needed to remove the map entry, so the map is
                    // updated before the key list drops it.
                    this._Dict.Remove(this._keyList[index]);
                    this._keyList.RemoveAt(index);
                    // An empty key list resets both seeds to 0.
                    if (this._keyList.Count == 0)
                    {
                        this._KeySeed = 0;
                        this._CurrentSeed = 0;
                    }
                    else
                    {
                        int currentSeed = this._CurrentSeed;
                        // Removing an entry before _CurrentSeed moves that seed back one, and
                        // _KeySeed follows only when it equals _CurrentSeed; with both at 3,
                        // removing position 1 leaves both at 2, while with _KeySeed 5 only
                        // _CurrentSeed drops to 2.
                        if (currentSeed > index)
                        {
                            int keySeed = this._KeySeed;
                            if (currentSeed == keySeed)
                                this._KeySeed = keySeed - 1;
                            this._CurrentSeed = currentSeed - 1;
                        }
                    }
                    // The count flag is taken from the remaining key count, which also drops any
                    // -1 sign.
                    this._CountFlag = this._keyList.Count;
                    GC.KeepAlive(this);
                }
                else
                {
                    this._Items.RemoveAt(index);
                    this._CountFlag = this._Items.Count;
                    GC.KeepAlive(this);
                }
            }
        }

        public virtual void ReplaceAt(int index, StringCell value)
        {
            // In the keyed form a replacement goes through the keyed Insert with the key at that
            // index, so the entry keeps its key and place.
            if (this.IsDictionary)
                this.Insert(index, this[index], value);
            else if (index == this.Count)
                this.Insert(index, value);
            else if (index < 0 || index > this.Count)
            {
                // Outside the keyed form, index Count appends through Insert before this range
                // check, so with two items ReplaceAt(2) appends and ReplaceAt(3) throws.
                ArgumentOutOfRangeException exception = new ArgumentOutOfRangeException(string.Format("Attempted replace at index {0} into Nodes array with {1} items.", index, this._Items != null ? this.Count : 0));
                Diag.Ex(exception);
                throw exception;
            }
            else if (!this.IsICollection)
            {
                // Reached only with 0 <= index < Count; outside the list form the lone value is
                // overwritten and the flag kept at -1.
                this._UnaryValue = value;
                this._CountFlag = -1;
            }
            else
            {
                this._Items[index] = value;
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// In the keyed form the value goes in by position with a null key; otherwise index may run
        /// from 0 to Count inclusive, Count meaning append.
        /// </summary>
        public virtual void Insert(int index, StringCell value)
        {
            if (this.IsDictionary)
                this.Insert(index, null, value);
            else if (index < 0 || index > this.Count)
            {
                ArgumentOutOfRangeException exception = new ArgumentOutOfRangeException(string.Format("Attempted insert at index {0} into Nodes array with {1} items.", index, this._Items != null ? this.Count : 0));
                Diag.Ex(exception);
                throw exception;
            }
            else
            {
                // Storage is prepared for one more entry; the lone form then just holds the new
                // value, and the list form appends when index equals the list length and inserts
                // otherwise.
                this.MigrateToArray(this.Count + 1);
                if (!this.IsICollection)
                {
                    this._UnaryValue = value;
                    this._CountFlag = -1;
                }
                else
                {
                    if (this._Items.Count == index)
                        this._Items.Add(value);
                    else
                        this._Items.Insert(index, value);
                    ++this._CountFlag;
                }
            }
        }

        public virtual bool TryGetValue(string key, ref StringCell value)
        {
            if (this.Count == 0)
                return false;

            // A lone keyed value matches only its own key; on a different key value keeps what the
            // caller passed.
            if (this.IsUnary && this.IsDictionary)
            {
                if (key == this._UnaryKey)
                {
                    value = this._UnaryValue;
                    return true;
                }
                return false;
            }

            if (this.IsDictionary)
            {
                bool result = this._Dict.TryGetValue(key, out value);
                GC.KeepAlive(this);
                return result;
            }
            
            // Outside the keyed form the key is read as a position through GetValidIndex, with -1
            // meaning no such entry.
            int index = this.GetValidIndex(key);
            if (index == -1)
                return false;
            // The lone form returns its value for any accepted position.
            if (this.IsUnary)
                value = this._UnaryValue;
            else
                value = this._Items[index];

            GC.KeepAlive(this);
            return true;
        }

        bool IDictionary<string, StringCell>.TryGetValue(string key, out StringCell value)
        {
            // The out form presets null so that value is defined on every false path of the ref
            // form.
            value = null;
            return this.TryGetValue(key, ref value);
        }

        public abstract bool TryGetIndexedValue(string segment, ref StringCell value);
        public abstract bool TryGetIndexedValue(int index, ref StringCell value);

        /// <summary>
        /// The pair, untyped and list enumerators are all CellPairEnumerator instances over this
        /// container with a false argument; only the replica enumerator passes true.
        /// </summary>
        public virtual IEnumerator<KeyValuePair<string, StringCell>> GetEnumerator()
        {
            return new CellPairEnumerator(this, false);
        }

        public virtual IEnumerator GetArrayEnumerator()
        {
            return new CellPairEnumerator(this, false);
        }

        IEnumerator IEnumerable.GetEnumerator() => this.GetArrayEnumerator();

        public virtual IEnumerator<KeyValuePair<ReplicaKey, StringCell>> GetReplicaEnumerator()
        {
            return new CellReplicaEnumerator(this, true);
        }

        IEnumerator<KeyValuePair<ReplicaKey, StringCell>> IEnumerable<KeyValuePair<ReplicaKey, StringCell>>.GetEnumerator() => this.GetReplicaEnumerator();

        public virtual IEnumerator<StringCell> GetListEnumerator()
        {
            return new CellPairEnumerator(this, false);
        }

        IEnumerator<StringCell> IEnumerable<StringCell>.GetEnumerator() => this.GetListEnumerator();

        public ContainerBase(ICollection<StringCell> collection)
        {
            this._CountFlag = 0;
            this._InitialCapacity = 10;
            this._CurrentSeed = 0;
            this._KeySeed = 0;
            this._Dict = null;
            this._keyList = null;
            this._Items = null;
            this._UnaryKey = null;
            this._UnaryValue = null;
            if (collection.Count == 0)
                GC.KeepAlive(this);
            else
            {
                // Cells are added by position in enumeration order after the capacity is set to
                // the source count.
                this._InitialCapacity = collection.Count;
                IEnumerator<StringCell> enumerator = collection.GetEnumerator();
                try
                {
                    while (enumerator.MoveNext())
                    {
                        this.Add(enumerator.Current);
                    }
                }
                finally
                {
                    enumerator?.Dispose();
                }
                GC.KeepAlive(this);
            }
        }

        public ContainerBase(string key, StringCell element)
        {
            this._CountFlag = 0;
            this._InitialCapacity = 10;
            this._CurrentSeed = 0;
            this._KeySeed = 0;
            this._Dict = null;
            this._keyList = null;
            this._Items = null;
            this._UnaryKey = null;
            this._UnaryValue = null;
            // A single pair goes through Add(pair), so a null key gives a positional container
            // with one value.
            KeyValuePair<string, StringCell> pair = new KeyValuePair<string, StringCell>(key, element);
            this.Add(pair);
            GC.KeepAlive(this);
        }

        public ContainerBase(int capacity, StringCell element)
        {
            this._CountFlag = 0;
            this._InitialCapacity = 10;
            this._CurrentSeed = 0;
            this._KeySeed = 0;
            this._Dict = null;
            this._keyList = null;
            this._Items = null;
            this._UnaryKey = null;
            this._UnaryValue = null;
            // A non-positive capacity keeps the default of 10; the element is then added by
            // position.
            if (capacity > 0)
                this._InitialCapacity = capacity;
            this.Add(element);
        }

        public ContainerBase(int capacity)
        {
            this._CountFlag = 0;
            this._InitialCapacity = 10;
            this._CurrentSeed = 0;
            this._KeySeed = 0;
            this._Dict = null;
            this._keyList = null;
            this._Items = null;
            this._UnaryKey = null;
            this._UnaryValue = null;
            // Only a positive capacity replaces the default of 10; no storage is created here.
            if (capacity <= 0)
                return;
            this._InitialCapacity = capacity;
        }

        /// <summary>
        /// Empty container with the default capacity of 10 and no storage form.
        /// </summary>
        public ContainerBase()
        {
            this._CountFlag = 0;
            this._InitialCapacity = 10;
            this._CurrentSeed = 0;
            this._KeySeed = 0;
            this._Dict = null;
            this._keyList = null;
            this._Items = null;
            this._UnaryKey = null;
            this._UnaryValue = null;
        }
    }
}
