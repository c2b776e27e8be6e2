using System;

namespace TORBETOR.IPDirector.Logic
{
    /// <summary>
    /// Fixed identities of the questions that actions ask in their check step and of the answers
    /// they offer, so that an answer chosen in the Controler is recognised in the execute step.
    /// </summary>
    internal static class LogicActionGuid
    {
        internal static class Query
        {
            public static readonly Guid LogicBin_ClearBin = new Guid("e4e40db5-4ee6-58d5-b27d-49e4d5035817");
            public static readonly Guid LogicBin_DeleteBin = new Guid("d70b08aa-8756-5e29-a5ca-a05497cf05bb");
            public static readonly Guid LogicBin_DeleteBinAndClips = new Guid("03c73a5c-0f45-5ecb-b637-90f5bd20c748");
            public static readonly Guid LogicBin_DeleteBinDirectory = new Guid("f0a2735d-e432-5a5d-829a-c813ec9b3c1f");
            public static readonly Guid LogicBin_DeleteOrRemoveBinElem = new Guid("e54f0157-4697-5dee-b02d-5a2717914ead");
        }

        internal static class Answer
        {
            public static readonly Guid General_YES = new Guid("d7e966aa-70ca-5fa7-bace-1239f83db459");
            public static readonly Guid General_NO = new Guid("667e7309-8f2b-5844-bcba-09cf9a949d8a");
            public static readonly Guid General_YESTOALL = new Guid("7b71b27f-6c74-51c5-864d-f0d9bd3a66a1");
        }
    }
}
