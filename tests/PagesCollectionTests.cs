/*
 * Tests PagesCollection as a list that tracks a current page. AddCurrent appends an item and makes
 * it current. ReplaceCurrent overwrites the current item in place, and it throws without changing
 * the list when the current page is not in it. CurrentPage raises PropertyChanged only when its
 * value actually changes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Xunit;

namespace Wizard.Tests
{
    public class PagesCollectionTests {
        [Fact]
        public void AddCurrentAppendsAndReplaceCurrentTakesTheCurrentSlot() {
            var pages = new PagesCollection<string>();
            pages.AddCurrent("A");
            pages.AddCurrent("B");
            pages.AddCurrent("C");
            Assert.Equal(new[] { "A", "B", "C" }, pages);
            Assert.Equal("C", pages.CurrentPage);

            // B sits at index 1, so X replaces it there and C keeps its place.
            pages.CurrentPage = "B";
            pages.ReplaceCurrent("X");
            Assert.Equal(new[] { "A", "X", "C" }, pages);
            Assert.Equal("X", pages.CurrentPage);
        }

        [Fact]
        public void ReplaceCurrentThrowsWhenCurrentPageIsAbsent() {
            var pages = new PagesCollection<string> { "A" };
            // Assigning a page that is not in the list does not throw; only ReplaceCurrent does.
            pages.CurrentPage = "B";
            Assert.Throws<ArgumentException>(() => pages.ReplaceCurrent("X"));
            Assert.Equal(new[] { "A" }, pages);
        }

        [Fact]
        public void CurrentPageNotifiesOnlyRealChanges() {
            var pages = new PagesCollection<string> { "A" };
            var changed = new List<string>();
            ((INotifyPropertyChanged)pages).PropertyChanged += (sender, e) => changed.Add(e.PropertyName);
            // The initializer uses Add, not AddCurrent, so this first assignment is a real change
            // and the second is not.
            pages.CurrentPage = "A";
            pages.CurrentPage = "A";
            Assert.Equal(new[] { "CurrentPage" }, changed);
        }
    }
}
