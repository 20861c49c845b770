/*
 * Answers questions about the shape and emptiness of the keyed cell store by checking which of its
 * fields are set. A _CountFlag of -1 marks a lone entry, a non-null _Items marks a list, and a
 * non-null _keyList marks the keyed table. The string indexer maps a position to its key,
 * returning the position as text when no keys exist. Clone copies whichever shape is present into
 * the instance made by CreateInstance, and the += operators add an element or a pair and return
 * the same container.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace CellStrings
{
  public class KeyedCellCollection : KeyedCellBase
  {
    public KeyedCellCollection(ICollection<KeyValuePair<string, StringCell>> collection) : base(collection) { }
    public KeyedCellCollection(string key, StringCell element) : base(key, element) { }
    public KeyedCellCollection(ICollection<StringCell> collection) : base(collection) { }
    public KeyedCellCollection(int capacity, StringCell element) : base(capacity, element) { }
    public KeyedCellCollection(int capacity) : base(capacity) { }
    public KeyedCellCollection() : base() { }

    /// <summary>
    /// True unless some stored cell has text, stopping at the first cell that is neither null nor
    /// empty. A non-empty container that is not a lone entry and has neither a list nor a table
    /// also counts as empty.
    /// </summary>
    public override bool ArrayNullOrEmpty
    {
      [return: MarshalAs(UnmanagedType.U1)]
      get
      {
        if (Count == 0)
          return true;
        if (IsUnary)
          return GetIsNullOrEmpty(_UnaryValue);
        if (!IsICollection)
          return true;
        if (IsDictionary)
        {
          var enumerator = _Dict.Values.GetEnumerator();
          if (enumerator.MoveNext())
          {
            for (; ; )
            {
              var val = enumerator.Current;
              if (GetIsNullOrEmpty(val))
              {
                if (enumerator.MoveNext())
                  continue;
                break;
              }
              GC.KeepAlive(this);
              return false;
            }
          }
        }
        else
        {
          var enumerator = _Items.GetEnumerator();
          if (enumerator.MoveNext())
          {
            for (; ; )
            {
              var val = enumerator.Current;
              if (GetIsNullOrEmpty(val))
              {
                if (enumerator.MoveNext())
                  continue;
                break;
              }
              GC.KeepAlive(this);
              return false;
            }
          }
        }
        return true;
      }
    }

    /// <summary>
    /// True once any storage exists, even when it holds no items.
    /// </summary>
    public override bool IsCollection
    {
      [return: MarshalAs(UnmanagedType.U1)]
      get
      {
        bool result = Count != 0 || _keyList != null || _Items != null;
        return result;
      }
    }

    public override bool IsDictionary
    {
      [return: MarshalAs(UnmanagedType.U1)]
      get
      {
        // A lone entry counts as keyed only when it has a key.
        bool result = _UnaryKey != null || _keyList != null;
        return result;
      }
    }

    public override bool IsICollection
    {
      [return: MarshalAs(UnmanagedType.U1)]
      get
      {
        bool result = _keyList != null || _Items != null;
        return result;
      }
    }
    
    public override bool IsList
    {
      [return: MarshalAs(UnmanagedType.U1)]
      get
      {
        // A lone entry without a key counts as a list.
        bool result = _Items != null || (IsUnary && _UnaryKey == null);
        GC.KeepAlive(this);
        return result;
      }
    }

    [SpecialName]
    [return: MarshalAs(UnmanagedType.U1)]
    public override bool get_IsNull(string key)
    {
      // When empty or in list mode, lookups by key report null without reading anything.
      if (Count != 0 && !IsList)
      {
        var result = this[key] == null;
        GC.KeepAlive(this);
        return result;
      }
      return true;
    }

    [SpecialName]
    [return: MarshalAs(UnmanagedType.U1)]
    public override bool get_IsNull(int index)
    {
      bool result = get_Item( index ) == null;
      GC.KeepAlive( this );
      return result;
    }

    public override bool IsNull
    {
      [return: MarshalAs(UnmanagedType.U1)]
      get
      {
        // True only when no shape holds storage; an existing but empty list or table does not
        // count as null.
        bool result = !IsUnary && _Items == null && _Dict == null;
        return result;
      }
    }

    [SpecialName]
    [return: MarshalAs(UnmanagedType.U1)]
    public override bool get_IsNullOrEmpty(string key)
    {
      if (Count != 0 && !IsList)
        return GetIsNullOrEmpty( this[ key ] );
      return true;
    }

    [SpecialName]
    [return: MarshalAs(UnmanagedType.U1)]
    public override bool get_IsNullOrEmpty(int index)
    {
      return GetIsNullOrEmpty( get_Item( index ) );
    }

    public override bool IsNullOrEmpty
    {
      // IsNullOrEmpty and IsUnpopulated depend only on the count, not on cell text;
      // ArrayNullOrEmpty is the one that checks text.
      [return: MarshalAs(UnmanagedType.U1)]
      get { return Count == 0; }
    }

    [SpecialName]
    [return: MarshalAs(UnmanagedType.U1)]
    public override bool get_IsUnpopulated(string key)
    {
      if (Count != 0 && !IsList)
      {
        bool result = this[key] == null;
        GC.KeepAlive(this);
        return result;
      }
      return true;
    }

    [SpecialName]
    [return: MarshalAs(UnmanagedType.U1)]
    public override bool get_IsUnpopulated(int index)
    {
      bool result = get_Item(index) == null;
      GC.KeepAlive(this);
      return result;
    }

    public override bool IsUnpopulated
    {
      [return: MarshalAs(UnmanagedType.U1)]
      get { return Count == 0; }
    }

    public override bool IsUnary
    {
      // -1 in _CountFlag is the lone-entry marker; any other value is the item count.
      [return: MarshalAs(UnmanagedType.U1)]
      get { return _CountFlag == -1; }
    }

    /// <summary>
    /// Returns the key at a position, or null outside 0 to Count - 1. Without keys the key is the
    /// position itself, so position 2 gives "2".
    /// </summary>
    public override string this[int index]
    {
      get
      {
        if (index < 0 || index >= Count)
          return null;
        if (!IsDictionary)
        {
          string val = Convert.ToString( index );
          GC.KeepAlive( this );
          return val;
        }
        List<string> keyList = _keyList;
        if (keyList != null)
        {
          string val = keyList [index];
          GC.KeepAlive( this );
          return val;
        }
        GC.KeepAlive( this );
        return _UnaryKey;
      }
    }

    /// <summary>
    /// The container itself serves as both the element sequence and the replica-key sequence.
    /// </summary>
    public override IList<StringCell> Enumerator { get { return this; } }

    public override IEnumerable<KeyValuePair<ReplicaKey, StringCell>> ReplicaKeyEnumerator { get { return this; } }

    /// <summary>
    /// Each += adds to and returns this container, so chained calls all act on the same object.
    /// </summary>
    [SpecialName]
    public override ValueContainer op_AdditionAssignment(KeyValuePair<string, StringCell> pair)
    {
      Add(pair);
      return this;
    }

    [SpecialName]
    public override ValueContainer op_AdditionAssignment(StringCell element)
    {
      Add(element);
      return this;
    }

    public override object CreateInstance()
    {
      return new KeyedCellCollection();
    }

    public override void Clone(object cloneObject)
    {
      KeyedCellCollection clone = (KeyedCellCollection)cloneObject;
      // A lone entry copies only its key, its value and the -1 marker.
      if (IsUnary)
      {
        clone._UnaryKey = _UnaryKey;
        clone._UnaryValue = _UnaryValue;
        clone._CountFlag = _CountFlag;
      }
      else
      {
        // An empty source sizes the copies by the clone's initial capacity. The clone gets new
        // lists and a new case-insensitive dictionary, so later inserts or removals in either
        // container leave the other's structure unchanged.
        int capacity = Count == 0 ? clone._InitialCapacity : Count;
        if (_Items != null)
        {
          clone._Items = new List<StringCell>(capacity);
          foreach (var item in _Items)
            clone._Items.Add(item);
          clone._CountFlag = _CountFlag;
          clone._CurrentSeed = _CurrentSeed;
          clone._KeySeed = _KeySeed;
        }
        else if (_keyList != null)
        {
          clone._keyList = new List<string>(capacity);
          foreach (string key in _keyList)
            clone._keyList.Add(key);
          clone._Dict = new Dictionary<string, StringCell>(capacity, StringComparer.OrdinalIgnoreCase);
          foreach (KeyValuePair<string, StringCell> pair in _Dict)
            clone._Dict.Add(pair.Key, pair.Value);
          clone._CountFlag = _CountFlag;
          clone._CurrentSeed = _CurrentSeed;
          clone._KeySeed = _KeySeed;
        }
      }
    }
  }
}
