/*
 * Holds a set of log settings as an entity whose identity is the combination of all three values:
 * a maximum element count, a refresh interval and a root folder path. Because every property is
 * part of the key, each setter skips its hooks and change reports when the new value equals the
 * current one. Changing any of the three changes the key that identifies the object.
 */
using System;
using System.Linq.Expressions;
using System.Xml.Serialization;
using System.Data.EntityClient;
using System.Data.Objects;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;

namespace TORBETOR.IPDirector.DataAccess.Interfaces.DAExpression.Entity
{
	/// <summary>
	/// No Metadata Documentation available.
	/// </summary>
	[EdmEntityTypeAttribute(NamespaceName="TORBETOR.IPDirector.DataAccess.DAExpression", Name="AsWillRunLogParameters")]
	[Serializable()]
	[DataContractAttribute(IsReference=true)]
	public partial class AsWillRunLogParameters : EntityObject
	{
		/// <summary>
		/// Create a new AsWillRunLogParameters object.
		/// </summary>
		/// <param name="maxNbElemInFile">Initial value of the MaxNbElemInFile property.</param>
		/// <param name="refeshInterval">Initial value of the RefeshInterval property.</param>
		/// <param name="rootFolder">Initial value of the RootFolder property.</param>
		public static AsWillRunLogParameters CreateAsWillRunLogParameters(global::System.Int32 maxNbElemInFile, global::System.Int32 refeshInterval, global::System.String rootFolder)
		{
			// The factory assigns the three key parts in turn. With maxNbElemInFile 0 and
			// refeshInterval 0, those two setters do nothing, because the fields already hold 0.
			AsWillRunLogParameters asWillRunLogParameters = new AsWillRunLogParameters();
			asWillRunLogParameters.MaxNbElemInFile = maxNbElemInFile;
			asWillRunLogParameters.RefeshInterval = refeshInterval;
			// RootFolder starts as null, so any non-null folder passes the guard. A null folder
			// fails the guard, because null != null is false, so the field stays null and never
			// reaches the non-null check in SetValidValue.
			asWillRunLogParameters.RootFolder = rootFolder;
			return asWillRunLogParameters;
		}
		#region Primitive Properties
	
		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
		[DataMemberAttribute()]
		public global::System.Int32 MaxNbElemInFile
		{
			get
			{
				return _MaxNbElemInFile;
			}
			set
			{
				if (_MaxNbElemInFile != value)
				{
					OnMaxNbElemInFileChanging(value);
					ReportPropertyChanging("MaxNbElemInFile");
					_MaxNbElemInFile = StructuralObject.SetValidValue(value);
					ReportPropertyChanged("MaxNbElemInFile");
					OnMaxNbElemInFileChanged();
				}
			}
		}
		private global::System.Int32 _MaxNbElemInFile;
		partial void OnMaxNbElemInFileChanging(global::System.Int32 value);
		partial void OnMaxNbElemInFileChanged();
	
		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
		[DataMemberAttribute()]
		public global::System.Int32 RefeshInterval
		{
			get
			{
				return _RefeshInterval;
			}
			set
			{
				if (_RefeshInterval != value)
				{
					OnRefeshIntervalChanging(value);
					ReportPropertyChanging("RefeshInterval");
					_RefeshInterval = StructuralObject.SetValidValue(value);
					ReportPropertyChanged("RefeshInterval");
					OnRefeshIntervalChanged();
				}
			}
		}
		private global::System.Int32 _RefeshInterval;
		partial void OnRefeshIntervalChanging(global::System.Int32 value);
		partial void OnRefeshIntervalChanged();
	
		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
		[DataMemberAttribute()]
		public global::System.String RootFolder
		{
			get
			{
				return _RootFolder;
			}
			set
			{
				// The C# string != compares by value, so assigning an equal but distinct string
				// instance is skipped.
				if (_RootFolder != value)
				{
					OnRootFolderChanging(value);
					ReportPropertyChanging("RootFolder");
					// Once the field holds a folder, setting null passes the guard and then throws
					// a ConstraintException here, because false marks the value as required.
					_RootFolder = StructuralObject.SetValidValue(value, false);
					ReportPropertyChanged("RootFolder");
					OnRootFolderChanged();
				}
			}
		}
		private global::System.String _RootFolder;
		partial void OnRootFolderChanging(global::System.String value);
		partial void OnRootFolderChanged();

		#endregion

	}
}
