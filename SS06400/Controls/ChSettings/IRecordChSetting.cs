/*
 * Declares a contract exposing a read-only Channel and a replaceable ChannelParameter.
 */
using CalvaVik.SetupSystem.SS06000;
using CalvaVik.SetupSystem.SS06000.Util;

namespace CalvaVik.SetupSystem.SS06400.Controls.ChSettings
{
    public interface IRecordChSetting
    {
        Channel Channel { get; }
        ChannelParameter Parameter { get; set; }
    }
}
