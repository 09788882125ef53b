namespace CalvaVik.SetupSystem.SS05000.Algorithm
{
    /// <summary>
    /// 实现复数傅里叶变换接口
    /// </summary>
    public interface ICalcComplexDFT
    {
        /// <summary>
        /// 复数傅里叶变换
        /// </summary>
        /// <param name="sourceData">输入的复数序列</param>
        /// <returns>输出的复数序列</returns>
        Complex[] DFT(Complex[] sourceData);
    }    
}
