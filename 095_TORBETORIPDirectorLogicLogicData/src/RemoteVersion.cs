/*
 * A received command built on ReceivedCommandData with zero wheel bytes, whose readers turn a
 * six-byte m_Version into text or a System.Version.
 */
namespace TORBETOR.IPDirector.Logic.LogicData
{
	using System;

	internal class RemoteVersion : ReceivedCommandData, ILogicRemoteVersion
	{
		#region Constructor
		public RemoteVersion(byte[] _version)
			: base(LogicCommandData.UnSync, false, 0x00, 0x00, _version)
		{
		}
		#endregion

		#region Properties
		#region ILogicRemoteVersion Members

		public string GetVersion
		{
			get
			{
				// Example: bytes {1, 2, 3, 15, 6, 20} give "01.02.03 20/06/2015". The "2000"
				// format prints a literal 2 and then three zero-padded digits. Any other length
				// yields an empty string.
				if (this.m_Version.Length == 0x06)
				{
					return this.m_Version[0x00].ToString("00") + "." +
						   this.m_Version[0x01].ToString("00") + "." +
						   this.m_Version[0x02].ToString("00") + " " +
						   this.m_Version[0x05].ToString("00") + "/" +
						   this.m_Version[0x04].ToString("00") + "/" +
						   this.m_Version[0x03].ToString("2000");
				}
				return "";
			}
		}
		public Version GetVersionWithOutDate
		{
			get
			{
				// Builds the Version from the first three bytes, for example 1.2.3, and ignores
				// the last three. Any other length returns null.
				if (this.m_Version.Length == 0x06)
				{
					return new Version(this.m_Version[0x00], this.m_Version[0x01], this.m_Version[0x02]);
				}
				return null;
			}
		}
		#endregion

		#endregion
	}
}
