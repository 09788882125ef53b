/*
 * Contract pairing a service's code with a check of its received bytes.
 */
namespace CalvaVik.SetupSystem.SS00051
{
    public interface IService
    {
        string ServiceCode { get; }

        bool CheckRecvServiceData(byte[] bytServiceData);
    }
}
