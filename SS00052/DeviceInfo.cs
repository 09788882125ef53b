/*
 * Value type carrying one device's path string in a single public field.
 */
namespace CalvaVik.SetupSystem.SS00052
{
    public struct DeviceInfo
    {
        public string DevicePath;
    }
}
