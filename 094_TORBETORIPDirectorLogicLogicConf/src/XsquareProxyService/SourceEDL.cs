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
	[XmlType(Namespace="http://www.torbetor.tv/XMLSchema/Entities/")]
	[GeneratedCode("System.Xml", "4.0.30319.450")]
	[DesignerCategory("code")]
	[DebuggerStepThrough]
	public class SourceEDL : SourceAbstract
	{
		private edl edlField;

		private BackupMode backupModeField;

		private bool backupModeFieldSpecified;

		private int guardbandInField;

		private bool guardbandInFieldSpecified;

		private int guardbandOutField;

		private bool guardbandOutFieldSpecified;

		[XmlElement(Order=0, Namespace="http://www.torbetor.tv/TORBETOR_EDL")]
		public edl edl
		{
			get
			{
				return this.edlField;
			}
			set
			{
				this.edlField = value;
				this.RaisePropertyChanged("edl");
			}
		}

		[XmlElement(Form=XmlSchemaForm.Unqualified, Order=1)]
		public BackupMode BackupMode
		{
			get
			{
				return this.backupModeField;
			}
			set
			{
				this.backupModeField = value;
				this.RaisePropertyChanged("BackupMode");
			}
		}

		[XmlIgnore]
		public bool BackupModeSpecified
		{
			get
			{
				return this.backupModeFieldSpecified;
			}
			set
			{
				this.backupModeFieldSpecified = value;
				this.RaisePropertyChanged("BackupModeSpecified");
			}
		}

		[XmlElement(Form=XmlSchemaForm.Unqualified, Order=2)]
		public int GuardbandIn
		{
			get
			{
				return this.guardbandInField;
			}
			set
			{
				this.guardbandInField = value;
				this.RaisePropertyChanged("GuardbandIn");
			}
		}

		[XmlIgnore]
		public bool GuardbandInSpecified
		{
			get
			{
				return this.guardbandInFieldSpecified;
			}
			set
			{
				this.guardbandInFieldSpecified = value;
				this.RaisePropertyChanged("GuardbandInSpecified");
			}
		}

		[XmlElement(Form=XmlSchemaForm.Unqualified, Order=3)]
		public int GuardbandOut
		{
			get
			{
				return this.guardbandOutField;
			}
			set
			{
				this.guardbandOutField = value;
				this.RaisePropertyChanged("GuardbandOut");
			}
		}

		[XmlIgnore]
		public bool GuardbandOutSpecified
		{
			get
			{
				return this.guardbandOutFieldSpecified;
			}
			set
			{
				this.guardbandOutFieldSpecified = value;
				this.RaisePropertyChanged("GuardbandOutSpecified");
			}
		}

		public SourceEDL()
		{
		}
	}
}
