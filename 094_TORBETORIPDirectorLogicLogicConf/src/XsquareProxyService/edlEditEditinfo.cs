using TORBETOR.IPDirector.Logic.LogicConfiguration.XsquareProxyService;
using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Xml.Serialization;

namespace TORBETOR.IPDirector.Logic.LogicConfiguration.XsquareProxyService
{
	[XmlType(AnonymousType=true, Namespace="http://www.torbetor.tv/TORBETOR_EDL")]
	[Serializable]
	[GeneratedCode("System.Xml", "4.0.30319.450")]
	[DesignerCategory("code")]
	[DebuggerStepThrough]
	public class edlEditEditinfo : INotifyPropertyChanged
	{
		private edlEditEditinfoApplication applicationField;

		private string nameField;

		private string idField;

		private string guidField;

		private string varidField;

		private string umidField;

		private edlEditEditinfoVideotype videotypeField;

		private bool videotypeFieldSpecified;

		private AspectRatioStr videoratioField;

		private bool videoratioFieldSpecified;

		private VideoEncodingSystem videosystemField;

		private bool videosystemFieldSpecified;

		private edlEditEditinfoAudiolayout audiolayoutField;

		private DateTime creationdateField;

		private bool creationdateFieldSpecified;

		private string[] camerasField;

		private string descriptionField;

		private DataSet metadataField;

		[XmlElement(Order=0)]
		public edlEditEditinfoApplication application
		{
			get
			{
				return this.applicationField;
			}
			set
			{
				this.applicationField = value;
				this.RaisePropertyChanged("application");
			}
		}

		[XmlElement(Order=1)]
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

		[XmlElement(Order=2)]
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

		[XmlElement(Order=3)]
		public string guid
		{
			get
			{
				return this.guidField;
			}
			set
			{
				this.guidField = value;
				this.RaisePropertyChanged("guid");
			}
		}

		[XmlElement(Order=4)]
		public string varid
		{
			get
			{
				return this.varidField;
			}
			set
			{
				this.varidField = value;
				this.RaisePropertyChanged("varid");
			}
		}

		[XmlElement(Order=5)]
		public string umid
		{
			get
			{
				return this.umidField;
			}
			set
			{
				this.umidField = value;
				this.RaisePropertyChanged("umid");
			}
		}

		[XmlElement(Order=6)]
		public edlEditEditinfoVideotype videotype
		{
			get
			{
				return this.videotypeField;
			}
			set
			{
				this.videotypeField = value;
				this.RaisePropertyChanged("videotype");
			}
		}

		[XmlIgnore]
		public bool videotypeSpecified
		{
			get
			{
				return this.videotypeFieldSpecified;
			}
			set
			{
				this.videotypeFieldSpecified = value;
				this.RaisePropertyChanged("videotypeSpecified");
			}
		}

		[XmlElement(Order=7)]
		public AspectRatioStr videoratio
		{
			get
			{
				return this.videoratioField;
			}
			set
			{
				this.videoratioField = value;
				this.RaisePropertyChanged("videoratio");
			}
		}

		[XmlIgnore]
		public bool videoratioSpecified
		{
			get
			{
				return this.videoratioFieldSpecified;
			}
			set
			{
				this.videoratioFieldSpecified = value;
				this.RaisePropertyChanged("videoratioSpecified");
			}
		}

		[XmlElement(Order=8)]
		public VideoEncodingSystem videosystem
		{
			get
			{
				return this.videosystemField;
			}
			set
			{
				this.videosystemField = value;
				this.RaisePropertyChanged("videosystem");
			}
		}

		[XmlIgnore]
		public bool videosystemSpecified
		{
			get
			{
				return this.videosystemFieldSpecified;
			}
			set
			{
				this.videosystemFieldSpecified = value;
				this.RaisePropertyChanged("videosystemSpecified");
			}
		}

		[XmlElement(Order=9)]
		public edlEditEditinfoAudiolayout audiolayout
		{
			get
			{
				return this.audiolayoutField;
			}
			set
			{
				this.audiolayoutField = value;
				this.RaisePropertyChanged("audiolayout");
			}
		}

		[XmlElement(Order=10)]
		public DateTime creationdate
		{
			get
			{
				return this.creationdateField;
			}
			set
			{
				this.creationdateField = value;
				this.RaisePropertyChanged("creationdate");
			}
		}

		[XmlIgnore]
		public bool creationdateSpecified
		{
			get
			{
				return this.creationdateFieldSpecified;
			}
			set
			{
				this.creationdateFieldSpecified = value;
				this.RaisePropertyChanged("creationdateSpecified");
			}
		}

		[XmlArray(Order=11)]
		[XmlArrayItem("cameraid", IsNullable=false)]
		public string[] cameras
		{
			get
			{
				return this.camerasField;
			}
			set
			{
				this.camerasField = value;
				this.RaisePropertyChanged("cameras");
			}
		}

		[XmlElement(Order=12)]
		public string description
		{
			get
			{
				return this.descriptionField;
			}
			set
			{
				this.descriptionField = value;
				this.RaisePropertyChanged("description");
			}
		}

		[XmlElement(Order=13)]
		public DataSet metadata
		{
			get
			{
				return this.metadataField;
			}
			set
			{
				this.metadataField = value;
				this.RaisePropertyChanged("metadata");
			}
		}

		public event PropertyChangedEventHandler PropertyChanged;

		public edlEditEditinfo()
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
