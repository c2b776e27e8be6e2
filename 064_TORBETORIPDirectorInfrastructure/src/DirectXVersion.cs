namespace TORBETOR.IPDirector.Infrastructure.InfraLibrary
{
    /// <summary>
    /// The DirectX version found in the registry by DXVersionInfo.
    /// </summary>
    public enum DirectXVersion
    {
        Unknown,
        NonWindows,
        NoDirectX,
        DirectX8_1_no_playback,
        DirectX8_1a_no_playback,
        DirectX8_1b,
        DirectX8_2,
        DirectX9_0_MSI_XP,
        DirectX9_0a,
        DirectX9_0b_and_c_no_MSI,
        DirectX9_MSI_VISTA,
        DirectX11,
        HigherDirectX
    }
}
