/*
 * Pairs a fixed Channel with a ChannelParameter that callers can read or replace.
 */
using CalvaVik.SetupSystem.SS06000;
using CalvaVik.SetupSystem.SS06000.Util;

namespace CalvaVik.SetupSystem.SS06100.ChCtrl
{
    public interface ITraceChSetting
    {
        Channel					Channel     { get; }
        ChannelParameter		Parameter	{ get; set; }
    }
}
