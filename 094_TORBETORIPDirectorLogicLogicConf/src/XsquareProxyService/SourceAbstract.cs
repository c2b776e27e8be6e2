using TORBETOR.IPDirector.Logic.LogicConfiguration.XsquareProxyService;
using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;

namespace TORBETOR.IPDirector.Logic.LogicConfiguration.XsquareProxyService
{
	[GeneratedCode("System.Xml", "4.0.30319.450")]
	[XmlType(Namespace="http://www.torbetor.tv/XMLSchema/Entities/")]
	[XmlInclude(typeof(MediaSources))]
	[DesignerCategory("code")]
	[XmlInclude(typeof(SourceEDL))]
	[Serializable]
	[XmlInclude(typeof(SourceGraphicalSequence))]
	[XmlInclude(typeof(SourceAudio))]
	[DebuggerStepThrough]
	public abstract class SourceAbstract : INotifyPropertyChanged
	{
		public event PropertyChangedEventHandler PropertyChanged;

		protected SourceAbstract()
		{
		}

		protected void RaisePropertyChanged(string propertyName)
		{
			PropertyChangedEventHandler propertyChangedEventHandler = this.PropertyChanged;
			if (propertyChangedEventHandler != null)
			{
				propertyChangedEventHandler(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
