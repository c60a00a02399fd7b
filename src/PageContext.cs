/*
 * Gives the activated page its navigation events and button access for as long as it stays
 * current. The wizard calls the Confirm methods before acting. It calls DetachFromWizard when
 * another activation replaces this context, after which Wizard, Validate and every element access
 * throw InvalidOperationException.
 */
using System;

namespace Wizard
{
    internal class PageContext : IPageContext {
        public PageContext(WizardControl wizard) {
            // This must come before creating Elements, whose constructor reads Wizard and would
            // throw while it is null.
            Wizard = wizard;
            Elements = new PageElements(this);
        }
        public event EventHandler<NavigationEventArgs> NavigatingBack;
        public event EventHandler<NavigationEventArgs> NavigatingNext;
        public event EventHandler<NavigationEventArgs> NavigatingFinish;
        public event EventHandler<NavigationEventArgs> NavigatingCancel;
        /// <summary>
        /// No subscribers means consent. Otherwise all handlers share one args object, so the last
        /// handler to write NavigationCancelled decides.
        /// </summary>
        private bool ConfirmNavigating(EventHandler<NavigationEventArgs> eventHandler) {
            if(eventHandler == null) return true;
            NavigationEventArgs e = new NavigationEventArgs();
            eventHandler(this, e);
            return !e.NavigationCancelled;
        }
        public bool ConfirmNavigatingBack() { return ConfirmNavigating(NavigatingBack); }
        public bool ConfirmNavigatingNext() { return ConfirmNavigating(NavigatingNext); }
        public bool ConfirmNavigatingFinish() { return ConfirmNavigating(NavigatingFinish); }
        public bool ConfirmNavigatingCancel() { return ConfirmNavigating(NavigatingCancel); }

        private WizardControl _wizard;
        public WizardControl Wizard {
            get { Validate(); return _wizard; }
            private set { _wizard = value; }
        }
        public IPageElements Elements { get; }
        public void Validate() { 
            if(_wizard == null) 
                throw new InvalidOperationException("Wizard navigator isn't current");
        }
        internal void DetachFromWizard() {
            Wizard = null;
        }
    }
}
