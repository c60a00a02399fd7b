/*
 * Wraps the wizard's four shared navigation elements for one page context.
 */
namespace Wizard
{
    internal class PageElements : IPageElements {
        private readonly PageContext _pageContext;

        public PageElements(PageContext pageContext) {
            _pageContext = pageContext;
            // Every context wraps the same NavigationElement objects, so a page's changes stay on
            // the buttons until the wizard resets them at the next activation.
            Back = new PageElement(pageContext, pageContext.Wizard.NavigationElements.Back);
            Next = new PageElement(pageContext, pageContext.Wizard.NavigationElements.Next);
            Finish = new PageElement(pageContext, pageContext.Wizard.NavigationElements.Finish);
            Cancel = new PageElement(pageContext, pageContext.Wizard.NavigationElements.Cancel);
        }

        public IPageElement Back { get; }
        public IPageElement Next { get; }
        public IPageElement Finish { get; }
        public IPageElement Cancel { get; }
    }
}
