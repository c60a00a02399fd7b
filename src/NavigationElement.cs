/*
 * Holds the state of one wizard navigation button as read-only dependency properties. Bindings can
 * observe changes, but only this assembly can write them, through the internal setters and private
 * keys. WizardControl resets each element from its position and DefaultText on every activation,
 * and pages then adjust it through their context.
 */
using System.Windows;

namespace Wizard
{
    public class NavigationElement : DependencyObject {
        /// <summary>
        /// Text starts as the default caption, IsEnabled starts false and IsVisible starts true,
        /// until the wizard first updates the element.
        /// </summary>
        internal NavigationElement(string defaultText) {
            DefaultText = defaultText;
            Text = defaultText;
        }
        /// <summary>
        /// This is a plain property, not a dependency property, and is used to restore Text after a
        /// page has changed it.
        /// </summary>
        internal string DefaultText { get; }
        public bool IsEnabled {
            get { return (bool)GetValue(IsEnabledProperty); }
            internal set { SetValue(IsEnabledPropertyKey, value); }
        }
        public bool IsVisible {
            get { return (bool)GetValue(IsVisibleProperty); }
            internal set { SetValue(IsVisiblePropertyKey, value); }
        }
        public string Text {
            get { return (string)GetValue(TextProperty); }
            internal set { SetValue(TextPropertyKey, value); }
        }

        private static readonly DependencyPropertyKey IsEnabledPropertyKey =
            DependencyProperty.RegisterReadOnly("IsEnabled", typeof(bool), typeof(NavigationElement),
                new PropertyMetadata(false));
        public static readonly DependencyProperty IsEnabledProperty =
            IsEnabledPropertyKey.DependencyProperty;
        private static readonly DependencyPropertyKey IsVisiblePropertyKey =
            DependencyProperty.RegisterReadOnly("IsVisible", typeof(bool), typeof(NavigationElement),
                new PropertyMetadata(true));
        public static readonly DependencyProperty IsVisibleProperty =
            IsVisiblePropertyKey.DependencyProperty;
        private static readonly DependencyPropertyKey TextPropertyKey =
            DependencyProperty.RegisterReadOnly("Text", typeof(string), typeof(NavigationElement),
                new PropertyMetadata(null));
        public static readonly DependencyProperty TextProperty =
            TextPropertyKey.DependencyProperty;
    }
}
