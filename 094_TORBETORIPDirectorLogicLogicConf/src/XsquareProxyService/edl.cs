using TORBETOR.IPDirector.Logic.LogicConfiguration.XsquareProxyService;
using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;

namespace TORBETOR.IPDirector.Logic.LogicConfiguration.XsquareProxyService
{
	[Serializable]
	[XmlType(AnonymousType=true, Namespace="http://www.torbetor.tv/TORBETOR_EDL")]
	[GeneratedCode("System.Xml", "4.0.30319.450")]
	[DesignerCategory("code")]
	[DebuggerStepThrough]
	public class edl : INotifyPropertyChanged
	{
		private edlEdit[] editField;

		private string versionField;

		[XmlElement("edit", Order=0)]
		public edlEdit[] edit
		{
			get
			{
				return this.editField;
			}
			set
			{
				this.editField = value;
				this.RaisePropertyChanged("edit");
			}
		}

		[XmlAttribute(DataType="integer")]
		public string version
		{
			get
			{
				return this.versionField;
			}
			set
			{
				this.versionField = value;
				this.RaisePropertyChanged("version");
			}
		}

		public event PropertyChangedEventHandler PropertyChanged;

		public edl()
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
