namespace RenlaNix
{
    /// <summary>The colour theme under the name most callers use: its colours are those of LorviDor.TORBETORColors.</summary>
    public class IpdColors : LorviDor.TORBETORColors
    {
    }
}
