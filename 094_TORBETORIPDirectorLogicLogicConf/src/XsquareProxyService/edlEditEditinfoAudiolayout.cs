using TORBETOR.IPDirector.Logic.LogicConfiguration.XsquareProxyService;
using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;

namespace TORBETOR.IPDirector.Logic.LogicConfiguration.XsquareProxyService
{
	[Serializable]
	[GeneratedCode("System.Xml", "4.0.30319.450")]
	[DesignerCategory("code")]
	[DebuggerStepThrough]
	[XmlType(AnonymousType=true, Namespace="http://www.torbetor.tv/TORBETOR_EDL")]
	public class edlEditEditinfoAudiolayout : INotifyPropertyChanged
	{
		private edlEditEditinfoAudiolayoutAudiotype[] audiotypeField;

		private string outputcanalsField;

		[XmlElement("audiotype", Order=0)]
		public edlEditEditinfoAudiolayoutAudiotype[] audiotype
		{
			get
			{
				return this.audiotypeField;
			}
			set
			{
				this.audiotypeField = value;
				this.RaisePropertyChanged("audiotype");
			}
		}

		[XmlAttribute(DataType="integer")]
		public string outputcanals
		{
			get
			{
				return this.outputcanalsField;
			}
			set
			{
				this.outputcanalsField = value;
				this.RaisePropertyChanged("outputcanals");
			}
		}

		public event PropertyChangedEventHandler PropertyChanged;

		public edlEditEditinfoAudiolayout()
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
