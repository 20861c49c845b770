using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace CellStrings
{
  public class PathedCellCollection : KeyedCellCollection
  {
    #region Indexers
    [SpecialName]
    public virtual StringCell get_Item(string key, int index)
    {
      // The outer entry must itself be a PathedCellCollection, or the cast throws; a missing outer
      // entry gives null.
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
      PathedCellCollection obj = (PathedCellCollection)this[index];
      if (obj == null)
      {
        GC.KeepAlive( this );
        return null;
      }
      StringCell result = obj[ key ];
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
        // A missing outer entry is made by CreateInstance, so subclasses get inner collections of
        // their own type.
        list = (PathedCellCollection)CreateInstance();
        this[key] = list;
      }
      list[index] = value;
      GC.KeepAlive(this);
    }

    [SpecialName]
    public virtual void set_Item(int index, string key, StringCell value)
    {
      PathedCellCollection obj = (PathedCellCollection)this[index];
      if (obj == null)
      {
        obj = (PathedCellCollection)CreateInstance();
        this[index] = obj;
      }
      obj[key] = value;
      GC.KeepAlive(this);
    }

    [SpecialName]
    public virtual void set_Item(string key0, string key1, StringCell value)
    {
      PathedCellCollection list = (PathedCellCollection)this[key0];
      if (list == null)
      {
        list = (PathedCellCollection)CreateInstance();
        this[key0] = list;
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
        this[index0] = list;
      }
      list[index1] = value;
      GC.KeepAlive( this );
    }

    [SpecialName]
    [return: MarshalAs(UnmanagedType.U1)]
    public virtual bool get_IsNull(string key0, string key1)
    {
      bool result = get_Item( key0, key1 ) == null;
      GC.KeepAlive( this );
      return result;
    }

    [SpecialName]
    [return: MarshalAs(UnmanagedType.U1)]
    public virtual bool get_IsNullOrEmpty(string key0, string key1)
    {
      return GetIsNullOrEmpty(get_Item(key0, key1));
    }

    /// <summary>
    /// This indexer is named IsUnpopulated and returns true when the nested value at key0, key1 is
    /// missing.
    /// </summary>
    [IndexerName("IsUnpopulated")]
    public virtual bool this[string key0, string key1]
    {
      [return: MarshalAs(UnmanagedType.U1)]
      get
      {
        bool result = get_Item(key0, key1) == null;
        GC.KeepAlive(this);
        return result; 
      }
    }
    #endregion // Indexers

    #region Format Conversion
    /// <summary>
    /// Overridden so that clones and auto-created inner collections keep the pathed type.
    /// </summary>
    public override object CreateInstance()
    {
      return new PathedCellCollection();
    }
    
    #endregion // Format Conversion
  }
}
