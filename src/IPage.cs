using System;

namespace Wizard
{
    public interface IPage
    {
        /// <summary>
        /// Called on every selection of this page, and again when static pages are added or
        /// removed, with a fresh context, valid only until the next such call.
        /// </summary>
        void OnActivated(IPageContext pageContext);
    }
    public interface IPageContext
    {
        event EventHandler<NavigationEventArgs> NavigatingBack;
        event EventHandler<NavigationEventArgs> NavigatingNext;
        event EventHandler<NavigationEventArgs> NavigatingFinish;
        event EventHandler<NavigationEventArgs> NavigatingCancel;
        IPageElements Elements { get; }
    }
    public interface IPageElement {
        string Text { get; set; }
        NavigationElementState State { get; set; }
    }
    public interface IPageElements {
        IPageElement Back { get; }
        IPageElement Next { get; }
        IPageElement Finish { get; }
        IPageElement Cancel { get; }
    }
    /// <summary>
    /// Hidden also disables the element.
    /// </summary>
    public enum NavigationElementState {
        Enabled,
        Disabled,
        Hidden
    }
}
