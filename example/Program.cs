/*
 * Builds a three-page wizard, puts it in a window and runs it as a WPF application. Each page is a
 * WPF element that also implements IPage, and it gets an IPageContext in OnActivated. Through that
 * context a page can change the navigation buttons or handle navigation events. The name page uses
 * this to block moving forward while its box is empty.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using Wizard;

namespace Example
{
    internal static class Program {
        /// <summary>
        /// WPF needs its UI thread in a single-threaded apartment, and creating the window on any
        /// other thread throws.
        /// </summary>
        [STAThread]
        private static void Main() {
            var wizard = new WizardControl { CloseWindowOnFinish = true, CloseWindowOnCancel = true };
            wizard.Items.Add(new WelcomePage());
            wizard.Items.Add(new NamePage());
            wizard.Items.Add(new LastPage());
            var window = new Window { Title = "Wizard example", Width = 400, Height = 250, Content = wizard };
            // Run shows the window and blocks until the application shuts down, which by default
            // happens when its last window closes.
            new Application().Run(window);
        }
    }

    internal class WelcomePage : TextBlock, IPage {
        public WelcomePage() { Text = "Welcome. This wizard asks for your name."; }
        public void OnActivated(IPageContext pageContext) {
            // Only the button's caption changes here; the navigation it performs stays as it was.
            pageContext.Elements.Next.Text = "Start";
        }
    }

    internal class NamePage : StackPanel, IPage {
        private readonly TextBox _name = new TextBox();
        public NamePage() {
            Children.Add(new TextBlock { Text = "Your name:" });
            Children.Add(_name);
        }
        public void OnActivated(IPageContext pageContext) {
            // The wizard stays on this page while the box is empty.
            pageContext.NavigatingNext += (sender, e) => e.NavigationCancelled = _name.Text.Length == 0;
        }
    }

    internal class LastPage : TextBlock, IPage {
        public LastPage() { Text = "Done. Finish or Cancel closes the window."; }
        /// <summary>
        /// This page needs nothing from the context.
        /// </summary>
        public void OnActivated(IPageContext pageContext) { }
    }
}
