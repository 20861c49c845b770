/*
 * Holds either one scalar value in _Value or a keyed or positional collection of child
 * StringCells, and gives it indexers, conversions, comparisons and concatenation operators. Reads
 * of the value go through StorageCell, which recomputes the cached _StorageCell. That cache is
 * this cell when it has a local value, the single child's storage cell when RecursiveStorage is
 * on, and otherwise null. The Transient properties read that cache without refreshing it, so most
 * members read StorageObject or Length first and only then use TransientString or TransientObject.
 * Writing a local value clears the children, and writing a child through the indexers drops the
 * local value.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace CellStrings
{
	public class DynamicStringCell : CellNode
	{
		[SpecialName]
		public override StringCell get_Item(int index, string key) {
			return base.get_Item(index, key);
		}

		[SpecialName]
		public override StringCell get_Item(string key, int index) {
			return base.get_Item(key, index);
		}

		[SpecialName]
		public override StringCell get_Item(string key0, string key1) {
			return base.get_Item(key0, key1);
		}

		[SpecialName]
		public override StringCell get_Item(int index0, int index1) {
			return base.get_Item(index0, index1);
		}

		/// <summary>
		/// A missing key yields null rather than throwing, because the lookup goes through
		/// TryGetValue with a result that starts as null.
		/// </summary>
		[SpecialName]
		public override StringCell get_Item(string key) {
			StringCell value = null;
			TryGetValue(key, ref value);
			return value;
		}

		[SpecialName]
		public override StringCell get_Item(int index) {
			StringCell value = null;
			TryGetIndexedValue(index, ref value);
			return value;
		}

		/// <summary>
		/// Storing a child drops the scalar value first, so the cell turns into a collection
		/// instead of keeping both a value and children.
		/// </summary>
		[SpecialName]
		public override void set_Item(int index, string key, StringCell value) {
			_Value = null;
			base.set_Item(index, key, value);
		}

		[SpecialName]
		public override void set_Item(string key, int index, StringCell value) {
			_Value = null;
			base.set_Item(key, index, value);
		}

		[SpecialName]
		public override void set_Item(string key0, string key1, StringCell value) {
			_Value = null;
			base.set_Item(key0, key1, value);
		}

		[SpecialName]
		public override void set_Item(int index0, int index1, StringCell value) {
			_Value = null;
			base.set_Item(index0, index1, value);
		}

		[SpecialName]
		public override void set_Item(string key, StringCell value) {
			_Value = null;
			base.set_Item(key, value);
		}

		/// <summary>
		/// Unlike the other setters, a single index replaces the child at that position through
		/// ReplaceAt rather than going through the base indexer.
		/// </summary>
		[SpecialName]
		public override void set_Item(int index, StringCell value) {
			_Value = null;
			ReplaceAt(index, value);
		}

		[SpecialName]
		[return: MarshalAs(UnmanagedType.U1)]
		public override bool get_IsNull(string key0, string key1) {
			StringCell stringCell = get_Item(key0, key1);
			if (stringCell == null)
			{
				GC.KeepAlive(this);
				return true;
			}
			bool isNull = stringCell.IsNull;
			GC.KeepAlive(this);
			return isNull;
		}

		[SpecialName]
		[return: MarshalAs(UnmanagedType.U1)]
		public override bool get_IsNull(string key) {
			StringCell stringCell = get_Item(key);
			if (stringCell == null)
			{
				GC.KeepAlive(this);
				return true;
			}
			bool isNull = stringCell.IsNull;
			GC.KeepAlive(this);
			return isNull;
		}

		[SpecialName]
		[return: MarshalAs(UnmanagedType.U1)]
		public override bool get_IsNull(int index) {
			StringCell stringCell = get_Item(index);
			if (stringCell == null)
			{
				GC.KeepAlive(this);
				return true;
			}
			bool isNull = stringCell.IsNull;
			GC.KeepAlive(this);
			return isNull;
		}

		/// <summary>
		/// True only when no storage cell yields a value and the base also reports null, so a value
		/// held in a single child under RecursiveStorage makes this cell non-null.
		/// </summary>
		public override bool IsNull {
			[return: MarshalAs(UnmanagedType.U1)]
			get {
				return StorageObject == null && base.IsNull;
			}
		}

		[SpecialName]
		[return: MarshalAs(UnmanagedType.U1)]
		public override bool get_IsNullOrEmpty(string key0, string key1) {
			StringCell stringCell = get_Item(key0, key1);
			if (stringCell == null)
			{
				GC.KeepAlive(this);
				return true;
			}
			bool isNullOrEmpty = stringCell.IsNullOrEmpty;
			GC.KeepAlive(this);
			return isNullOrEmpty;
		}

		[SpecialName]
		[return: MarshalAs(UnmanagedType.U1)]
		public override bool get_IsNullOrEmpty(string key) {
			StringCell stringCell = get_Item(key);
			if (stringCell == null)
			{
				GC.KeepAlive(this);
				return true;
			}
			bool isNullOrEmpty = stringCell.IsNullOrEmpty;
			GC.KeepAlive(this);
			return isNullOrEmpty;
		}

		[SpecialName]
		[return: MarshalAs(UnmanagedType.U1)]
		public override bool get_IsNullOrEmpty(int index)
		{
			StringCell stringCell = get_Item(index);
			if (stringCell == null)
			{
				GC.KeepAlive(this);
				return true;
			}
			bool isNullOrEmpty = stringCell.IsNullOrEmpty;
			GC.KeepAlive(this);
			return isNullOrEmpty;
		}

		/// <summary>
		/// Children make the cell non-empty even with no stored value, so a cell with one child and
		/// no value gives false.
		/// </summary>
		public override bool IsNullOrEmpty {
			[return: MarshalAs(UnmanagedType.U1)]
			get {
				return base.GetIsNullOrEmpty(StorageObject) && Count == 0;
			}
		}

		[SpecialName]
		[return: MarshalAs(UnmanagedType.U1)]
		public override bool get_IsUnpopulated(string key0, string key1) {
			StringCell stringCell = get_Item(key0, key1);
			if (stringCell == null)
			{
				GC.KeepAlive(this);
				return true;
			}
			bool isUnpopulated = stringCell.IsUnpopulated;
			GC.KeepAlive(this);
			return isUnpopulated;
		}

		[SpecialName]
		[return: MarshalAs(UnmanagedType.U1)]
		public override bool get_IsUnpopulated(string key)
		{
			StringCell stringCell = get_Item(key);
			if (stringCell == null)
			{
				GC.KeepAlive(this);
				return true;
			}
			bool isUnpopulated = stringCell.IsUnpopulated;
			GC.KeepAlive(this);
			return isUnpopulated;
		}

		[SpecialName]
		[return: MarshalAs(UnmanagedType.U1)]
		public override bool get_IsUnpopulated(int index) {
			StringCell stringCell = get_Item(index);
			if (stringCell == null)
			{
				GC.KeepAlive(this);
				return true;
			}
			bool isUnpopulated = stringCell.IsUnpopulated;
			GC.KeepAlive(this);
			return isUnpopulated;
		}

		/// <summary>
		/// Means neither a stored value nor any child; unlike IsNull it does not consult the base.
		/// </summary>
		public override bool IsUnpopulated {
			[return: MarshalAs(UnmanagedType.U1)]
			get {
				return StorageObject == null && Count == 0;
			}
		}

		/// <summary>
		/// Gives -1 for a collection, 0 with no stored value, and otherwise the text length.
		/// StorageObject is read first because it refreshes _StorageCell, which TransientString
		/// then uses. The stored object must be a string or null, since TransientString casts it.
		/// </summary>
		public override int Length {
			get {
				if (IsCollection)
				{
					return -1;
				}
				if (StorageObject == null)
				{
					return 0;
				}
				string transientString = TransientString;
				if (transientString == null)
				{
					GC.KeepAlive(this);
					return 0;
				}
				int length = transientString.Length;
				GC.KeepAlive(this);
				return length;
			}
		}

		public override object LocalObject {
			get {
				return base._Value;
			}
			// Setting a scalar clears every child and points the storage cache at this cell, so
			// later Transient reads find the value without a StorageCell refresh.
			set {
				Clear();
				_Value = value;
				_StorageCell = (StringCell)this;
			}
		}

		public override string LocalValue {
			get {
				if (LocalObject == null)
				{
					return null;
				}
				return (string)_Value;
			}
			set {
				Clear();
				_Value = value;
				_StorageCell = (StringCell)this;
			}
		}

		public override string LocalString {
			get {
				if (LocalObject == null)
				{
					return null;
				}
				// Like LocalValue, but a null cast result is mapped to the empty string.
				string text = (string)_Value;
				if (text == null)
				{
					text = "";
				}
				GC.KeepAlive(this);
				return text;
			}
			set {
				Clear();
				_Value = value;
				_StorageCell = (StringCell)this;
			}
		}

		/// <summary>
		/// Lets StorageCell look through a cell with exactly one child to that child's storage, so
		/// a wrapper around one value reads as that value.
		/// </summary>
		public override bool RecursiveStorage {
			[return: MarshalAs(UnmanagedType.U1)]
			get {
				return _RecursiveStorage;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set {
				_RecursiveStorage = value;
			}
		}

		/// <summary>
		/// Recomputes the cache on every read. Example: with no local value, RecursiveStorage on
		/// and one child holding "abc", this returns the child's own storage cell, so StorageObject
		/// then yields "abc". With two children, or with RecursiveStorage off, it is null. Chains
		/// of single-child cells are followed through the recursive call.
		/// </summary>
		public override StringCell StorageCell {
			get {
				StringCell value = null;
				if (LocalObject != null)
				{
					_StorageCell = (StringCell)this;
				}
				else if (_RecursiveStorage && Count == 1)
				{
					value = null;
					TryGetIndexedValue(0, ref value);
					_StorageCell = value.StorageCell;
				}
				else
				{
					_StorageCell = null;
				}
				return _StorageCell;
			}
		}

		/// <summary>
		/// Reading StorageCell here refreshes _StorageCell before TransientCell is dereferenced,
		/// which is why other members call this getter before any Transient property.
		/// </summary>
		public override object StorageObject {
			get {
				if (StorageCell == null)
				{
					return null;
				}
				return TransientCell._Value;
			}
			// With no storage cell the value becomes local to this cell and clears its children;
			// otherwise it replaces the local object of the storage cell, which may be a child.
			set {
				if (StorageCell == null)
				{
					LocalObject = value;
				}
				else
				{
					this.TransientCell.LocalObject = value;
				}
				GC.KeepAlive(this);
			}
		}

		public override string StorageValue {
			get {
				if (StorageObject == null)
				{
					return null;
				}
				return (string)TransientCell._Value;
			}
			set {
				if (StorageCell == null)
				{
					LocalValue = value;
				}
				else
				{
					this.TransientCell.LocalValue = value;
				}
				GC.KeepAlive(this);
			}
		}

		public override string StorageString {
			get {
				if (StorageObject == null)
				{
					return null;
				}
				string text = (string)TransientCell._Value;
				if (text == null)
				{
					text = "";
				}
				GC.KeepAlive(this);
				return text;
			}
			set {
				if (StorageCell == null)
				{
					LocalString = value;
				}
				else
				{
					this.TransientCell.LocalString = value;
				}
				GC.KeepAlive(this);
			}
		}

		/// <summary>
		/// Calls string.ToUpper with no culture argument, so casing follows the current culture.
		/// Collections and cells with no text give the empty string.
		/// </summary>
		public override string ToUpper {
			get {
				if (IsCollection)
				{
					return "";
				}
				if (StorageObject == null)
				{
					return "";
				}
				string transientString = TransientString;
				if (transientString == null)
				{
					GC.KeepAlive(this);
					return "";
				}
				string result = transientString.ToUpper();
				GC.KeepAlive(this);
				return result;
			}
		}

		/// <summary>
		/// Returns the cache as last set by StorageCell or the Local setters, without recomputing
		/// it. Read it only after StorageCell or StorageObject when the current storage matters.
		/// </summary>
		public override StringCell TransientCell {
			get {
				return _StorageCell;
			}
		}

		public override object TransientObject {
			get {
				if (_StorageCell == null)
				{
					return null;
				}
				return TransientCell._Value;
			}
			// Writes to the cached storage cell if there is one, and otherwise locally; callers
			// refresh the cache first when the target must be current.
			set {
				if (_StorageCell != null)
				{
					this.TransientCell.LocalObject = value;
				}
				else
				{
					LocalObject = value;
				}
			}
		}

		public override string TransientValue {
			get {
				if (_StorageCell == null)
				{
					GC.KeepAlive(this);
					return null;
				}
				return (string)TransientCell._Value;
			}
			set {
				if (_StorageCell != null)
				{
					this.TransientCell.LocalValue = value;
				}
				else
				{
					LocalValue = value;
				}
			}
		}

		/// <summary>
		/// Null when no storage cell is cached. A storage cell holding null gives the empty string,
		/// which keeps Length and concatenation from seeing null.
		/// </summary>
		public override string TransientString {
			get {
				if (_StorageCell == null)
				{
					GC.KeepAlive(this);
					return null;
				}
				string text = (string)TransientCell._Value;
				if (text == null)
				{
					text = "";
				}
				GC.KeepAlive(this);
				return text;
			}
			set {
				if (_StorageCell != null)
				{
					this.TransientCell.LocalString = value;
				}
				else
				{
					LocalString = value;
				}
			}
		}

		/// <summary>
		/// An index equal to the length returns '\0', as a terminator would, so valid indexes run
		/// from 0 to Length inclusive. Collections have Length -1, so every index is out of range
		/// for them. The error message shows the length, or "nullptr" when no transient object
		/// exists.
		/// </summary>
		[IndexerName("Value")]
		public override char this[int index] {
			[return: MarshalAs(UnmanagedType.U2)]
			get {
				int length = Length;
				if (index >= 0 && index <= length)
				{
					if (index == length)
					{
						GC.KeepAlive(this);
						return '\0';
					}
					char result = TransientString[index];
					GC.KeepAlive(this);
					return result;
				}
				string text = ((TransientObject != null) ? length.ToString() : "nullptr");
				IndexOutOfRangeException ex = new IndexOutOfRangeException($"Offset {index} requested on string length of {text}.");
				Diag.Ex(ex);
				throw ex;
			}
			[param: MarshalAs(UnmanagedType.U2)]
			set
			{
				int length = Length;
				if (index >= 0 && index <= length)
				{
					if (index == 0 && value == 0)
					{
						// Written straight to _Value, without clearing children or moving the
						// storage cache.
						_Value = "";
					}
					else if (_StorageCell == null)
					{
						// With no stored value Length was 0, so the index here is 0.
						LocalString = char.ToString(value);
					}
					else if (index == Length)
					{
						// The new text goes to this cell's LocalString, which clears children,
						// even when the old text came from a child storage cell.
						string transientString = TransientString;
						LocalString = transientString + char.ToString(value);
					}
					else
					{
						string transientString = TransientString;
						if (transientString == null)
						{
							InvalidCastException ex = new InvalidCastException("Could not cast stored typr to SysStr^");
							Diag.Ex(ex);
							throw ex;
						}
						// MarshalSetChar builds a new string, because strings cannot be changed in
						// place.
						LocalString = MarshalSetChar(transientString, index, value);
					}
				}
				else
				{
					string text = ((TransientObject != null) ? length.ToString() : "nullptr");
					IndexOutOfRangeException ex = new IndexOutOfRangeException($"Offset {index} requested on string length of {text}.");
					Diag.Ex(ex);
					throw ex;
				}
			}
		}

		/// <summary>
		/// The text with the character at index replaced by value.
		/// </summary>
		private static string MarshalSetChar(string text, int index, char value)
		{
			// The caller guarantees that index is below the text length, so the array store stays
			// in bounds.
			char[] chars = text.ToCharArray();
			chars[index] = value;
			return new string(chars);
		}

		public override ICollection<StringCell> Values {
			get {
				return base.Values;
			}
		}

		[SpecialName]
		public override string op_Implicit() {
			return base.ToString();
		}

		[SpecialName]
		[return: MarshalAs(UnmanagedType.U1)]
		public override bool ToBoolean() {
			return !IsNull;
		}

		/// <summary>
		/// A null cell gives 0. A stored value is converted with Convert.ToInt32, so "42" gives 42
		/// and non-numeric text throws. A cell that is not null yet has no stored value gives 1.
		/// </summary>
		[SpecialName]
		public override int ToInt32() {
			if (IsNull)
			{
				return 0;
			}
			if (StorageObject != null)
			{
				int result = Convert.ToInt32(TransientObject);
				GC.KeepAlive(this);
				return result;
			}
			GC.KeepAlive(this);
			return 1;
		}

		/// <summary>
		/// rhs must be a DynamicStringCell. Its Clone clears this cell and copies rhs's scalar
		/// value or children into it.
		/// </summary>
		[SpecialName]
		public override StringCell op_Assign(StringCell rhs) {
			((DynamicStringCell)rhs).Clone(this);
			return (StringCell)this;
		}

		/// <summary>
		/// The pointer is read as null-terminated text and stored locally, which clears the
		/// children.
		/// </summary>
		[SpecialName]
		public override unsafe StringCell op_Assign(sbyte* rhs) {
			LocalString = new string(rhs);
			return (StringCell)this;
		}

		[SpecialName]
		public override unsafe StringCell op_Assign(char* rhs) {
			LocalString = new string(rhs);
			return (StringCell)this;
		}

		/// <summary>
		/// Zero clears the cell rather than storing 0, and a nonzero number is stored as a boxed
		/// int, not as text. TransientString casts to string, so members that read text, such as
		/// Length, need text to be assigned first; ToInt32 and ++ read the number directly.
		/// </summary>
		[SpecialName]
		public override StringCell op_Assign(int rhs)
		{
			if (rhs != 0)
			{
				LocalObject = rhs;
			}
			else
			{
				Clear();
			}
			return (StringCell)this;
		}

		/// <summary>
		/// True is stored as the boxed number 1 and false clears the cell, matching op_Assign(int).
		/// </summary>
		[SpecialName]
		public override StringCell op_Assign([MarshalAs(UnmanagedType.U1)] bool rhs) {
			if (rhs)
			{
				LocalObject = 1;
			}
			else
			{
				Clear();
			}
			return (StringCell)this;
		}

		[SpecialName]
		public override StringCell op_Assign(string rhs) {
			LocalString = rhs;
			return (StringCell)this;
		}

		/// <summary>
		/// Two scalars concatenate their strings. If either side is a collection, rhs is appended
		/// as an element. A null rhs, or a scalar rhs with no value, leaves this cell unchanged.
		/// </summary>
		[SpecialName]
		public override StringCell op_AdditionAssignment(StringCell rhs) {
			if ((object)rhs == null)
			{
				return (StringCell)this;
			}
			if (!IsCollection && !rhs.IsCollection)
			{
				// Reading rhs.StorageObject refreshes rhs's cache before rhs.TransientString is
				// used.
				if (rhs.StorageObject != null)
				{
					op_AdditionAssignment(rhs.TransientString);
				}
				GC.KeepAlive(this);
				return (StringCell)this;
			}
			Append(rhs);
			return (StringCell)this;
		}

		[SpecialName]
		public override unsafe StringCell op_AdditionAssignment(char* rhs) {
			return op_AdditionAssignment(new string(rhs));
		}

		[SpecialName]
		public override StringCell op_AdditionAssignment(string rhs)
		{
			// A collection gains rhs as a new element. For a scalar, the current text is read
			// after StorageObject refreshes the cache. The joined text is then written back
			// through TransientString, into the storage cell (possibly a child) or locally: "ab"
			// += "cd" gives "abcd", and a cell with no value gives just "cd".
			if (IsCollection)
			{
				Add(rhs);
				return (StringCell)this;
			}
			string text = "";
			if (StorageObject != null)
			{
				text = TransientString;
			}
			TransientString = text + rhs;
			GC.KeepAlive(this);
			return (StringCell)this;
		}

		/// <summary>
		/// The stored object must be a boxed int, as op_Assign(int) leaves it. No value starts from
		/// 0, so the first increment gives 1. The result is stored locally, which clears any
		/// children, and lhs itself is returned.
		/// </summary>
		public static DynamicStringCell operator ++(DynamicStringCell lhs) {
			int value = 0;
			if (lhs.StorageObject != null)
			{
				value = (int)lhs.TransientObject;
			}
			lhs.LocalObject = value + 1;
			return lhs;
		}

		/// <summary>
		/// Builds a new cell of rhs's runtime type, or of lhs's when rhs is null, copies lhs into
		/// it and appends rhs, leaving both operands unchanged. Two nulls give null.
		/// </summary>
		public static StringCell operator +(DynamicStringCell lhs, StringCell rhs) {
			StringCell result;
			if (rhs != null)
			{
				result = (StringCell)rhs.CreateInstance();
			}
			else
			{
				if (lhs == null)
				{
					return null;
				}
				result = (StringCell)lhs.CreateInstance();
			}
			if (lhs != null)
			{
				lhs.CopyTo(result);
			}
			result.op_AdditionAssignment(rhs);
			return result;
		}

		public static unsafe StringCell operator +(DynamicStringCell lhs, sbyte* rhs) {
			return lhs + new string(rhs);
		}

		public static unsafe StringCell operator +(DynamicStringCell lhs, char* rhs) {
			return lhs + new string(rhs);
		}

		public static StringCell operator +(DynamicStringCell lhs, string rhs) {
			// A null lhs gives a plain StringCell holding only rhs. Otherwise lhs is copied with
			// Clone, and the append follows the scalar or collection rules of
			// op_AdditionAssignment(string).
			StringCell result = ((lhs == null) ? new StringCell() : ((StringCell)lhs.CreateInstance()));
			if (lhs != null)
			{
				lhs.Clone(result);
			}
			result.op_AdditionAssignment(rhs);
			return result;
		}

		/// <summary>
		/// The result is a narrow string from Marshal.StringToHGlobalAnsi; the caller owns it and must
		/// free it with Marshal.FreeHGlobal.
		/// </summary>
		public static unsafe sbyte* operator +(sbyte* lhs, DynamicStringCell rhs) {
			string text = new string(lhs);
			// A null rhs, or one with no stored value, adds empty text.
			string rhsText = ((rhs != null) ? ((rhs.StorageObject != null) ? rhs.TransientString : "") : "");
			text = text + rhsText;
			IntPtr intPtr = Marshal.StringToHGlobalAnsi(text);
			return (sbyte*)intPtr.ToPointer();
		}

		/// <summary>
		/// The result comes from Marshal.StringToBSTR, so the caller owns it and frees it with
		/// Marshal.FreeBSTR.
		/// </summary>
		public static unsafe char* operator +(char* lhs, DynamicStringCell rhs) {
			string text = new string(lhs);
			string rhsText = ((rhs != null) ? ((rhs.StorageObject != null) ? rhs.TransientString : "") : "");
			text = text + rhsText;
			IntPtr intPtr = Marshal.StringToBSTR(text);
			return (char*)intPtr.ToPointer();
		}

		/// <summary>
		/// A null lhs concatenates as empty, following string concatenation rules.
		/// </summary>
		public static string operator +(string lhs, DynamicStringCell rhs)
		{
			string text = ((rhs != null) ? ((rhs.StorageObject != null) ? rhs.TransientString : "") : "");
			return lhs + text;
		}

		[SpecialName]
		[return: MarshalAs(UnmanagedType.U1)]
		public static bool op_Inequality(DynamicStringCell lhs, DynamicStringCell rhs) {
			if (lhs.Count != rhs.Count && (lhs.Count > 1 || rhs.Count > 1))
			{
				return true;
			}
			if (lhs.StorageObject != null && rhs.StorageObject == null)
			{
				return true;
			}
			if (lhs.TransientObject == null && rhs.StorageObject != null)
			{
				return true;
			}
			if (lhs.TransientObject != null)
			{
				return lhs.TransientString != rhs.TransientString;
			}
			if (lhs.Count < 1)
			{
				return false;
			}
			if (lhs.IsDictionary != rhs.IsDictionary)
			{
				return true;
			}
			int index = 0;
			// Keys must appear in the same order on both sides. rhs must be a KeyedCellCollection,
			// and its key at each position must match.
			if (lhs.IsDictionary)
			{
				using (IEnumerator<KeyValuePair<string, StringCell>> enumerator = lhs.GetEnumerator())
				{
					while (enumerator.MoveNext())
					{
						KeyValuePair<string, StringCell> current = enumerator.Current;
						if (current.Key != ((KeyedCellCollection)rhs)[index])
						{
							return true;
						}
						StringCell stringCell = rhs.get_Item(current.Key);
						// Identical references, including two nulls, count as equal and skip the
						// deeper check.
						if ((object)current.Value == (object)stringCell)
						{
							index++;
							continue;
						}
						if (current.Value == null || stringCell == null)
						{
							return true;
						}
						// A collection child is compared as a cell, as on the list path.
						if (current.Value.IsCollection ? op_Inequality((DynamicStringCell)current.Value, (DynamicStringCell)stringCell) : stringCell.op_Inequality(current.Value.op_Implicit()))
						{
							return true;
						}
						index++;
					}
					return false;
				}
			}
			index = 0;
			// Children are paired by position. rhs.get_Item returns null for a missing index, so a
			// shorter rhs makes the pair unequal unless the lhs child is also null.
			using (IEnumerator<StringCell> enumerator = lhs.GetListEnumerator())
			{
				while (enumerator.MoveNext())
				{
					StringCell current = enumerator.Current;
					StringCell stringCell = rhs.get_Item(index);
					if ((object)current == (object)stringCell)
					{
						index++;
						continue;
					}
					if (current == null || stringCell == null)
					{
						return true;
					}
					// A collection child has no text of its own, so it is compared as a cell, as
					// op_Equality compares list children.
					if (current.IsCollection ? op_Inequality((DynamicStringCell)current, (DynamicStringCell)stringCell) : stringCell.op_Inequality(current.op_Implicit()))
					{
						return true;
					}
					index++;
				}
				return false;
			}
		}

		[SpecialName]
		[return: MarshalAs(UnmanagedType.U1)]
		public override unsafe bool op_Inequality(char* rhs) {
			if (Count > 1)
			{
				return true;
			}
			return op_Inequality(new string(rhs));
		}

		[SpecialName]
		[return: MarshalAs(UnmanagedType.U1)]
		public override bool op_Inequality(string rhs)
		{
			// More than one child never equals a string. Null and empty are interchangeable: a
			// cell with no text is equal to "" or to null. A cell with text compares ordinally
			// against a non-empty rhs, and an empty side against a non-empty side is unequal.
			if (Count > 1)
			{
				return true;
			}
			bool isNullOrEmpty = IsNullOrEmpty;
			if (isNullOrEmpty)
			{
				if (string.IsNullOrEmpty(rhs))
				{
					GC.KeepAlive(this);
					return false;
				}
			}
			else if (!string.IsNullOrEmpty(rhs))
			{
				bool result = TransientString != rhs;
				GC.KeepAlive(this);
				return result;
			}
			GC.KeepAlive(this);
			return true;
		}

		[SpecialName]
		[return: MarshalAs(UnmanagedType.U1)]
		public static bool op_Equality(DynamicStringCell lhs, int rhs) {
			int value = 0;
			if (lhs != null && lhs.StorageObject != null)
			{
				value = (int)lhs.TransientObject;
			}
			return value == rhs;
		}

		[SpecialName]
		[return: MarshalAs(UnmanagedType.U1)]
		public static bool op_Equality(DynamicStringCell lhs, StringCell rhs) {
			if (lhs == null && rhs == null)
			{
				return true;
			}
			// The local objects are compared by value, so two scalars holding equal but distinct
			// boxed or string objects are equal here, as op_Inequality finds.
			if (lhs != null && rhs != null && lhs.IsNull == rhs.IsNull && lhs.Count == rhs.Count && object.Equals(lhs.LocalObject, ((DynamicStringCell)rhs).LocalObject))
			{
				if (lhs.IsNull)
				{
					return true;
				}
				int index = 0;
				if (lhs.IsDictionary)
				{
					using (IEnumerator<KeyValuePair<string, StringCell>> enumerator = lhs.GetEnumerator())
					{
						while (enumerator.MoveNext())
						{
							KeyValuePair<string, StringCell> current = enumerator.Current;
							// Children are compared by content, as on the list path; two null
							// children are equal.
							if (current.Key != ((KeyedCellCollection)rhs)[index] || !op_Equality((DynamicStringCell)current.Value, rhs.get_Item(current.Key)))
							{
								return false;
							}
							index++;
						}
						return true;
					}
				}
				// Positional children are compared through op_Inequality, so scalar children match
				// by text and collection children are compared recursively.
				int position = 0;
				using (IEnumerator<StringCell> listEnumerator = lhs.GetListEnumerator())
				{
					while (listEnumerator.MoveNext())
					{
						if (op_Inequality((DynamicStringCell)listEnumerator.Current, (DynamicStringCell)rhs.get_Item(position)))
						{
							return false;
						}
						position++;
					}
					return true;
				}
			}
			return false;
		}

		[SpecialName]
		[return: MarshalAs(UnmanagedType.U1)]
		public override unsafe bool op_Equality(char* value) {
			if (Count != 0)
			{
				return false;
			}
			return op_Equality(new string(value));
		}

		[SpecialName]
		[return: MarshalAs(UnmanagedType.U1)]
		public override bool op_Equality(string value) {
			if (Count != 0)
			{
				return false;
			}
			if (LocalObject != null && !(value == null))
			{
				bool result = LocalString == value;
				GC.KeepAlive(this);
				return result;
			}
			GC.KeepAlive(this);
			return false;
		}

		public DynamicStringCell(object value)
			: base(value)
		{
		}

		public unsafe DynamicStringCell(sbyte* value)
			: base(value)
		{
		}

		public unsafe DynamicStringCell(char* value)
			: base(value)
		{
		}

		public DynamicStringCell(string value)
			: base(value)
		{
		}

		public DynamicStringCell(StringCell cell)
			: base(cell)
		{
		}

		public DynamicStringCell(ICollection<KeyValuePair<string, StringCell>> collection)
			: base(collection)
		{
		}

		public DynamicStringCell(string key, StringCell element)
			: base(key, element)
		{
		}

		public DynamicStringCell(ICollection<string> collection)
			: base(collection)
		{
		}

		public DynamicStringCell(ICollection<StringCell> collection)
			: base(collection)
		{
		}

		public DynamicStringCell(int capacity, StringCell element)
			: base(capacity, element)
		{
		}

		public DynamicStringCell(int capacity)
			: base(capacity)
		{
		}

		public DynamicStringCell()
		{
		}

		/// <summary>
		/// Used by the + operators so their results have this runtime type.
		/// </summary>
		public override object CreateInstance() {
			return new DynamicStringCell();
		}

		/// <summary>
		/// The target must be a DynamicStringCell and is cleared first. For a scalar, the stored
		/// object reference is assigned to the target; for a collection, the base copies the
		/// children.
		/// </summary>
		public override void Clone(object cloneObject) {
			DynamicStringCell target = (DynamicStringCell)cloneObject;
			target.Clear();
			if (!IsCollection)
			{
				target._Value = base._Value;
			}
			else
			{
				base.Clone(target);
			}
		}

		/// <summary>
		/// lhs goes through ToInt32, so a null cell counts as 0 and text "10" minus 3 gives 7. The
		/// result is a plain int, not a cell.
		/// </summary>
		public static int operator -(DynamicStringCell lhs, int rhs) {
			int value = 0;
			if (lhs != null)
			{
				value = lhs.ToInt32();
			}
			return value - rhs;
		}
	}
}
