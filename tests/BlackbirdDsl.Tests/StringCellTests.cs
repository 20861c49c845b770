/*
 * Exercises StringCell, which holds a text, an ordered list or an ordered keyed table of cells,
 * through building, editing, comparing, converting, searching, slicing and printing. Keys match
 * ignoring case, a key can hold several values, and get_Item(key, index) reaches each of them.
 * Several operators are called by their method names, as op_Assign or op_AdditionAssignment, and
 * casts to DynamicStringCell select its comparison and pointer operators. The helpers List and
 * Keyed build the usual inputs: a list of texts and the table x=1, y=2, z=3.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using CellStrings;
using Xunit;

namespace BlackbirdDsl.Tests
{
    public class StringCellTests
    {
        /// <summary>
        /// Adds each text in order, so the list keys are 0, 1, 2 and so on.
        /// </summary>
        private static StringCell List(params string[] values)
        {
            StringCell list = new StringCell();
            foreach (string value in values)
                list.Add(value);
            return list;
        }

        /// <summary>
        /// The indexer and set_Item, called by name, each store one value under a key here.
        /// </summary>
        private static StringCell Keyed()
        {
            StringCell keyed = new StringCell();
            keyed["x"] = "1";
            keyed["y"] = "2";
            keyed.set_Item("z", (StringCell)"3");
            return keyed;
        }

        [Fact]
        public void BuildsAndReadsListsKeyedTablesAndPaths()
        {
            StringCell list = List("a", "b");
            // Adding a cell made from a text gives a third item, as adding the text does.
            list.Add(new StringCell("c"));
            Assert.Equal(3, list.Count);
            Assert.Equal("b", (string)list[1]);
            // A list reports its positions as its keys, in text form.
            Assert.Equal(new[] { "0", "1", "2" }, list.Keys);

            StringCell keyed = Keyed();
            // Adding twice under w keeps both values under one key: get_Item("w", 0) reads 4, and
            // get_Item("w", 1) returns the same list instance.
            keyed.Add("w", "4");
            keyed.Add("w", list);
            Assert.Equal(new[] { "x", "y", "z", "w" }, keyed.Keys);
            // Y finds y because key lookup ignores case.
            Assert.Equal("2", (string)keyed["Y"]);
            Assert.Equal("y", keyed.get_Key(1));
            Assert.Equal("4", (string)keyed.get_Item("w", 0));
            Assert.Same(list, keyed.get_Item("w", 1));
            StringCell found = null;
            Assert.True(keyed.TryGetValue("Z", ref found));
            Assert.Equal("3", (string)found);
            // Values holds four entries, one per key, although w holds two values.
            Assert.Equal(4, keyed.Values.Count);

            StringCell paths = new StringCell();
            // Two keys build the nested entry a then b; a key and an index put the value at that
            // index under n.
            paths.set_Item("a", "b", (StringCell)"v");
            paths.set_Item("n", 0, (StringCell)"p");
            Assert.Equal("v", (string)paths.get_Item("a", "b"));
            Assert.Equal("p", (string)paths.get_Item("n", 0));

            List<string> walked = new List<string>();
            // Each step yields a ReplicaKey: Named is true with the key as Segment for the table
            // and false for the list, and Ordinal counts from 0 in both.
            foreach (KeyValuePair<ReplicaKey, StringCell> entry in keyed.ReplicaKeyEnumerator)
                walked.Add(entry.Key.Named + " " + entry.Key.Ordinal + " " + entry.Key.Segment);
            foreach (KeyValuePair<ReplicaKey, StringCell> entry in list.ReplicaKeyEnumerator)
                walked.Add(entry.Key.Named + " " + entry.Key.Ordinal + " " + (string)entry.Value);
            Assert.Equal(new[] { "True 0 x", "True 1 y", "True 2 z", "True 3 w", "False 0 a", "False 1 b", "False 2 c" }, walked);
        }

        [Fact]
        public void EditsListsAndKeyedTables()
        {
            StringCell list = List("a", "b", "c");
            // Traced: a,b,c, then i inserted at 1 gives a,i,b,c, removing position 0 gives i,b,c,
            // and popping returns c, leaving i,b.
            list.Insert(1, (StringCell)"i");
            list.RemoveAt(0);
            Assert.Equal("c", (string)list.ArrayPop());
            Assert.Equal("i,b", list.Implode(","));
            list.Append(List("d", "e"));
            Assert.Equal("i,b,d,e", list.Implode(","));
            // ArraySlice(1, 2, false) takes two items from position 1 of i,b,d,e, which gives b,d.
            Assert.Equal("b,d", ((StringCell)list.ArraySlice(1, 2, false)).Implode(","));
            // + gives a new list with the items of both sides in order.
            Assert.Equal("i,b,d,e,i,b,d,e", (list + list).Implode(","));

            StringCell keyed = Keyed();
            // Insert(1, "i", "I") gives x,i,y,z; removing y and then position 0 leaves i,z.
            keyed.Insert(1, "i", "I");
            Assert.True(keyed.Remove("y"));
            keyed.RemoveAt(0);
            Assert.Equal(new[] { "i", "z" }, keyed.Keys);
            keyed.Merge(List("m"));
            Assert.Equal("m,I,3", keyed.Implode(","));

            // The clone and the copy both keep their entries after the source is cleared, and
            // copy["I"] finds key i because keys ignore case.
            StringCell clone = (StringCell)keyed.Clone();
            StringCell copy = new StringCell();
            keyed.CopyTo(copy);
            keyed.Clear();
            Assert.Equal(0, keyed.Count);
            Assert.Equal("m,I,3", clone.Implode(","));
            Assert.Equal("I", (string)copy["I"]);

            StringCell text = "ab";
            // op_AdditionAssignment on a text cell appends the text.
            text.op_AdditionAssignment("cd");
            Assert.Equal("abcd", (string)text);
            unsafe
            {
                // An ANSI pointer to ab plus a text cell gives a new unmanaged string abcd, which
                // is freed with FreeHGlobal like the source block.
                IntPtr narrow = Marshal.StringToHGlobalAnsi("ab");
                sbyte* joined = (sbyte*)narrow + (DynamicStringCell)(StringCell)"cd";
                Assert.Equal("abcd", new string(joined));
                Marshal.FreeHGlobal((IntPtr)joined);
                Marshal.FreeHGlobal(narrow);
            }
        }

        [Fact]
        public void ComparesAndConverts()
        {
            StringCell text = "abc";
            // op_Equality and op_Inequality, called by name, compare the cell with a plain string.
            Assert.True(text.op_Equality("abc"));
            Assert.True(text.op_Inequality("abd"));
            // Lists with the same items compare equal, and a differing item makes them unequal.
            Assert.True((DynamicStringCell)List("a", "b") == List("a", "b"));
            Assert.True((DynamicStringCell)List("a", "b") != (DynamicStringCell)List("a", "c"));
            StringCell nested = new StringCell();
            // Nested lists built with set_Item(0, index) compare equal when their contents match,
            // as do two separately built tables with a list under w.
            nested.set_Item(0, 0, (StringCell)"a");
            nested.set_Item(0, 1, (StringCell)"b");
            StringCell same = new StringCell();
            same.set_Item(0, 0, (StringCell)"a");
            same.set_Item(0, 1, (StringCell)"b");
            Assert.True((DynamicStringCell)nested == same);
            Assert.False((DynamicStringCell)nested != (DynamicStringCell)same);
            // new string('a', 2) is a separate instance from the literal, so the match is by text
            // and not by reference.
            Assert.True((DynamicStringCell)(StringCell)new string('a', 2) == (StringCell)"aa");
            Func<StringCell> table = () => { StringCell keyed = Keyed(); keyed["w"] = List("a", "b"); return keyed; };
            Assert.True((DynamicStringCell)table() == table());
            Assert.False((DynamicStringCell)table() != (DynamicStringCell)table());

            // Implicit conversions run to string, from and to int, and to bool; an empty cell
            // converts to false.
            string asString = text;
            StringCell number = 0;
            int asInt = (StringCell)"42";
            bool asBool = new StringCell();
            // ++ on a cell holding 0 counts up, so two steps give 2.
            number++;
            number++;
            Assert.Equal("abc", asString);
            Assert.Equal(2, number.ToInt32());
            Assert.Equal(42, asInt);
            Assert.False(asBool);

            StringCell assigned = new StringCell();
            // op_Assign fills the empty cell with the table's values, which join as 1,2,3.
            assigned.op_Assign(Keyed());
            Assert.Equal("1,2,3", assigned.Implode(","));

            Assert.True(new StringCell().IsNull);
            Assert.True(((StringCell)"").IsNullOrEmpty);
            // get_IsUnpopulated is true for the absent key q, and get_IsNull is false for X
            // because it matches x.
            Assert.True(Keyed().get_IsUnpopulated("q"));
            Assert.False(Keyed().get_IsNull("X"));
        }

        [Fact]
        public void PrintsCells()
        {
            // Implode without a separator joins directly to " a b"; Trim, Trimmed and ToString all
            // give a, while ToUpper keeps the spaces.
            StringCell cell = List(" a ", "b");
            Assert.Equal(" a b", cell.Implode());
            Assert.Equal(" a ,b", cell.Implode(","));
            Assert.Equal("a", cell[0].Trim());
            Assert.Equal(" A ", cell[0].ToUpper);
            Assert.Equal("a", cell[0].Trimmed());
            Assert.Equal("a", cell[0].ToString());

            // Console output is redirected to capture PrintCell and is restored in finally even if
            // printing throws.
            TextWriter original = Console.Out;
            StringWriter printed = new StringWriter();
            Console.SetOut(printed);
            try
            {
                List("a", "").PrintCell("list");
                Keyed().PrintCell("keyed");
            }
            finally
            {
                Console.SetOut(original);
            }
            // Each entry is printed as [key] => value after a blank line, with inner entries
            // indented three spaces and an empty text shown as ''. \r is removed so the check does
            // not depend on the newline convention.
            Assert.Equal("\n[list] => List(2)\n\n   [0] => a\n\n   [1] => ''\n\n[keyed] => Dictionary(3)\n\n   [x] => 1\n\n   [y] => 2\n\n   [z] => 3\n",
                printed.ToString().Replace("\r", ""));
        }

        [Fact]
        public void AddsCellsAsCellsAndAppendsWithoutThrowing()
        {
            StringCell list = List("a", "b");
            StringCell root = new StringCell();
            // Adding a list under a key stores the list cell itself as one value, not its items.
            root.Add("k", list);
            Assert.Same(list, root.get_Item("k", 0));

            StringCell joined = List("a", "b");
            joined.op_AdditionAssignment(List("c", "d"));
            // Appending a list adds its items, and appending null adds nothing and does not throw.
            joined.op_AdditionAssignment((StringCell)null);
            Assert.Equal("a,b,c,d", joined.Implode(","));
        }

        [Fact]
        public void RemovesOneEntryAndKeepsTheCount()
        {
            StringCell keyed = Keyed();
            // RemoveAt(1) on a table removes y, the entry at position 1.
            keyed.RemoveAt(1);
            Assert.Equal(new[] { "x", "z" }, keyed.Keys);

            StringCell list = List("a", "b", "c");
            // RemoveValue removes the one entry given, so the count drops from 3 to 2.
            Assert.True(list.RemoveValue(list[1]));
            Assert.Equal(2, list.Count);
            Assert.Equal("a,c", list.Implode(","));

            StringCell equalTexts = new StringCell();
            equalTexts["x"] = "1";
            equalTexts["y"] = "1";
            // With two equal texts, only y, the entry given, is removed, and x stays.
            Assert.True(equalTexts.RemoveValue(equalTexts["y"]));
            Assert.Equal(new[] { "x" }, equalTexts.Keys);
            StringCell collections = new StringCell();
            collections["a"] = List("p", "q");
            collections["n"] = List("r");
            collections["s"] = "t";
            // Removing one list value leaves the other list and the text in place.
            Assert.True(collections.RemoveValue(collections["n"]));
            Assert.Equal(new[] { "a", "s" }, collections.Keys);
        }

        [Fact]
        public void ReplacesAKeyedEntryByPosition()
        {
            StringCell keyed = Keyed();
            // Setting by position on a table replaces the value of y and keeps the key order.
            keyed[1] = "B";
            Assert.Equal(new[] { "x", "y", "z" }, keyed.Keys);
            Assert.Equal("B", (string)keyed["y"]);
        }

        [Fact]
        public void CopiesKeepEveryValueAndIgnoreKeyCase()
        {
            StringCell grouped = new StringCell();
            grouped.Add("x", "1");
            grouped.Add("y", "2");
            StringCell copy = new StringCell();
            grouped.CopyTo(copy);
            // CopyTo keeps each value under its key, read back in any case, and + of two tables
            // still has 2 first under y.
            Assert.Equal("1", (string)copy.get_Item("X", 0));
            Assert.Equal("2", (string)(grouped + grouped).get_Item("y", 0));
        }

        [Fact]
        public void SearchesMatchByText()
        {
            StringCell list = List("a", "b", "c");
            Assert.True(list.Contains("b"));
            // IndexOf and KeyOf match by text; no match gives -1 or null.
            Assert.Equal(2, list.IndexOf("c"));
            Assert.Equal(-1, list.IndexOf("q"));
            Assert.Equal("y", Keyed().KeyOf("2"));
            Assert.Null(Keyed().KeyOf("q"));
            // InArray holds for the same texts in another order and fails once one of them is
            // replaced by q.
            Assert.True(list.InArray(new List<StringCell> { "c", "b", "a" }));
            Assert.False(list.InArray(new List<StringCell> { "c", "b", "q" }));
        }

        [Fact]
        public void SlicesFromAnyPosition()
        {
            Assert.Equal("a,b", ((StringCell)List("a", "b", "c").ArraySlice(0, 2, false)).Implode(","));
            // A length of -1 runs to the end, and true as the last argument keeps the keys y and
            // z.
            Assert.Equal("2,3", ((StringCell)Keyed().ArraySlice(1, -1, false)).Implode(","));
            StringCell kept = Keyed().ArraySlice(1, -1, true);
            Assert.Equal(new[] { "y", "z" }, kept.Keys);
            Assert.Equal("2,3", kept.Implode(","));
        }

        [Fact]
        public void KeysAndValuesFollowTheKeyOrder()
        {
            Assert.Equal(new[] { "0" }, List("a").Keys);
            StringCell keyed = Keyed();
            keyed.Insert(1, "i", "I");
            Assert.Equal(new[] { "1", "I", "2", "3" }, keyed.Values.Select(value => (string)value));
        }

        [Fact]
        public void KeysMatchIgnoringCase()
        {
            StringCell keyed = Keyed();
            // Setting Y when y exists moves the entry to the end, still keyed y, with the value 9.
            keyed["Y"] = "9";
            Assert.Equal(new[] { "x", "z", "y" }, keyed.Keys);
            Assert.Equal("9", (string)keyed["y"]);
            // After that move, z is at position 1.
            Assert.Equal(1, keyed.Index("Z"));
            // Inserting Z when z exists replaces that entry and moves it to position 0: the values
            // become 8,1,9 and the key stays z.
            keyed.Insert(0, "Z", (StringCell)"8");
            Assert.Equal("8,1,9", keyed.Implode(","));
            Assert.True(keyed.Remove("X"));
            Assert.Equal(new[] { "z", "y" }, keyed.Keys);

            StringCell lone = new StringCell();
            lone["k"] = "v";
            // On a one-entry table, the same kind of insert only replaces the value and keeps key
            // k.
            lone.Insert(0, "K", (StringCell)"w");
            Assert.Equal(new[] { "k" }, lone.Keys);
            Assert.Equal("w", lone.Implode());
        }

        [Fact]
        public void InsertAfterMakesAListOrALoneEntryKeyed()
        {
            StringCell list = List("a", "b", "c");
            // InsertAfter turns the list into a table with keys w, 0, 1, 2, and the new value 4
            // comes first.
            list.InsertAfter("b", "w", (StringCell)"4");
            Assert.Equal(new[] { "w", "0", "1", "2" }, list.Keys);
            Assert.Equal("4,a,b,c", list.Implode(","));

            StringCell lone = new StringCell();
            lone["k"] = "v";
            // Without a key, the inserted value on a one-entry table gets key 1 after k.
            lone.InsertAfter("b", (StringCell)"i");
            Assert.Equal(new[] { "k", "1" }, lone.Keys);
            Assert.Equal("v,i", lone.Implode(","));
        }

        [Fact]
        public void InsertsDropTheScalarAsAddDoes()
        {
            // Each of the four inserts into a text cell drops the text and leaves only the
            // inserted i, as Add does.
            Action<StringCell>[] edits =
            {
                cell => cell.Insert(0, (StringCell)"i"),
                cell => cell.Insert(0, "k", (StringCell)"i"),
                cell => cell.InsertAfter("b", (StringCell)"i"),
                cell => cell.InsertAfter("b", "k", (StringCell)"i"),
            };
            foreach (Action<StringCell> edit in edits)
            {
                StringCell cell = "abc";
                edit(cell);
                Assert.Null(cell.ToString());
                Assert.Equal("i", cell.Implode());
            }
        }

        [Fact]
        public void ImplodeWritesNoSeparatorForNullCells()
        {
            // A null cell in a list is skipped by Implode along with its separator, which gives
            // a,b.
            StringCell list = List("a");
            list.Add(new StringCell());
            list.Add("b");
            Assert.Equal("a,b", list.Implode(","));
        }
    }
}
