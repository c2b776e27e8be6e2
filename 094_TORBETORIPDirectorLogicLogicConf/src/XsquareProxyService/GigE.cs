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
	public class GigE : INotifyPropertyChanged
	{
		private string iPAddress1Field;

		private string iPAddress2Field;

		private string loginField;

		private string passwordField;

		private int portField;

		[XmlElement(Form=XmlSchemaForm.Unqualified, Order=0)]
		public string IPAddress1
		{
			get
			{
				return this.iPAddress1Field;
			}
			set
			{
				this.iPAddress1Field = value;
				this.RaisePropertyChanged("IPAddress1");
			}
		}

		[XmlElement(Form=XmlSchemaForm.Unqualified, Order=1)]
		public string IPAddress2
		{
			get
			{
				return this.iPAddress2Field;
			}
			set
			{
				this.iPAddress2Field = value;
				this.RaisePropertyChanged("IPAddress2");
			}
		}

		[DefaultValue("torbetor")]
		[XmlAttribute]
		public string login
		{
			get
			{
				return this.loginField;
			}
			set
			{
				this.loginField = value;
				this.RaisePropertyChanged("login");
			}
		}

		[DefaultValue("PASSWORD_PLACEHOLDER")]
		[XmlAttribute]
		public string password
		{
			get
			{
				return this.passwordField;
			}
			set
			{
				this.passwordField = value;
				this.RaisePropertyChanged("password");
			}
		}

		[DefaultValue(21)]
		[XmlAttribute]
		public int port
		{
			get
			{
				return this.portField;
			}
			set
			{
				this.portField = value;
				this.RaisePropertyChanged("port");
			}
		}

		public event PropertyChangedEventHandler PropertyChanged;

		public GigE()
		{
			this.loginField = "torbetor";
			this.passwordField = "PASSWORD_PLACEHOLDER";
			this.portField = 21;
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
