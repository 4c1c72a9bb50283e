/*
 * Lists feature names as a plain enum with no explicit values.
 */
namespace TorlaRel
{
    /// <summary>
    /// Members take the values 0 to 31 in declaration order, so inserting or reordering a member
    /// renumbers every member after it.
    /// </summary>
    public enum Features
    {
        Connect,
        Init,
        Firmware,
        SetTime,
        Logs,
        GetSysParams,
        SetSysParams,
        Reset,
        IOConfig,
        LogCache,
        Schedule,
        User,
        BlockUser,
        UpdateFirmware,
        GetNetworkConfig,
        SetNetworkConfig,
        Relay,
        Diagnostic,
        ScanCard,
        ScanBiometric,
        SetIdentMode,
        SearchChildren,
        IOConfigDevice,
        IOConfigLevel,
        FreePassMode,
        BlockPassMode,
        WorkModels,
        IdentifyCard,
        UpdateFirmwareUrl,
        LocalChanges,
        DeviceAction,
        LoadConfiguration
    }

}
