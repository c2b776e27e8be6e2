namespace TORBETOR.IPDirector.Controler.CtrlData
{
	/// <summary>
	/// Internal interface to ICtrlAssetItemResume
	/// </summary>
	internal interface ICtrlAssetItemResumePrivate : ICtrlAssetItemResumeInternal
	{
	} //ICtrlAssetItemResumePrivate
}
