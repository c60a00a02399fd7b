/*
 * Groups the four navigation elements a wizard owns, each with its fixed default caption; only
 * this assembly can create one.
 */
namespace Wizard
{
    public class NavigationElementsCollection {
        internal NavigationElementsCollection() {
        }
        public NavigationElement Back { get; } = new NavigationElement("Back");
        public NavigationElement Next { get; } = new NavigationElement("Next");
        public NavigationElement Finish { get; } = new NavigationElement("Finish");
        public NavigationElement Cancel { get; } = new NavigationElement("Cancel");
    }
}
