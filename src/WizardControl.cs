/*
 * Selector whose items are wizard pages, moved between by WizardButtons clicks. A selection change
 * resets the navigation elements from the selected position, detaches the previous page context
 * and hands a new one to the selected page if it implements IPage. An items change does the same
 * when items are added directly rather than through ItemsSource. The Invoke methods first let the
 * current page veto through its Navigating events, then change SelectedIndex or close the window.
 */
using System;
using System.Collections;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

namespace Wizard
{
    public class WizardControl : Selector
    {
        private static readonly DependencyPropertyKey IsNavigatingBackPropertyKey =
            DependencyProperty.RegisterReadOnly("IsNavigatingBack", typeof(bool), typeof(WizardControl),
                new PropertyMetadata(false));
        public static readonly DependencyProperty IsNavigatingBackProperty =
            IsNavigatingBackPropertyKey.DependencyProperty;
        public static readonly DependencyProperty CloseWindowOnFinishProperty =
            DependencyProperty.Register("CloseWindowOnFinish", typeof(bool), typeof(WizardControl), 
            new PropertyMetadata(false));
        public static readonly DependencyProperty CloseWindowOnCancelProperty =
            DependencyProperty.Register("CloseWindowOnCancel", typeof(bool), typeof(WizardControl), 
            new PropertyMetadata(false));

        static WizardControl() {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(WizardControl),
                new FrameworkPropertyMetadata(typeof(WizardControl)));
        }

        protected override void OnItemsChanged(System.Collections.Specialized.NotifyCollectionChangedEventArgs e) {
            base.OnItemsChanged(e);
            // Any change to the items clears the back-navigation flag.
            IsNavigatingBack = false;
            // Static pages added or removed after the selection change the selected page's
            // buttons, so it is activated again with them reset.
            if(ArePagesStatic && SelectedIndex != -1) ActivateSelectedPage();
            EnsureDefaultSelection();
        }
        /// <summary>
        /// Selecting index 0 when nothing is selected raises a selection change, which activates
        /// the first page.
        /// </summary>
        private void EnsureDefaultSelection() {
            if(SelectedIndex == -1 && Items.Count > 0) SelectedIndex = 0;
        }

        /// <summary>
        /// Enabled always equals visible, and texts return to their defaults, with Cancel always
        /// shown. For three pages, index 0 shows only Next, index 1 shows Back and Next, and index
        /// 2 shows Back and Finish; a single page shows just Finish.
        /// </summary>
        private void UpdateNavigationElements() {
            UpdateBackElement();
            UpdateNextElement();
            UpdateFinishElement();
            UpdateCancelElement();
        }
        private void UpdateCancelElement() {
            NavigationElements.Cancel.IsEnabled = true;
            NavigationElements.Cancel.IsVisible = true;
            NavigationElements.Cancel.Text = NavigationElements.Cancel.DefaultText;
        }
        private void UpdateFinishElement() {
            bool isVisible = SelectedIndex + 1 == Items.Count;
            NavigationElements.Finish.IsEnabled = isVisible;
            NavigationElements.Finish.IsVisible = isVisible;
            NavigationElements.Finish.Text = NavigationElements.Finish.DefaultText;
        }
        private void UpdateNextElement() {
            bool isVisible = SelectedIndex + 2 <= Items.Count;
            NavigationElements.Next.IsEnabled = isVisible;
            NavigationElements.Next.IsVisible = isVisible;
            NavigationElements.Next.Text = NavigationElements.Next.DefaultText;
        }
        private void UpdateBackElement() {
            bool isVisible = SelectedIndex > 0;
            NavigationElements.Back.IsEnabled = isVisible;
            NavigationElements.Back.IsVisible = isVisible;
            NavigationElements.Back.Text = NavigationElements.Back.DefaultText;
        }

        public bool IsNavigatingBack {
            get { return (bool)GetValue(IsNavigatingBackProperty); }
            private set { SetValue(IsNavigatingBackPropertyKey, value); }
        }
        public bool CloseWindowOnFinish {
            get { return (bool)GetValue(CloseWindowOnFinishProperty); }
            set { SetValue(CloseWindowOnFinishProperty, value); }
        }
        public bool CloseWindowOnCancel {
            get { return (bool)GetValue(CloseWindowOnCancelProperty); }
            set { SetValue(CloseWindowOnCancelProperty, value); }
        }
        public NavigationElementsCollection NavigationElements { get; } = new NavigationElementsCollection();

        private PageContext _currentNavigator;
        protected override void OnSelectionChanged(SelectionChangedEventArgs e) {
            base.OnSelectionChanged(e);
            ActivateSelectedPage();
        }
        /// <summary>
        /// The old context is detached before the reset and the new one is created after it. The
        /// page's OnActivated therefore runs on freshly reset elements and its changes stick, while
        /// any context it kept from an earlier activation now throws.
        /// </summary>
        private void ActivateSelectedPage() {
            _currentNavigator?.DetachFromWizard();
            _currentNavigator = null;
            UpdateNavigationElements();
            _currentNavigator = new PageContext(this);
            (SelectedItem as IPage)?.OnActivated(_currentNavigator);
        }
        private bool ArePagesStatic { get { return ItemsSource == null; } }
        internal void InvokeBack() {
            // With no current context the nullable result is null and ?? false lets navigation
            // proceed; a cancelling handler makes this return.
            if(!_currentNavigator?.ConfirmNavigatingBack() ?? false) 
                return;
            if(SelectedIndex > 0) {
                // This is set before the index moves, so the page activated by that change can
                // read the direction.
                IsNavigatingBack = true;
                SelectedIndex--;
                // ItemsSource must implement IList, else this cast throws. The last item is
                // removed whatever page it is; for example, going back from index 2 of [A, B, C]
                // selects B and leaves [A, B].
                if(!ArePagesStatic) ((IList)ItemsSource).RemoveAt(((IList)ItemsSource).Count - 1);
            }
        }
        internal void InvokeNext() {
            if(!_currentNavigator?.ConfirmNavigatingNext() ?? false) 
                return;
            if(SelectedIndex + 1 < Items.Count) {
                IsNavigatingBack = false;
                SelectedIndex++;
            }
        }
        internal void InvokeFinish() {
            if(!_currentNavigator?.ConfirmNavigatingFinish() ?? false)
                return;
            // Closing requires the control to be inside a Window; without the flag, Finish only
            // raises its event.
            if(CloseWindowOnFinish) Window.GetWindow(this).Close();
        }
        internal void InvokeCancel() {
            if(!_currentNavigator?.ConfirmNavigatingCancel() ?? false)
                return;
            if(CloseWindowOnCancel) Window.GetWindow(this).Close();
        }
    }
}
