using TORBETOR.IPDirector.Logic.LogicConfiguration.XsquareProxyService;
using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;

namespace TORBETOR.IPDirector.Logic.LogicConfiguration.XsquareProxyService
{
	[Serializable]
	[DebuggerStepThrough]
	[DesignerCategory("code")]
	[XmlType(AnonymousType=true, Namespace="http://www.torbetor.tv/TORBETOR_EDL")]
	[GeneratedCode("System.Xml", "4.0.30319.450")]
	public class edlEditEditinfoApplication : INotifyPropertyChanged
	{
		private string nameField;

		private string versionField;

		[XmlAttribute]
		public string name
		{
			get
			{
				return this.nameField;
			}
			set
			{
				this.nameField = value;
				this.RaisePropertyChanged("name");
			}
		}

		[XmlAttribute]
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

		public edlEditEditinfoApplication()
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
