/*
 * GainRange values equal the number in each member name. GainOffset values run from -6 to 3, each
 * a tenth of the number in its name.
 */
using System.Windows.Forms;
using CalvaVik.SetupSystem.SS06000;
using CalvaVik.SetupSystem.SS00050;
using CalvaVik.SetupSystem.SS00001;

namespace CalvaVik.SetupSystem.SS06300
{
    public enum GainRange : byte
    {
       dB01=1,dB02=2,dB05=5,dB10=10,dB20=20,dB40=40
    }

    public enum GainOffset : sbyte
    {
        dBp30 = 3, dBp20 = 2, dBp10 = 1, dB0 = 0,
        dBm10 = -1, dBm20 = -2, dBm30 = -3, dBm40 = -4, dBm50 = -5, dBm60 = -6
    }
}
