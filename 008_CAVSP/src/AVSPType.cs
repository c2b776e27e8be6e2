/*
 * Describes one expected field type for the encoder: an encoder type tag with an optional length
 * and version. The shorter constructors set each omitted value to -1.
 */
using System;

namespace CAVSP
{
	[Serializable]
	public class AVSPType
	{
		/// <summary>
		/// Fixed at construction; only Length and Version can change afterwards.
		/// </summary>
		private AVSPEncoder.AVSPEncoderType	m_TypeData;
		private int							m_Length;
		private int							m_Version;

		public AVSPEncoder.AVSPEncoderType TypeData
		{
			get { return m_TypeData; }
		}

		public int Length
		{
			get { return m_Length; }
			set { m_Length = value; }
		}

		public int Version
		{
			get { return m_Version; }
			set { m_Version = value; }
		}

		public AVSPType(AVSPEncoder.AVSPEncoderType TypeData, int Length, int Version)
		{
			m_TypeData = TypeData;
			m_Length = Length;
			m_Version = Version;
		}

		public AVSPType(AVSPEncoder.AVSPEncoderType TypeData, int Length)
		{
			m_TypeData = TypeData;
			m_Length = Length;
			m_Version = -1;
		}

		public AVSPType(AVSPEncoder.AVSPEncoderType TypeData)
		{
			m_TypeData = TypeData;
			m_Length = -1;
			m_Version = -1;
		}
	}
}
