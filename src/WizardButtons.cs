/*
 * Templated control that wires four named template buttons to a WizardControl's Back, Next, Finish
 * and Cancel actions. Each click reads the Wizard property at that moment, so changing Wizard
 * needs no rewiring and a null Wizard makes clicks do nothing.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace Wizard
{
    public class WizardButtons : Control {
        public static readonly DependencyProperty WizardProperty =
            DependencyProperty.Register("Wizard", typeof(WizardControl), typeof(WizardButtons),
                new PropertyMetadata(OnWizardChanged));

        /// <summary>
        /// Makes the control look up its default style keyed by its own type.
        /// </summary>
        static WizardButtons() {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(WizardButtons),
                new FrameworkPropertyMetadata(typeof(WizardButtons)));
        }

        private Button _backButton;
        private Button _nextButton;
        private Button _finishButton;
        private Button _cancelButton;

        public override void OnApplyTemplate() {
            base.OnApplyTemplate();

            // A template without one of these parts leaves that field null, and the other buttons
            // still work.
            _backButton = FindTemplateButtonAndAttachClickHandler("PART_BackButton", 
                action: () => Wizard?.InvokeBack());
            _nextButton = FindTemplateButtonAndAttachClickHandler("PART_NextButton", 
                action: () => Wizard?.InvokeNext());
            _finishButton = FindTemplateButtonAndAttachClickHandler("PART_FinishButton", 
                action: () => Wizard?.InvokeFinish());
            _cancelButton = FindTemplateButtonAndAttachClickHandler("PART_CancelButton",
                action: () => Wizard?.InvokeCancel());
        }
        private Button FindTemplateButtonAndAttachClickHandler(string name, Action action) {
            // A part with a matching name that is not a Button throws InvalidCastException here.
            Button button = (Button)GetTemplateChild(name);
            if(button != null) {
                button.Click += (sender, e) => action();
            }
            return button;
        }
        public WizardControl Wizard {
            get { return (WizardControl)GetValue(WizardProperty); }
            set { SetValue(WizardProperty, value); }
        }

        private static void OnWizardChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) { }
    }
}
