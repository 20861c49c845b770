/*
 * StringCell derives from DynamicStringCell, and most members here only forward to the base.
 * Structural setters and some Add overloads first clear _Value, which LocalObject returns, then
 * delegate the change. Conversion operators build a new cell from ints, bools, strings or
 * pointers. The two enumerator classes walk a container by position: they take the key from the
 * ValueContainer indexer, then fetch the cell by key when the container is a dictionary and by
 * position otherwise.
 */
using System;
using System.Collections.Generic;
using System.Collections;

namespace CellStrings
{
	/// <summary>
	/// StringCell Cloneable MultiValued, MultiType Dictionary/List heirarchical representation of any data
	/// </summary>
	public class StringCell : DynamicStringCell
	{
		#region indexer
		public override StringCell get_Item(int index, string key)
		{
			return base.get_Item(index, key);
		}

		public override StringCell get_Item(string key, int index)
		{
			return base.get_Item(key, index);
		}

		public override StringCell get_Item(string key0, string key1)
		{
			return base.get_Item(key0, key1);
		}

		public override StringCell get_Item(int index0, int index1)
		{
			return base.get_Item(index0, index1);
		}

		/// <summary>
		/// c starts null and the bool from TryGetValue is ignored. Whatever TryGetValue leaves in c
		/// is returned, so a miss that leaves c untouched yields null rather than an exception.
		/// </summary>
		public override StringCell get_Item(string key)
		{
			StringCell c = null;
			TryGetValue(key, ref c);
			return c;
		}

		/// <summary>
		/// Works like the keyed getter: the bool from TryGetIndexedValue is ignored, so an index
		/// with no element yields whatever c holds, null if it was left untouched.
		/// </summary>
		public override StringCell get_Item(int index)
		{
			StringCell c = null;
			TryGetIndexedValue(index, ref c);
			return c;
		}

		/// <summary>
		/// Each setter clears _Value before the base change, so LocalObject, which reads _Value
		/// directly, no longer returns the old direct value.
		/// </summary>
		public override void set_Item(int index, string key, StringCell value)
		{
			_Value = null;
			base.set_Item(index, key, value);
		}

		public override void set_Item(string key, int index, StringCell value)
		{
			_Value = null;
			base.set_Item(key, index, value);
		}

		public override void set_Item(string key0, string key1, StringCell value)
		{
			_Value = null;
			base.set_Item(key0, key1, value);
		}

		public override void set_Item(int index0, int index1, StringCell value)
		{
			_Value = null;
			base.set_Item(index0, index1, value);
		}

		public override void set_Item(string key, StringCell value)
		{
			_Value = null;
			base.set_Item(key, value);
		}

		/// <summary>
		/// The single-index setter replaces the element through ReplaceAt instead of base.set_Item.
		/// </summary>
		public override void set_Item(int index, StringCell value)
		{
			_Value = null;
			ReplaceAt(index, value);
		}

		/// <summary>
		/// The element cell at a position, through get_Item and set_Item; the characters of the
		/// value are read through DynamicStringCell's indexer.
		/// </summary>
		[System.Runtime.CompilerServices.IndexerName("Value")]
		public new StringCell this[int index] { get{return get_Item(index);} set{set_Item(index, value);}}
		#endregion

		#region properties
		public override bool ArrayNullOrEmpty { get { return base.ArrayNullOrEmpty; } }

		public override int Count { get { return base.Count; } }

		public override bool IsCollection { get { return base.IsCollection; } }

		public override bool IsDictionary { get { return base.IsDictionary; } }

		public override bool IsICollection { get { return base.IsICollection; } }

		public override bool IsList { get { return base.IsList; } }

		public override bool get_IsNull(string key0, string key1)
		{
			return base.get_IsNull(key0, key1);
		}

		public override bool get_IsNull(string key)
		{
			return base.get_IsNull(key);
		}

		public override bool get_IsNull(int index)
		{
			return base.get_IsNull(index);
		}

		public override bool IsNull { get { return base.IsNull; } }

		public override bool get_IsNullOrEmpty(string key)
		{
			return base.get_IsNullOrEmpty(key);
		}

		public override bool get_IsNullOrEmpty(int index)
		{
			return base.get_IsNullOrEmpty(index);
		}

		public override bool IsNullOrEmpty { get { return base.IsNullOrEmpty; } }

		/// <summary>
		/// Never reports read-only, as the setters and Add methods below change the cell.
		/// </summary>
		public override bool IsReadOnly { get { return false; } }

		/// <summary>
		/// A cell counts as unary only while _CountFlag holds -1.
		/// </summary>
		public override bool IsUnary { get { return _CountFlag == -1; } }

		/// <summary>
		/// The key at a position comes from the ValueContainer indexer, so the cast picks that
		/// indexer and not the element indexer of this class.
		/// </summary>
		public virtual string get_Key(int index)
		{
			return ((ValueContainer) this)[index];
		}

		public override ICollection<string> Keys { get { return base.Keys; } }

		public override int Length { get { return base.Length; } }

		/// <summary>
		/// The getter reads _Value directly, but the setter goes through the base property. This is
		/// why clearing _Value in the setters shows up here.
		/// </summary>
		public override object LocalObject
		{
			get { return _Value; }
			set { base.LocalObject = value; }
		}

		public override string LocalValue
		{
			get { return base.LocalValue; }
			set { base.LocalValue = value; }
		}

		public override string LocalString
		{
			get { return base.LocalString; }
			set { base.LocalString = value; }
		}

		public override bool RecursiveStorage
		{
			get { return _RecursiveStorage; }
			set { _RecursiveStorage = value; }
		}

		public override StringCell StorageCell { get { return base.StorageCell; } }

		public override object StorageObject
		{
			get { return base.StorageObject; }
			set { base.StorageObject = value; }
		}

		public override string StorageValue
		{
			get { return base.StorageValue; }
			set { base.StorageValue = value; }
		}

		public override string StorageString
		{
			get { return base.StorageString; }
			set { base.StorageString = value; }
		}

		public override string ToUpper { get { return base.ToUpper; } }

		/// <summary>
		/// Returns the _StorageCell field itself instead of calling base.TransientCell.
		/// </summary>
		public override StringCell TransientCell { get { return _StorageCell; } }

		public override object TransientObject
		{
			get { return base.TransientObject; }
			set { base.TransientObject = value; }
		}

		public override string TransientValue
		{
			get { return base.TransientValue; }
			set { base.TransientValue = value; }
		}

		public override string TransientString
		{
			get { return base.TransientString; }
			set { base.TransientString = value; }
		}

		public override ICollection<StringCell> Values { get { return base.Values; } }
		#endregion

		#region method overloads
		/// <summary>
		/// Copies rhs into this cell by having rhs clone itself into it. It returns this, so
		/// assignments can chain. A null rhs throws NullReferenceException.
		/// </summary>
		public override StringCell op_Assign(StringCell rhs)
		{
			rhs.Clone(this);
			return this;
		}

		public override unsafe StringCell op_Assign(sbyte* rhs)
		{
			return base.op_Assign(rhs);
		}
		public override unsafe StringCell op_Assign(char* rhs)
		{
			return base.op_Assign(rhs);
		}

		public override StringCell op_Assign(int rhs)
		{
			return base.op_Assign(rhs);
		}

		public override StringCell op_Assign(bool rhs)
		{
			return base.op_Assign(rhs);
		}

		/// <summary>
		/// A string is stored through LocalString rather than the base op_Assign.
		/// </summary>
		public override StringCell op_Assign(string rhs)
		{
			LocalString = rhs;
			return this;
		}

		public override StringCell op_AdditionAssignment(StringCell rhs)
		{
			return base.op_AdditionAssignment(rhs);
		}

		public override unsafe StringCell op_AdditionAssignment(char* rhs)
		{
			return base.op_AdditionAssignment(rhs);
		}

		public override StringCell op_AdditionAssignment(string rhs)
		{
			return base.op_AdditionAssignment(rhs);
		}

		#endregion


		#region Increment, Add

		/// <summary>
		/// Upcasts so that the DynamicStringCell increment runs. The result is cast back, which
		/// throws InvalidCastException if the base returns an object that is not a StringCell.
		/// </summary>
		public static StringCell operator ++(StringCell lhs)
		{
			DynamicStringCell cell = lhs;
			return (StringCell)(++cell);
		}

		/// <summary>
		/// The cast steers overload resolution to the DynamicStringCell operator, so these
		/// operators do not call themselves.
		/// </summary>
		public static StringCell operator +(StringCell lhs, StringCell rhs)
		{
			return (DynamicStringCell)lhs + rhs;
		}

		public static unsafe StringCell operator +(StringCell lhs, sbyte* rhs)
		{
			return (DynamicStringCell)lhs + rhs;
		}

		public static unsafe StringCell operator +(StringCell lhs, char* rhs)
		{
			return (DynamicStringCell)lhs + rhs;
		}

		public static StringCell operator +(StringCell lhs, string rhs)
		{
			return (DynamicStringCell)lhs + rhs;
		}

		public static unsafe sbyte* operator +(sbyte* lhs, StringCell rhs )
		{
			return lhs + (DynamicStringCell)rhs;
		}

		public static unsafe char* operator +(char* lhs, StringCell rhs)
		{
			return lhs + (DynamicStringCell)rhs;
		}

		public static string operator +(string lhs, StringCell rhs)
		{
			return lhs + (DynamicStringCell)rhs;
		}

		#endregion

		#region Unsigned Comparison

		// operator != overloads
		static public bool operator !=(StringCell lhs, StringCell rhs)
		{
			// Both sides are cast, so the comparison is the base operator's; this operator only
			// restores the StringCell signature.
			return (DynamicStringCell)lhs != (DynamicStringCell)rhs;
		}

		public override unsafe bool op_Inequality(char* rhs)
		{
			return base.op_Inequality(rhs);
		}

		public override bool op_Inequality(string rhs)
		{
			return base.op_Inequality(rhs);
		}

		#endregion

		#region String Comparison

		/// <summary>
		/// A static method, not an operator, so `cell == 3` does not reach it; callers must name
		/// op_Equality.
		/// </summary>
		public static bool op_Equality(StringCell lhs, int rhs)
		{
			return DynamicStringCell.op_Equality(lhs, rhs);
		}

		static public bool operator ==(StringCell lhs, StringCell rhs)
		{
			return (DynamicStringCell)lhs == rhs;
		}

		public override unsafe bool op_Equality(char* value)
		{
			return base.op_Equality(value);
		}
		public override bool op_Equality(string value)
		{
			return base.op_Equality(value);
		}
		#endregion

		#region type conversion operators

		/// <summary>
		/// Goes through ToString, so a cell whose StorageObject is null converts to a null string.
		/// A null cell throws NullReferenceException.
		/// </summary>
		public static implicit operator string(StringCell cell)
		{
			return cell.ToString();
		}

		/// <summary>
		/// True exactly when IsNull is false.
		/// </summary>
		public static implicit operator bool(StringCell cell)
		{
			return cell.IsNull? false : true;
		}

		public static implicit operator int(StringCell cell)
		{
			return cell.ToInt32();
		}

		/// <summary>
		/// Zero leaves LocalObject unset, so converting 0 gives the same empty cell as new
		/// StringCell(). Converting 5 stores the boxed 5 in LocalObject.
		/// </summary>
		public static implicit operator StringCell(int rhs)
		{
			StringCell c = new StringCell();

			if (rhs != 0)
				c.LocalObject = rhs;

			return c;
		}

		/// <summary>
		/// true stores 1 and false leaves the cell empty, matching the int conversion: true behaves
		/// like 1 and false like 0.
		/// </summary>
		public static implicit operator StringCell(bool rhs)
		{
			StringCell c = new StringCell();
			if (rhs)
				c.LocalObject = 1;

			return c;
		}

		public static implicit operator StringCell(string rhs)
		{
			StringCell c = new StringCell();
			c.LocalString = rhs;
			return c;
		}

		public static unsafe implicit operator StringCell(sbyte* rhs)
		{
			StringCell c = new StringCell();
			// new string(sbyte*) reads bytes up to the first zero byte.
			c.LocalString = new string(rhs);
			return c;
		}

		public static unsafe implicit operator StringCell(char* rhs)
		{
			StringCell c = new StringCell();
			// new string(char*) reads characters up to the first '\0'.
			c.LocalString = new string(rhs);
			return c;
		}
		#endregion

		#region ctors

		public StringCell ( object value ) : base ( value )
		{
		}
		public unsafe StringCell ( sbyte* value ) : base( value )
		{
		}
		
		public unsafe StringCell ( char* value ) : base( value )
		{
		}

		public StringCell ( System.ValueType value ) : base( value )
		{
		}

		public StringCell ( string value ) : base ( value )
		{
		}

		public StringCell ( StringCell cell ) : base ( cell )
		{
		}

		public StringCell( ICollection<KeyValuePair<string,StringCell>> collection ) : base( collection )
		{
		}

		public StringCell(string key, StringCell element) : base(key, element)
		{
		}

		/// <summary>
		/// Capacity is set to the full collection count before any filtering. The loop skips the
		/// first start items, then, when excludeNullOrEmpty is set, drops null or empty strings and
		/// adds the rest. Example: {"a","","b","c"} with start 1 and excludeNullOrEmpty true skips
		/// "a", drops "", and adds "b" and "c". A negative start adds from the first item. A null
		/// collection throws before the body runs.
		/// </summary>
		public StringCell( System.Collections.ICollection collection, int start, bool excludeNullOrEmpty ) : base ( collection.Count )
		{
			System.Collections.IEnumerator enumerator = collection.GetEnumerator();

			try
			{
				while(enumerator.MoveNext())
				{
					// Every item must be a string or null; any other type throws
					// InvalidCastException.
					string value = (string) enumerator.Current;
					if(start-- > 0)
						continue;
					else
					{
						if(excludeNullOrEmpty && String.IsNullOrEmpty(value))
							continue;

						this.Add(value);
					}
				}
			}
			finally
			{
				// Disposes the enumerator the way a foreach would, even when an Add or a cast
				// throws.
				IDisposable disposable = enumerator as IDisposable;

				if(disposable != null)
					disposable.Dispose();
			}
			System.GC.KeepAlive(this);
		}

		public StringCell( ICollection<string> collection ) : base ( collection )
		{
		}

		public StringCell( ICollection<StringCell> collection ) : base ( collection )
		{
		}

		public StringCell( int capacity, StringCell element ) : base ( capacity, element )
		{
		}

		public StringCell( int capacity ) : base ( capacity )
		{
		}

		public StringCell() : base ( )
		{
		}

		#endregion

		#region method overloads
		/// <summary>
		/// Gives a new empty StringCell rather than an instance of the base type.
		/// </summary>
		public override object CreateInstance() 
		{
			return new StringCell();
		}

		public override void Clone(object cloneObject) 
		{
			base.Clone(cloneObject);
		}

		/// <summary>
		/// The pair and StringCell overloads of Add clear _Value first; the string overloads below
		/// pass straight to the base.
		/// </summary>
		public override void Add(KeyValuePair<string,StringCell> pair)
		{
			_Value = null;
			base.Add(pair);
		}
		
		public override void Add(string key, string value)
		{
			base.Add(key,value);
		}

		public override void Add(string key, StringCell value)
		{
			base.Add(key,value);
		}

		public override void Add(string value)
		{
			base.Add(value);
		}

		public override void Add(StringCell value)
		{
			_Value = null;
			base.Add(value);
		}

		public override void Append(string key, StringCell value)
		{
			base.Append(key, value);
		}

		public override void Append(StringCell value)
		{
			base.Append(value);
		}

		public virtual StringCell ArraySlice(int offset, int length, bool preserveKeys)
		{
			return (StringCell) base.ArraySlice(  offset,  length, preserveKeys);
		}

		public override void Clear()
		{
			base.Clear();
		}

		public override bool Contains(string value)
		{
			return base.Contains ( value );
		}

		public override void CopyTo(StringCell cell)
		{
			base.CopyTo(cell);
		}

		public override string Implode(string separator)
		{  
			return base.Implode(separator);
		}
		public override string Implode()
		{  
			// Joins the elements with no separator.
			return Implode ( "" );
		}

		public override bool InArray(List<StringCell> list)
		{
			return base.InArray(list);
		}

		public override int IndexOf(string value)
		{
			return base.IndexOf(value);
		}

		public override void Insert(int index, string key, string value)
		{
			base.Insert(index, key, value);
		}

		public override StringCell InsertAfter(string search, string key, StringCell value)
		{
			return base.InsertAfter(search, key, value);
		}

		public override StringCell InsertAfter(string search, StringCell value)
		{
			return base.InsertAfter(search, value);
		}

		public override int KeyIndexOf ( string key )
		{
			return base.KeyIndexOf ( key );
		}

		public override string KeyOf(string value)
		{
			return base.KeyOf(value);
		}

		public override void Merge(ValueContainer value)
		{
			base.Merge(value);
		}

		public override void PrintCell(string key, StringCell value, int level)
		{
			base.PrintCell(key, value, level);
		}

		public override void PrintCell(string title)
		{
			// Prints this whole cell under the given title, starting at nesting level 0.
			PrintCell(title, this, 0);
		}
		
		public override bool Remove( int index, string key )
		{
			return base.Remove(index, key);
		}

		public override string ToString()
		{
			// A cell with no StorageObject prints as null, not as an empty string. Otherwise the
			// text comes from TransientString.
			return StorageObject == null ? null : TransientString;
		}

		public override string Trimmed ( )
		{
			return base.Trimmed();
		}

		public override string Trim ( )
		{
			return base.Trim();
		}
		public override bool TryGetIndexedValue(string segment, ref StringCell value)
		{
			// Turns the text segment into a position with GetValidIndex, then uses the positional
			// lookup.
			int index = GetValidIndex(segment);

			return TryGetIndexedValue(index, ref value);
		}

		public override bool TryGetIndexedValue(int index, ref StringCell value)
		{
			return base.TryGetIndexedValue(index, ref value);
		}

		public override bool TryGetValue(string key, ref StringCell value)
		{
			return base.TryGetValue(key, ref value);
		}

		#endregion
		#region enumerator
		/// <summary>
		/// The cell is its own list view, so enumerating it goes straight through its IList
		/// members.
		/// </summary>
		public override IList<StringCell> Enumerator { get { return this; } }

		public override IEnumerable<KeyValuePair<ReplicaKey, StringCell>> ReplicaKeyEnumerator { get { return this; } }

		
		/// <summary>
		/// Gets the enumerator.
		/// </summary>
		/// <returns>The enumerator.</returns>
		public override IEnumerator<KeyValuePair<string, StringCell>> GetEnumerator () 
		{ 
			// Passes false for useReplicaKey, so this enumeration yields plain string keys.
			return new CellPairEnumerator(this, false);
		}
		#endregion
	}

	#region public CellPairEnumerator : IEnumerator<KeyValuePair<string,StringCell>>, IEnumerator<StringCell>
	/// <summary>
	/// Yields key and cell pairs by position over a ValueContainer that is also a string-keyed
	/// dictionary and a StringCell list. One object is viewed through all three interfaces.
	/// </summary>
	public class CellPairEnumerator : IEnumerator<KeyValuePair<string,StringCell>>, IEnumerator<StringCell>
	{
		#region properties (public non virtual members)
		/// <summary>
		/// Current Cell Index of the Cell being accessed.
		/// </summary>    
		public int _CurrentIndex;  
		public ValueContainer _Instance;
		public IDictionary<string,StringCell> _DictInstance;
		public IList<StringCell> _ListInstance;
		public bool _UseReplicaKey = false;

		#endregion

		#region ctors
		
		public CellPairEnumerator ( object item, bool useReplicaKey ) : base( )
		{
			// All three casts apply to the same object, so item must implement all three or the
			// constructor throws InvalidCastException.
			_Instance = (ValueContainer) item;
			_DictInstance = (IDictionary<string,StringCell>) item;
			_ListInstance = (IList<StringCell>) item;
			// -1 places the cursor before the first element, so the first MoveNext lands on 0.
			_CurrentIndex = -1;
			_UseReplicaKey = useReplicaKey;
		}

		#endregion

		#region method overrides

		/// <summary>
		/// Advances the enumerator to the next cell in Dictionary.
		/// </summary>
		/// <returns></returns>
		public virtual bool MoveNext() 
		{
			// The count is read again on every call, so elements added during enumeration are
			// visited. With three elements the cursor goes -1, 0, 1, 2. At 2 the test 2 < 2 fails,
			// and the cursor stays on the last element.
			int count;
			if(_Instance.IsDictionary)
				count = _DictInstance.Count;
			else
				count = _ListInstance.Count;

			int index = _CurrentIndex;
			if(index < count - 1)
			{
				_CurrentIndex = index + 1;
				return true;
			}
			return false;
		}

		public virtual KeyValuePair<string,StringCell> Current
		{
			get
			{
				int count;
			
				if(_Instance.IsDictionary)
					count = _DictInstance.Count;
				else
					count = _ListInstance.Count;

				int curIndex = _CurrentIndex;
				// Outside 0..count-1, for example before the first MoveNext, the default pair with
				// a null key and a null cell is returned instead of throwing.
				if(curIndex >= 0 )
				if(curIndex < count)
				{
					// The ValueContainer indexer gives the key string at this position. It is the
					// lookup key for dictionaries and only a label for lists.
					string key = _Instance[curIndex];
					StringCell current;

					if(_Instance.IsDictionary)
						current = _DictInstance[key];
					else
						current = _ListInstance[_CurrentIndex];

					var pair = new KeyValuePair<string, StringCell>( key, current );

					System.GC.KeepAlive(this);
					return pair;
				}
				return default(KeyValuePair<string,StringCell>);
			}
		}

		StringCell IEnumerator<StringCell>.Current	
		{
			get
			{
				// Always reads the list view by position, with no range check and no dictionary
				// lookup.
				StringCell current = _ListInstance[_CurrentIndex];
				System.GC.KeepAlive(this);
				return current;
			}           
		}                           

		Object System.Collections.IEnumerator.Current	
		{
			get
			{
				StringCell current = _ListInstance[_CurrentIndex];
				System.GC.KeepAlive(this);
				return current;
			}           
		}                           

		/// <summary>
		/// Resets the methods IEnumerator interface.
		/// </summary>
		/// <returns></returns>
		public virtual void Reset()
		{
			_CurrentIndex = -1;
		}

		#endregion

		#region method overloads

		#region IDisposable Support

		/// <summary>
		/// Holds nothing to release, so disposing has no effect.
		/// </summary>
		protected virtual void Dispose(bool disposing) 
		{
		}

		public void Dispose() 
		{
			Dispose(true);
			System.GC.SuppressFinalize(this);
			System.GC.KeepAlive(this);
		}

		#endregion

		#endregion
	}
	#endregion

	#region public CellReplicaEnumerator : IEnumerator<KeyValuePair<ReplicaKey,StringCell>>, IEnumerator<StringCell>
	/// <summary>
	/// Walks a container by position like CellPairEnumerator, but pairs each cell with a ReplicaKey
	/// instead of a string.
	/// </summary>
	public class CellReplicaEnumerator : IEnumerator<KeyValuePair<ReplicaKey,StringCell>>, IEnumerator<StringCell>
	{
		#region properties (public non virtual members)
		/// <summary>
		/// Current Cell Index of the Cell being accessed.
		/// </summary>    
		public int _CurrentIndex;  
		public ValueContainer _Instance;
		public IDictionary<string,StringCell> _DictInstance;
		public IList<StringCell> _ListInstance;
		public bool _UseReplicaKey = false;

		#endregion

		#region ctors

		public CellReplicaEnumerator ( object item, bool useReplicaKey ) : base( )
		{
			_Instance = (ValueContainer) item;
			_DictInstance = (IDictionary<string,StringCell>) item;
			_ListInstance = (IList<StringCell>) item;
			_CurrentIndex = -1;
			_UseReplicaKey = useReplicaKey;
		}

		#endregion

		#region method overrides

		/// <summary>
		/// Advances the enumerator to the next cell.
		/// </summary>
		/// <returns></returns>
		public virtual bool MoveNext() 
		{
			int total = _Instance.IsDictionary ? _DictInstance.Count : _ListInstance.Count;

			// An empty container gives false on the first call, because -1 >= -1.
			if(_CurrentIndex >= total - 1)
				return false;

			_CurrentIndex++;
			return true;
		}

		public virtual KeyValuePair<ReplicaKey,StringCell> Current
		{
			get
			{
				int total = _Instance.IsDictionary ? _DictInstance.Count : _ListInstance.Count;
				int position = _CurrentIndex;

				// Outside the valid range the default pair is returned instead of throwing.
				if(position < 0 || position >= total)
					return default(KeyValuePair<ReplicaKey,StringCell>);

				string segment = _Instance[position];
				StringCell cell = _Instance.IsDictionary ? _DictInstance[segment] : _ListInstance[position];

				ReplicaKey replicaKey;
				// With replica keys on, Named follows the container kind and Ordinal is the
				// position. For a list element at position 2 with key "x", this gives Named false,
				// Ordinal 2, Segment "x". With replica keys off, every key is Named true, Ordinal
				// 0 and differs only by Segment.
				if(_UseReplicaKey)
					replicaKey = new ReplicaKey() { Named = _Instance.IsDictionary, Ordinal = position, Segment = segment };
				else
					replicaKey = new ReplicaKey() { Named = true, Ordinal = 0, Segment = segment };

				var result = new KeyValuePair<ReplicaKey, StringCell>( replicaKey, cell );

				System.GC.KeepAlive(this);
				return result;
			}
		}

		StringCell IEnumerator<StringCell>.Current	
		{
			get
			{
				// Reads the list view by position without a range check, even for dictionary
				// containers.
				StringCell cell = _ListInstance[_CurrentIndex];
				System.GC.KeepAlive(this);
				return cell;
			}           
		}                           

		Object System.Collections.IEnumerator.Current	
		{
			get
			{
				StringCell cell = _ListInstance[_CurrentIndex];
				System.GC.KeepAlive(this);
				return cell;
			}           
		}                           

		/// <summary>
		/// Moves the enumerator back before the first cell.
		/// </summary>
		public virtual void Reset()
		{
			_CurrentIndex = -1;
		}

		#endregion

		#region IDisposable Support

		/// <summary>
		/// Holds nothing to release, so disposing has no effect.
		/// </summary>
		protected virtual void Dispose(bool disposing) 
		{
		}

		public void Dispose() 
		{
			Dispose(true);
			System.GC.SuppressFinalize(this);
			System.GC.KeepAlive(this);
		}

		#endregion
	}
	#endregion
}
