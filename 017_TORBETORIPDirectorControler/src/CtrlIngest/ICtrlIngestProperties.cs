/*
 * Display contract for an ingest entry: status, ID, clip name, start, stop, duration, stream and
 * error fields, all strings, two brushes colouring the status, and a CloseForm call.
 */
using System.ComponentModel;
using System.Windows.Media;

using TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib;
using TORBETOR.IPDirector.Controler.CtrlLogicAction;

namespace TORBETOR.IPDirector.Controler.CtrlIngest
{
	internal interface ICtrlIngestProperties : ICtrlLogicActionView, IGfxViewModelView, IGfxViewModelSF, IGfxViewModelSL, INotifyPropertyChanged
	{
		#region -
		#region Property(ies)
		#region PUBLIC
		string	Status				{get; set;}
		string	LsmID				{get; set;}
		string	ClipName			{get; set;}
		/// <summary>
		/// Times and duration are strings, so any formatting or parsing happens outside this
		/// interface.
		/// </summary>
		string	StartTime			{get; set;}
		string	StopTime			{get; set;}
		string	Duration			{get; set;}
		string	StreamHi			{get; set;}
		string	StreamLo			{get; set;}
		string	Error				{get; set;}
		Brush	StatusBackground	{get; set;}
		Brush	StatusForeground	{get; set;}
		#endregion
		#endregion

		#region Method(s)
		#region PUBLIC
		void CloseForm();
		#endregion
		#endregion
		#endregion
	}
}
