/*
 * Lets a page read and set one navigation element's caption and state, first checking that its
 * context is still current. State folds the two flags into one value, and hidden wins over
 * disabled, so a hidden element reads Hidden whatever IsEnabled holds.
 */
using System;

namespace Wizard
{
    internal class PageElement : IPageElement {
        private readonly PageContext _pageContext;
        private readonly NavigationElement _element;

        public PageElement(PageContext pageContext, NavigationElement element) { 
            _pageContext = pageContext;
            _element = element;
        }

        public string Text {
            get { _pageContext.Validate(); return _element.Text; }
            set { _pageContext.Validate(); _element.Text = value; }
        }
        public NavigationElementState State {
            get {
                _pageContext.Validate();
                if(!_element.IsVisible) return NavigationElementState.Hidden;
                if(!_element.IsEnabled) return NavigationElementState.Disabled;
                return NavigationElementState.Enabled;
            }
            // Hidden also clears IsEnabled, so each state maps to a single pair of flags; a value
            // outside the three named members, such as a cast integer, throws ArgumentException.
            set {
                _pageContext.Validate();
                switch(value) {
                    case NavigationElementState.Enabled:
                        _element.IsEnabled = true;
                        _element.IsVisible = true;
                        break;
                    case NavigationElementState.Disabled:
                        _element.IsEnabled = false;
                        _element.IsVisible = true;
                        break;
                    case NavigationElementState.Hidden:
                        _element.IsEnabled = false;
                        _element.IsVisible = false;
                        break;
                    default:
                        throw new ArgumentException();
                }
            }
        }
    }
}
