/*
 * Stores string cells in one of three shapes and converts between them as items are added. The
 * shapes are a lone entry in _UnaryKey and _UnaryValue with _CountFlag set to -1, a plain list in
 * _Items, or a keyed table. In the keyed table, _keyList holds the order and _Dict maps each key
 * to its cell, ignoring letter case. Keyed inserts first call MigrateToDict to convert the current
 * shape, then call UnsafeDictionaryInsert, which relies on the caller having checked the index.
 * Generated keys come from CreateDictKey, which counts up from _KeySeed past keys already in use,
 * while _CurrentSeed supplies the position hint it is given. Removal lowers both seeds when they
 * lie above the removed position, and a table emptied by removal is cleared.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace CellStrings
{
  [System.Reflection.DefaultMember("Item")]
  public abstract class KeyedCellBase : ContainerBase
  {
    public KeyedCellBase(ICollection<KeyValuePair<string, StringCell>> collection)
      : base(collection) { }

    public KeyedCellBase(string key, StringCell element)
      : base(key, element) { }

    public KeyedCellBase(ICollection<StringCell> collection)
      : base(collection) { }

    public KeyedCellBase(int capacity, StringCell element)
      : base(capacity, element) { }

    public KeyedCellBase(int capacity)
      : base(capacity) { }

    public KeyedCellBase()
      : base() { }

    /// <summary>
    /// Takes the larger of _KeySeed and hint as the first candidate and steps upward until its text
    /// form is unused. For example, with _KeySeed 3, hint 1 and keys "3" and "4" already in _Dict,
    /// the candidate goes from 3 to 4 to 5, so "5" is returned and _KeySeed ends at 6.
    /// </summary>
    protected override string CreateDictKey(int hint)
    {
      string strkey;
      int intkey;
      int resultkey = _KeySeed >= hint ? _KeySeed : hint;
      intkey = resultkey;
      strkey = Convert.ToString(resultkey);
      int resultseed = resultkey + 1;
      _KeySeed = resultseed;
      // An empty container has no keys to collide with, so the first candidate is returned with
      // the seed already moved past it.
      if (Count == 0)
        return strkey;
      // With a lone entry only the unary key is compared, and on a match the next number is used
      // without further checks.
      if (_UnaryKey == strkey)
      {
        intkey = resultseed;
        strkey = Convert.ToString( intkey );
        _KeySeed = intkey + 1;
        return strkey;
      }
      if (_Dict.ContainsKey(strkey))
      {
        do
        {
          intkey += 1;
          strkey = Convert.ToString( intkey );
        }
        while (_Dict.ContainsKey(strkey));
      }
      // In every branch the seed ends one above the returned number, so the next call starts past
      // it.
      _KeySeed = intkey + 1;
      return strkey;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    protected override bool GetIsNullOrEmpty(StringCell value)
    {
      // A cell also counts as empty when its text form is the empty string.
      bool result = value == null || value.ToString() == "";
      GC.KeepAlive(this);
      return result;
    }

    /// <summary>
    /// Reads a key as a position. Text that does not parse as an Int32, or a number outside 0 to
    /// Count - 1, gives -1. With Count 3, "2" gives 2, while "3" and "x" both give -1.
    /// </summary>
    protected override int GetValidIndex(string value)
    {
      if (Count == 0)
        return -1;
      int index = -1;
      try
      {
        // Convert.ToInt32 turns a null string into 0, so a null key names the first position when
        // the container is not empty.
        index = Convert.ToInt32( value );
      }
      catch (Exception)
      {
        return -1;
      }
      if (index < 0 || index >= Count)
        return -1;
      return index;
    }

    /// <summary>
    /// Only a container holding no keys can become a list; any keyed state sends the request on to
    /// MigrateToDict, so existing keys are kept.
    /// </summary>
    protected override void MigrateToArray(int newCapacity)
    {
      if (_UnaryKey != null || _Dict != null)
      {
        MigrateToDict( newCapacity ); 
        return;
      }

      if (newCapacity < Count)
        newCapacity = Count;
      // A target of one while no list exists leaves the data as a lone entry or empty. Otherwise
      // the list gets spare room: a target of 2 with _InitialCapacity 4 gives capacity 5.
      if (newCapacity <= 0)
        Clear();
      else if (_Items == null && newCapacity != 1)
      {
        newCapacity += _InitialCapacity - 1;
        _Items = new List<StringCell>( newCapacity );
        // The lone value becomes the first list item, and _CountFlag switches from the -1 marker
        // to a real count of 1.
        if (Count != 0)
        {
          _CountFlag = 1;
          _Items.Add( _UnaryValue );
          _UnaryValue = null;
        }
      }
    }

    /// <summary>
    /// Converts a lone entry or a list into the keyed table, with the same capacity rules as
    /// MigrateToArray; an existing table is left as it is.
    /// </summary>
    protected override void MigrateToDict(int newCapacity)
    {
      if (newCapacity < Count)
        newCapacity = Count;
      if (newCapacity <= 0)
        Clear();
      else if (_Dict == null && newCapacity != 1)
      {
        newCapacity += _InitialCapacity - 1;
        _keyList = new List<string>( newCapacity );
        _Dict = new Dictionary<string, StringCell>( newCapacity, StringComparer.OrdinalIgnoreCase );
        if (IsUnary)
        {
          _CountFlag = 1;
          string key;
          // A lone entry without a key gets a generated one, so every table entry has a key.
          if (_UnaryKey == null)
            key = CreateDictKey( _CurrentSeed++ );
          else
            key = _UnaryKey;
          _keyList.Add( key );
          _Dict.Add( key, _UnaryValue );
          _UnaryKey = null;
          _UnaryValue = null;
        }
        else
        {
          // List items get generated keys in order. _CountFlag already holds their count and is
          // left unchanged, and the list is dropped once it has been copied.
          for (int i = 0; i < _CountFlag; i++)
          {
            string key = CreateDictKey( _CurrentSeed++ );
            _keyList.Add( key );
            _Dict.Add( key, _Items[i] );
          }
          _Items = null;
        }
      }
    }

    /// <summary>
    /// Adds a new key, or moves or replaces the existing one at position previous, without any
    /// range checks; Insert and InsertAfter check or choose the index first. It returns the stored
    /// cell.
    /// </summary>
    protected override StringCell UnsafeDictionaryInsert(int index, int previous, string key, StringCell value)
    {
      // A keyless insert pushes _CurrentSeed past the target position. For example, with index 5 a
      // seed of 2 becomes 6, and a seed of 7 becomes 8.
      if (key == null)
        _CurrentSeed = _CurrentSeed >= index ? _CurrentSeed + 1 : index + 1;
      if (previous == -1) // insert NEW item
      {
        if (key == null)
          key = CreateDictKey( index );
        // The first entry, when no table exists yet, is kept as a lone entry instead of creating
        // the table.
        if (Count == 0 && _Dict == null)
        {
          _UnaryKey = key;
          _UnaryValue = value;
          _CountFlag = -1;
          return value;
        }
        // Dictionary.Add throws on a key already present (ignoring case), so a new key must be
        // unused.
        _Dict.Add( key, value );
        _CountFlag++;
      }
      else
      {
        // Moves an existing key. With keys a, b, c, d, previous 1 and index 3, b is removed, index
        // drops to 2 to account for the shift, and b is reinserted before d, giving a, c, b, d.
        if (index != previous && index != previous + 1)
        {
          // The key keeps the letter case it is stored under, as _Dict keeps it.
          key = _keyList[ previous ];
          _keyList.RemoveAt( previous );
          if (_CurrentSeed > previous)
            _CurrentSeed--;
          if (index > previous)
            index--;
          _Dict[ key ] = value;
        }
        else
        {
          // An index equal to previous, or one past it, would leave the key where it already sits,
          // so only the value changes.
          _Dict[ key ] = value;
          GC.KeepAlive( this );
          return value; // index is not moved
        }
      }

      // The key list alone carries the order, because _Dict keeps none.
      if (index == _keyList.Count)
        _keyList.Add( key );
      else
        _keyList.Insert( index, key );

      GC.KeepAlive( this );
      return value;
    }

    public override object Clone()
    {
      // CreateInstance, overridden in each shown subclass to return its own type, makes the empty
      // copy that the Clone overload then fills.
      object cloneObject = CreateInstance();
      Clone( cloneObject );
      return cloneObject;
    }

    public override void Insert(int index, string key, StringCell value)
    {
      // A keyless insert into a container without keys stays positional and goes to the list
      // overload.
      if (key == null && !IsDictionary)
        Insert( index, value );
      else
      {
        // An empty container takes the item at index 0 as a lone entry, generating a key if none
        // is given.
        if (Count == 0 && index == 0)
        {
          if (key == null)
            key = CreateDictKey( _CurrentSeed++ );
          _UnaryKey = key;
          _UnaryValue = value;
          _CountFlag = -1;
          return;
        }

        // An existing unary key at index 0 or 1, in any letter case, is a replacement of its value,
        // not a new item, as the keyed table matches keys.
        if (index >= 0 && index <= 1 && _UnaryKey != null && string.Equals( key, _UnaryKey, StringComparison.OrdinalIgnoreCase ))
        {
          _UnaryValue = value;
          return;
        }

        // previous is the key's current position, or -1 for a new key. With only a lone entry and
        // no key list, this comparison is exact rather than case-insensitive.
        int previous = -1;
        if (key != null)
        {
          List<string> keyList = _keyList;
          if (keyList != null)
          {
            previous = keyList.Count <= 0 ? -1 : KeyIndexOf( key );
          }
          else if (_UnaryKey == key)
          {
            previous = 0;
          }
        }
        {
          // A replacement does not grow the container, so its valid range is 0 to Count - 1, while
          // a new key may also go at Count. With Count 3, index 3 is accepted only for a new key.
          int newCount = previous != -1 ? Count : Count + 1;
          if (index < 0 || index >= newCount)
          {
            string arg = previous != -1 ? "-replacement" : "";
            var ex = new ArgumentOutOfRangeException( $"Attempted insert{arg} at index {index} into array with {Count} items." );
            Diag.Ex( ex );
            throw ex;
          }

          // The keyed table must exist before the insert, because UnsafeDictionaryInsert writes
          // straight to _Dict and _keyList.
          MigrateToDict( newCount );
          UnsafeDictionaryInsert( index, previous, key, value );
        }
      }
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public override bool InArray(List<StringCell> list)
    {
      // Returns false for an empty container or a shorter list. Matching is by text, and one list
      // item may match several elements, so duplicates are not counted.
      if (Count == 0 || list == null || list.Count < Count)
        return false;

      // Every element must stand in the list, compared by text.
      foreach (StringCell element in Enumerator)
      {
        if (!list.Exists( item => Convert.ToString( (object)item ) == Convert.ToString( (object)element ) ))
          return false;
      }
      return true;
    }

    /// <summary>
    /// The key of the first element whose text equals value, or null.
    /// </summary>
    public override string KeyOf(string value)
    {
      // A linear scan comparing each element's text; the string indexer returns the key at the
      // matching position, which is the position as text when no keys exist.
      for (int index = 0; index < Count; index++)
      {
        if (Convert.ToString( (object)get_Item( index ) ) == value)
          return this[ index ];
      }
      return null;
    }

    /// <summary>
    /// Places the item before the first element, other than the item itself, whose text is not null
    /// and either search is null or the text sorts before search; if none qualifies, it goes at the
    /// end. With texts d, b, a and search "c", d sorts after c and b before it, so the item goes at
    /// position 1.
    /// </summary>
    public override StringCell InsertAfter(string search, string key, StringCell value)
    {
      if (key == null && !IsDictionary)
        return InsertAfter( search, value );

      int index, key_pos;

      // An empty container takes the item as a lone entry.
      if (Count == 0)
      {
        if (key == null)
          key = CreateDictKey( _CurrentSeed++ );
        _UnaryKey = key;
        _UnaryValue = value;
        _CountFlag = -1;
        return value;
      }

      // An exact match on a lone entry's key only replaces its value.
      if (_UnaryKey != null && key == _UnaryKey)
      {
        _UnaryValue = value;
        return value;
      }

      // A list or a lone entry is made keyed before the key is looked up and the values are
      // scanned, so both search the key list.
      MigrateToDict( Count + 1 );
      // key_pos is skipped in the scan so an existing key is not compared with its own old value.
      // It is then passed as previous, so the key is moved rather than added twice.
      key_pos = key == null ? -1 : KeyIndexOf( key );

      for (index = 0; index < _keyList.Count; index++)
      {
        if (index != key_pos)
        {
          string text = Convert.ToString( (object)_Dict[ _keyList[ index ] ] );
          if (text != null)
          {
            if (search == null || text.CompareTo( search ) < 0)
              break;
          }
        }
      }
      return UnsafeDictionaryInsert( index, key_pos, key, value );
    }

    /// <summary>
    /// The positional form of the same ordering rule, used when the container has no keys.
    /// </summary>
    public override StringCell InsertAfter(string search, StringCell value)
    {
      if (IsDictionary)
        return InsertAfter( search, null, value );

      string text;
      // With Count 0 the target of one creates no list, so items stays null and the value becomes
      // a lone entry. With a keyless lone entry, the target of two moves that entry into a new
      // list.
      MigrateToArray( Count + 1 );
      List<StringCell> items = _Items;
      if (items == null)
      {
        _UnaryValue = value;
        _CountFlag = -1;
        return value;
      }

      int index;
      for (index = 0; index < items.Count; index++)
      {
        text = Convert.ToString( (object)_Items[ index ] );
        if (text != null)
        {
          if (search == null || text.CompareTo( search ) < 0)
            break;
        }
      }

      if (index == _Items.Count)
        _Items.Add( value );
      else
        _Items.Insert( index, value );

      // In list mode _CountFlag holds the list length, so it rises with each insert.
      _CountFlag++;
      return value;
    }

    /// <summary>
    /// Resolves a key by the current shape. In list mode the key is parsed as a number, a keyed
    /// lone entry needs an exact match, and the table is matched ignoring case.
    /// </summary>
    public override int KeyIndexOf(string key)
    {
      if (Count == 0)
        return -1;
      // IsList is tested first because a lone entry without a key also counts as a list.
      if (IsList)
      {
        int index = GetValidIndex( key );
        if (index >= 0 && index < Count)
          return index;
        return -1;
      }
      if (IsUnary)
      {
        if (key == _UnaryKey)
        {
          GC.KeepAlive( this );
          return 0;
        }
        return -1;
      }
      if (IsDictionary)
      {
        // The key list is searched ignoring case, as _Dict is.
        int index = _keyList.FindIndex( item => string.Equals( item, key, StringComparison.OrdinalIgnoreCase ) );
        GC.KeepAlive( this );
        return index;
      }
      GC.KeepAlive( this );
      return -1;
    }

    public override void Merge(ValueContainer value)
    {
      // The cast throws unless the source is a KeyedCellBase. Keyed sources add their pairs, list
      // sources add their elements, and an empty source adds nothing.
      KeyedCellBase cb = (KeyedCellBase)value;
      if (cb.IsDictionary)
      {
        foreach (KeyValuePair<string, StringCell> item in cb)
          Add( item );
      }
      else if (cb.IsList)
      {
        foreach (var item in cb.Enumerator)
          Add( item );
      }
      GC.KeepAlive( this );
    }

    /// <summary>
    /// Removes by position, or by key when index is -1, and only from a keyed container; a list
    /// returns false. An index below -1, or at or past Count, also returns false.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    public override bool Remove(int index, string key)
    {
      if (Count == 0 || index < -1 || index >= Count)
        return false;
      if (IsDictionary)
      {
        if (IsUnary)
        {
          bool clear;
          // A lone entry is removed by key only on an exact match. By position, the index is 0 and
          // the key must be null or equal to the unary key.
          if (index == -1)
            clear = key != null && key == _UnaryKey;
          else
            clear = index != 0 || key == null || key == _UnaryKey;
          if (!clear)
          {
            GC.KeepAlive( this );
            return false;
          }
          Clear();
          return true;
        }
        if (index == -1)
        {
          index = KeyIndexOf( key );
          if (index == -1)
          {
            GC.KeepAlive( this );
            return false;
          }
        }
        // When only a position is given, the key is read from the key list, because _Dict is
        // addressed by key.
        if (key == null)
          key = _keyList[ index ];
        _Dict.Remove( key );
        _keyList.RemoveAt( index );
        if (_keyList.Count == 0)
        {
          Clear();
          return true;
        }
        // Seeds above the removed position shift down by one, so later generated keys follow the
        // shorter list; _KeySeed moves only when it equals _CurrentSeed.
        int currentSeed = _CurrentSeed;
        if (currentSeed > index)
        {
          int keySeed = _KeySeed;
          if (currentSeed == keySeed)
            _KeySeed = keySeed - 1;
          _CurrentSeed = currentSeed - 1;
        }
        // _CountFlag is reset from the key list so that Count matches what remains.
        _CountFlag = _keyList.Count;
        GC.KeepAlive( this );
        return true;
      }
      return false;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public override bool TryGetIndexedValue(string segment, ref StringCell value)
    {
      // An unparsable or out-of-range segment becomes -1, which the int overload rejects.
      var index = GetValidIndex( segment );
      return TryGetIndexedValue( index, ref value );
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public override bool TryGetIndexedValue(int index, ref StringCell value)
    {
      // On false, value is left as it was passed in.
      if (index >= 0 && index < Count)
      {
        if (IsUnary)
          value = _UnaryValue;
        else
        {
          // In the keyed table the position picks a key from _keyList, and the cell is then read
          // from _Dict.
          if (_keyList is List<string> keyList)
            value = _Dict[ keyList[ index ] ];
          else if (_Items is List<StringCell> items)
            value = items[ index ];
        }
        GC.KeepAlive( this );
        return true;
      }
      return false;
    }
  }
}
