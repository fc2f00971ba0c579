using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using FormControls;
using Xunit;

namespace RvDeepClean.Tests
{
    public class FormControlsTests
    {
        class Item : CheckableItem
        {
            public string Name;
        }

        /// <summary>
        /// A capitalised name marks the item as checked; names are stored in lower case, so "B"
        /// becomes a checked "b".
        /// </summary>
        static ObservableCollection<Item> Items(params string[] names) =>
            new ObservableCollection<Item>(names.Select(n => new Item { Name = n.ToLower(), IsChecked = char.IsUpper(n[0]) }));

        static string Names(ObservableCollection<Item> items) => string.Concat(items.Select(i => i.Name));

        [Fact]
        public void MoveCheckedShiftsEachCheckedItemOneStepUntilOneIsAtTheEdge()
        {
            var items = Items("a", "B", "c", "D");
            items.MoveUpChecked();
            // In a B c D, moving up swaps B with a and D with c, giving badc; moving down undoes
            // it.
            Assert.Equal("badc", Names(items));
            items.MoveDownChecked();
            Assert.Equal("abcd", Names(items));

            var edge = Items("B", "a", "D");
            // B is already at the edge, so nothing moves, not even D. Going down, D blocks in the
            // same way.
            edge.MoveUpChecked();
            Assert.Equal("bad", Names(edge));
            edge = Items("B", "a", "D");
            edge.MoveDownChecked();
            Assert.Equal("bad", Names(edge));
        }

        [Fact]
        public void RemoveCheckedKeepsOnlyUncheckedItems()
        {
            var items = Items("A", "b", "C", "D", "e");
            items.RemoveChecked();
            Assert.Equal("be", Names(items));
        }

        [Fact]
        public void CollectRecordsReturnsCheckedSelectableLeavesAtAnyDepth()
        {
            // The parent is checked but has children, so its 9 is not collected. 3 is unchecked, 4
            // is not selectable and 5 is indeterminate.
            var parent = new FieldRule { Value = 9, IsChecked = true };
            parent.Child.Add(new FieldRule { Value = 2, IsChecked = true, Parent = parent });
            parent.Child.Add(new FieldRule { Value = 3, Parent = parent });
            parent.Child.Add(new FieldRule { Value = 4, IsChecked = true, IsSelectable = false, Parent = parent });
            parent.Child.Add(new FieldRule { Value = 5, IsChecked = null, Parent = parent });
            var records = new RecordSet(new List<FieldRule> { new FieldRule { Value = 1, IsChecked = true }, parent });

            Assert.Equal(new object[] { 1, 2 }, records.CollectRecords());
        }

        [Fact]
        public void MatchesRuleAcceptsOnlyNumbersOfTheAcceptedTypes()
        {
            // The invariant culture makes "-1.5" parse with a dot on any machine.
            CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
            Assert.False(((string)null).MatchesRule(RuleKind.Number));
            Assert.False("abc".MatchesRule(RuleKind.Number));
            // An empty string passes the rule.
            Assert.True("".MatchesRule(RuleKind.Positive));
            Assert.True("-1.5".MatchesRule(RuleKind.Number));
            Assert.False("1.5".MatchesRule(RuleKind.Integer));
            // Combined flags must all hold, so a negative number fails Positive.
            Assert.False("-2".MatchesRule(RuleKind.Positive | RuleKind.Integer));
            Assert.True("2".MatchesRule(RuleKind.Positive | RuleKind.Integer));
        }
    }
}
