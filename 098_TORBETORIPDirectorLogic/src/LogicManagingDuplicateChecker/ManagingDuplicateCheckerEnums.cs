namespace TORBETOR.IPDirector.Logic.LogicManagingDuplicateChecker
{
    // The state and kind of a duplicate checker, as ILogicManagingDuplicateChecker and its items
    // carry them. No checker class and no caller stands in the code, so no value is named yet.
    internal enum ManagingDuplicateCheckerStatus { }

    internal enum ManagingDuplicateCheckerType { }
}
