/*
 * Exposes a read-only Channel together with a ChannelParameter that callers may read and replace.
 */
using CalvaVik.SetupSystem.SS06000;
using CalvaVik.SetupSystem.SS06000.Util;





namespace CalvaVik.SetupSystem.SS06200.ChCtrl
{
  public interface IScrollChSetting
  {
    #region Property

    Channel Channel { get; }

    ChannelParameter Parameter { get; set; }

    #endregion //Property
  }
}
