/*
 * Adds two-level access to the keyed cell store. Each pair of keys or positions first picks an
 * entry of this container, treats it as a nested PathedCellCollection, and then reads or writes
 * inside it. Reads return null when the outer entry is missing, while writes first create the
 * nested container through CreateInstance and store it. The two-key null and empty checks use the
 * same two-level read.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace CellStrings
{
  public class PathedCellCollection : KeyedCellCollection
  {
    public PathedCellCollection(ICollection<KeyValuePair<string, StringCell>> collection) : base(collection) { }
    public PathedCellCollection(string key, StringCell element) : base(key, element) { }
    public PathedCellCollection(ICollection<StringCell> collection) : base(collection) { }
    public PathedCellCollection(int capacity, StringCell element) : base(capacity, element) { }
    public PathedCellCollection(int capacity) : base(capacity) { }
    public PathedCellCollection() : base() { }

    #region Indexers
    /// <summary>
    /// The element cell at a position, through get_Item and set_Item.
    /// </summary>
    [IndexerName("Key")]
    public new StringCell this[int index]
    {
      // Hides the inherited indexer that returns keys, so an integer position here reads and
      // writes cells.
      get { return get_Item(index); }
      set { set_Item(index, value); }
    }

    [SpecialName]
    public virtual StringCell get_Item(string key, int index)
    {
      // A missing outer entry ends the lookup with null instead of reading an inner container.
      PathedCellCollection list = (PathedCellCollection)this[key];
      if (list == null)
      {
        GC.KeepAlive(this);
        return null;
      }
      StringCell value = list[index];
      GC.KeepAlive(this);
      return value;
    }
    
    [SpecialName]
    public virtual StringCell get_Item(int index, string key)
    {
      // The outer position goes through the cell indexer above, and the inner key goes through the
      // nested container's key lookup.
      PathedCellCollection list = (PathedCellCollection)this[index];
      if (list == null)
      {
        GC.KeepAlive( this );
        return null;
      }
      StringCell result = list[ key ];
      GC.KeepAlive( this );
      return result;
    }

    [SpecialName]
    public virtual StringCell get_Item(string key0, string key1)
    {
      PathedCellCollection list = (PathedCellCollection)this[key0];
      if (list == null)
      {
        GC.KeepAlive(this);
        return null;
      }
      StringCell value = list[key1];
      GC.KeepAlive(this);
      return value;
    }

    [SpecialName]
    public virtual StringCell get_Item(int index0, int index1)
    {
      PathedCellCollection list = (PathedCellCollection)this[index0];
      if (list == null)
      {
        GC.KeepAlive(this);
        return null;
      }
      StringCell value = list[ index1 ];
      GC.KeepAlive( this );
      return value;
    }

    [SpecialName]
    public virtual void set_Item(string key, int index, StringCell value)
    {
      PathedCellCollection list = (PathedCellCollection)this[key];
      if (list == null)
      {
        // The nested container comes from CreateInstance, so it has this container's type. It is
        // stored in the outer entry before the inner write, so the value lands in the stored
        // container.
        list = (PathedCellCollection)CreateInstance();
        this[key] = (StringCell)list;
      }
      list[index] = value;
      GC.KeepAlive(this);
    }

    [SpecialName]
    public virtual void set_Item(int index, string key, StringCell value)
    {
      PathedCellCollection list = (PathedCellCollection)this[index];
      if (list == null)
      {
        list = (PathedCellCollection)CreateInstance();
        this[index] = (StringCell)list;
      }
      list[key] = value;
      GC.KeepAlive(this);
    }

    [SpecialName]
    public virtual void set_Item(string key0, string key1, StringCell value)
    {
      PathedCellCollection list = (PathedCellCollection)this[key0];
      if (list == null)
      {
        list = (PathedCellCollection)CreateInstance();
        this[key0] = (StringCell)list;
      }
      list[key1] = value;
      GC.KeepAlive(this);
    }

    [SpecialName]
    public virtual void set_Item(int index0, int index1, StringCell value)
    {
      PathedCellCollection list = (PathedCellCollection)this[index0];
      if (list == null)
      {
        list = (PathedCellCollection)CreateInstance();
        this[index0] = (StringCell)list;
      }
      list[index1] = value;
      GC.KeepAlive( this );
    }

    [SpecialName]
    [return: MarshalAs(UnmanagedType.U1)]
    public virtual bool get_IsNull(string key0, string key1)
    {
      // True when either level is missing.
      bool result = get_Item( key0, key1 ) == null;
      GC.KeepAlive( this );
      return result;
    }

    [SpecialName]
    [return: MarshalAs(UnmanagedType.U1)]
    public virtual bool get_IsNullOrEmpty(string key0, string key1)
    {
      // The nested cell also counts as empty when its text is the empty string.
      return GetIsNullOrEmpty(get_Item(key0, key1));
    }

    /// <summary>
    /// Returns true when the nested value at key0, key1 is missing.
    /// </summary>
    [SpecialName]
    [return: MarshalAs(UnmanagedType.U1)]
    public virtual bool get_IsUnpopulated(string key0, string key1)
    {
      bool result = get_Item(key0, key1) == null;
      GC.KeepAlive(this);
      return result; 
    }
    #endregion // Indexers

    #region Format Conversion
    /// <summary>
    /// Returns this type, so Clone and the two-level setters above create PathedCellCollection
    /// instances.
    /// </summary>
    public override object CreateInstance()
    {
      return new PathedCellCollection();
    }
    
    #endregion // Format Conversion
  }
}
