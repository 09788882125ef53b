/*
 * Signature for handlers of AnalogChChanging notifications, taking the sender and
 * AnalogChChangingEventArgs.
 */
namespace CalvaVik.SetupSystem.SS01062.WizardPages.Parts {
    public delegate void AnalogChChangingEventHandler(object sender, AnalogChChangingEventArgs args);
}
