/*
 * Observable list of pages that also tracks a current page, raising PropertyChanged only when that
 * page actually changes.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;

namespace Wizard
{
    public  class PagesCollection<TItem> : ObservableCollection<TItem> {
        private TItem _currentPage;

        public TItem CurrentPage {
            get => _currentPage;
            set {
                if(!Equals(_currentPage, value)) {
                    _currentPage = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(CurrentPage)));
                }
            }
        }

        public void AddCurrent(TItem newPage) {
            Add(newPage);
            CurrentPage = newPage;
        }
        /// <summary>
        /// CurrentPage must be in the list, else this throws ArgumentException. For [A, B, C] with
        /// B current, inserting N at index 1 gives [A, N, B, C], then removing B leaves [A, N, C].
        /// </summary>
        public void ReplaceCurrent(TItem newPage) {
            int idx = IndexOf(CurrentPage);
            if(idx == -1) throw new ArgumentException();
            Insert(idx, newPage);
            Remove(CurrentPage);
            CurrentPage = newPage;
        }
    }
}
