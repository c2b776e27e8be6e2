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
	public class edlEdit : INotifyPropertyChanged
	{
		private edlEditEditinfo editinfoField;

		private string reftimecodeField;

		private string durationField;

		private edlEditTrack[] trackField;

		private edlEditAuxiliarytrack auxiliarytrackField;

		private string idField;

		private edlEditType typeField;

		private bool typeFieldSpecified;

		private edlEditReadonly readonlyField;

		private string iterationField;

		[XmlElement(Order=0)]
		public edlEditEditinfo editinfo
		{
			get
			{
				return this.editinfoField;
			}
			set
			{
				this.editinfoField = value;
				this.RaisePropertyChanged("editinfo");
			}
		}

		[XmlElement(Order=1)]
		public string reftimecode
		{
			get
			{
				return this.reftimecodeField;
			}
			set
			{
				this.reftimecodeField = value;
				this.RaisePropertyChanged("reftimecode");
			}
		}

		[XmlElement(DataType="integer", Order=2)]
		public string duration
		{
			get
			{
				return this.durationField;
			}
			set
			{
				this.durationField = value;
				this.RaisePropertyChanged("duration");
			}
		}

		[XmlElement("track", Order=3)]
		public edlEditTrack[] track
		{
			get
			{
				return this.trackField;
			}
			set
			{
				this.trackField = value;
				this.RaisePropertyChanged("track");
			}
		}

		[XmlElement(Order=4)]
		public edlEditAuxiliarytrack auxiliarytrack
		{
			get
			{
				return this.auxiliarytrackField;
			}
			set
			{
				this.auxiliarytrackField = value;
				this.RaisePropertyChanged("auxiliarytrack");
			}
		}

		[XmlAttribute(DataType="ID")]
		public string id
		{
			get
			{
				return this.idField;
			}
			set
			{
				this.idField = value;
				this.RaisePropertyChanged("id");
			}
		}

		[XmlAttribute]
		public edlEditType type
		{
			get
			{
				return this.typeField;
			}
			set
			{
				this.typeField = value;
				this.RaisePropertyChanged("type");
			}
		}

		[XmlIgnore]
		public bool typeSpecified
		{
			get
			{
				return this.typeFieldSpecified;
			}
			set
			{
				this.typeFieldSpecified = value;
				this.RaisePropertyChanged("typeSpecified");
			}
		}

		[DefaultValue(edlEditReadonly.no)]
		[XmlAttribute]
		public edlEditReadonly @readonly
		{
			get
			{
				return this.readonlyField;
			}
			set
			{
				this.readonlyField = value;
				this.RaisePropertyChanged("readonly");
			}
		}

		[XmlAttribute(DataType="integer")]
		[DefaultValue("1")]
		public string iteration
		{
			get
			{
				return this.iterationField;
			}
			set
			{
				this.iterationField = value;
				this.RaisePropertyChanged("iteration");
			}
		}

		public event PropertyChangedEventHandler PropertyChanged;

		public edlEdit()
		{
			this.readonlyField = edlEditReadonly.no;
			this.iterationField = "1";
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
