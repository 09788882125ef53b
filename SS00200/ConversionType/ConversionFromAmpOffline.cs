/*
 * Returns on every call the value string given at construction, which ConversionManager fills from
 * the row's NowValue when no axis is present.
 */
namespace CalvaVik.SetupSystem.SS00200.ConversionType
{
    public class ConversionFromAmpOffline : ConversionBase
    {
        private string strValue = string.Empty;

        public ConversionFromAmpOffline(IConversionResultCollector collector,string value)
            :base(collector)
        {
            strValue = value;
        }

        public override string ParamConvert(ref ConversionState state)
        {
            return strValue;
        }
    }
}
