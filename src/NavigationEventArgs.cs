/*
 * Navigating handlers set NavigationCancelled to true to stop the pending navigation.
 */
using System;

namespace Wizard
{
    public class NavigationEventArgs : EventArgs {
        public bool NavigationCancelled { get; set; }
    }
}
