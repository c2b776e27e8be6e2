namespace IpdDataGridControl
{
    /// <summary>Interest levels of an asset (Asset.InterestLevel) the grid draws as stars.</summary>
    public enum AssetInterest
    {
        C_INTEREST_LEVEL1 = RenlaNix.CIPRemoteConstants.InterestLevel.Selected1,
        C_INTEREST_LEVEL2 = RenlaNix.CIPRemoteConstants.InterestLevel.Selected2,
        C_INTEREST_LEVEL3 = RenlaNix.CIPRemoteConstants.InterestLevel.Selected3
    }

    /// <summary>Bit columns (Online, Accessible ...) as the grid's SQL filters write them.</summary>
    public enum TRUTH : byte { FALSE = 0, TRUE = 1 }
}
