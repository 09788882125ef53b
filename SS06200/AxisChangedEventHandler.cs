/*
 * Defines the handler signature for events that carry AxisChangedEventArgs.
 */
using CalvaVik.SetupSystem.SS06000;





namespace CalvaVik.SetupSystem.SS06200
{
  public delegate void AxisChangedEventHandler( object sender, AxisChangedEventArgs e );
}
