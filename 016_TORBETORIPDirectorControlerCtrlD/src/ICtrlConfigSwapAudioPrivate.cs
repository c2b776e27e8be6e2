using TORBETOR.IPDirector.Logic.LogicData;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
    /// <summary>
    /// Internal interface to ICtrlConfigSwapAudio
    /// </summary>
    internal interface ICtrlConfigSwapAudioPrivate : ICtrlConfigSwapAudioInternal
    {
        /// <summary>
        /// Source ConfigSwapAudio object
        /// </summary>
        ILogicConfigSwapAudio SourceConfig
        {
            // Logic-layer swap-audio configuration wrapped here, readable but not replaceable.
            get;
        }
    }//ICtrlConfigSwapAudioPrivate
}//namespace TORBETOR.IPDirector.Controler.CtrlData
