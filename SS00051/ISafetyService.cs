namespace CalvaVik.SetupSystem.SS00051
{
    /// <summary>
    /// Marks a safety service, whose frames carry a CRC-16 after the service data
    /// (Service.IsSafetyService, Packet).
    /// </summary>
    public interface ISafetyService
    {
    }
}
