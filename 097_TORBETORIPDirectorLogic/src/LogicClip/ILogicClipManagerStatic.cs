#pragma warning disable 1591

namespace TORBETOR.IPDirector.Logic.LogicClip
{
	
    /// <summary>
    /// Interface statique du manager de clips
    /// </summary>
    internal interface ILogicClipManagerStatic
	{

        /// <summary>
        /// Answers for one id, with _IsAsset saying whether that id is an asset or an asset item,
        /// because the same integer can name either.
        /// </summary>
        bool IsTrain(int _Id, bool _IsAsset);

	}
}
