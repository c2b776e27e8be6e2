/*
 * Pairs a byte type code with a string value; they default to 0 and null.
 */
using System;

using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
	internal class KeywordValueType : IDAKeywordValueType
	{
		public byte Type { get; set; }
		public string Value { get; set; }
	}
}
