/*
 * Declares combinable parser option flags, the parser contract, and a container interface that
 * serves one cell collection as a string-keyed dictionary, an ordered list and a replica-keyed
 * sequence.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace BlackbirdDsl
{
/// <summary>
/// Each value is a distinct bit, so options combine with | and are tested with &amp;.
/// </summary>
public enum EnParserOptions
{
    NONE = 0,
    CONSISTENT_SUBTREES = 0x00000001,
    ANSI_QUOTES = 0x00000002,
    OFFSET_CAPTURE = 0x00000004,
    TOKENIZE_ONLY = 0x00000008,
}
public interface IParser
{
    CellStrings.StringCell Execute(CellStrings.StringCell node);
    CellStrings.StringCell Execute(string sql);
    CellStrings.StringCell Parse(CellStrings.StringCell root);
}
}
namespace CellStrings
{
public interface ValueContainer : IDictionary<string, StringCell>, IList<StringCell>, IEnumerable<KeyValuePair<ReplicaKey, StringCell>>, ICloneable
{
    StringCell ArrayPop();
    ValueContainer ArraySlice(int offset, int length, bool preserveKeys);
    void Clone(object cloneObject);
    object CreateInstance();
    bool IsDictionary { get; }
    [IndexerName("Key")]
    new string this[int index] { get; }
    IList<StringCell> Enumerator { get; }
    IEnumerable<KeyValuePair<ReplicaKey, StringCell>> ReplicaKeyEnumerator { get; }
}
}
