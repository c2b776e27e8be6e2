/*
 * Two fill-and-key records: FillAndKeyPosType holds a position and a type, and FillAndKeyInfo
 * extends it with an id. Both parameterless constructors give zero values with
 * FillAndKeyType.NONE.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
	internal class FillAndKeyPosType : IDAFillAndKeyPosType
	{
		#region Constructor
		public FillAndKeyPosType()
			: this(0, CIPRemoteConstants.FillAndKeyType.NONE)
		{
		}

		public FillAndKeyPosType(int _fillKeyPos, CIPRemoteConstants.FillAndKeyType _fillKeyType)
		{
			FillKeyPos = _fillKeyPos;
			FillKeyType = _fillKeyType;
		}
		#endregion

		#region public properties
		public int FillKeyPos { get; set; }
		public CIPRemoteConstants.FillAndKeyType FillKeyType { get; set; }
		#endregion
	}

	internal class FillAndKeyInfo : FillAndKeyPosType,IDAFillAndKeyInfo
	{
		#region Constructor
		public FillAndKeyInfo()
			:this(0, 0, CIPRemoteConstants.FillAndKeyType.NONE)
		{
		}

		/// <summary>
		/// No base constructor is named, so FillAndKeyPosType() runs first and sets 0 and NONE;
		/// these assignments then overwrite those values.
		/// </summary>
		public FillAndKeyInfo(int _fillKeyId, int _fillKeyPos, CIPRemoteConstants.FillAndKeyType _fillKeyType)
		{
			FillKeyId = _fillKeyId;
			FillKeyPos = _fillKeyPos;
			FillKeyType = _fillKeyType;
		}
		#endregion

		#region public properties
		public int FillKeyId { get; set; }
		#endregion
	}
}
