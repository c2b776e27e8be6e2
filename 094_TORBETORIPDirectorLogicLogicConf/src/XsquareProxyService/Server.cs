using TORBETOR.IPDirector.Logic.LogicConfiguration.XsquareProxyService;
using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace TORBETOR.IPDirector.Logic.LogicConfiguration.XsquareProxyService
{
	[Serializable]
	[GeneratedCode("System.Xml", "4.0.30319.450")]
	[XmlType(Namespace="http://www.torbetor.tv/XMLSchema/Entities/")]
	[DesignerCategory("code")]
	[DebuggerStepThrough]
	public class Server : INotifyPropertyChanged
	{
		private GigE gigEField;

		private uint serialNumberField;

		private bool serialNumberFieldSpecified;

		private string userNumberField;

		private string pCLANIPAddressField;

		[XmlElement(Form=XmlSchemaForm.Unqualified, Order=0)]
		public GigE GigE
		{
			get
			{
				return this.gigEField;
			}
			set
			{
				this.gigEField = value;
				this.RaisePropertyChanged("GigE");
			}
		}

		[XmlElement(Form=XmlSchemaForm.Unqualified, Order=1)]
		public uint SerialNumber
		{
			get
			{
				return this.serialNumberField;
			}
			set
			{
				this.serialNumberField = value;
				this.RaisePropertyChanged("SerialNumber");
			}
		}

		[XmlIgnore]
		public bool SerialNumberSpecified
		{
			get
			{
				return this.serialNumberFieldSpecified;
			}
			set
			{
				this.serialNumberFieldSpecified = value;
				this.RaisePropertyChanged("SerialNumberSpecified");
			}
		}

		[XmlElement(DataType="integer", Form=XmlSchemaForm.Unqualified, Order=2)]
		public string UserNumber
		{
			get
			{
				return this.userNumberField;
			}
			set
			{
				this.userNumberField = value;
				this.RaisePropertyChanged("UserNumber");
			}
		}

		[XmlElement(Form=XmlSchemaForm.Unqualified, Order=3)]
		public string PCLANIPAddress
		{
			get
			{
				return this.pCLANIPAddressField;
			}
			set
			{
				this.pCLANIPAddressField = value;
				this.RaisePropertyChanged("PCLANIPAddress");
			}
		}

		public event PropertyChangedEventHandler PropertyChanged;

		public Server()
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
