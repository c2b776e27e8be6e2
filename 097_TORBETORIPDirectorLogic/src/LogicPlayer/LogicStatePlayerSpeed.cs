namespace TORBETOR.IPDirector.Logic.LogicPlayer
{
    internal enum LogicStatePlayerSpeed : int
    {
        /// <summary>
        /// NOK applies only while the player is in state PLAY_NOK.
        /// </summary>
        NOK = 0,                                    //Player in state PLAY_NOK
        PLAY = 1,                                   //Directe Play
        REVERSEPLAY = 2,                            //Backward Play
        FASTFORWARD = 3,
        FASTREWIND = 4,
        PAUSE = 5
    }
}
