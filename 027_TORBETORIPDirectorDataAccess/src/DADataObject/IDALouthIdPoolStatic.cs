/*
 * Declares pool operations: fetch one LouthID string, count how many remain, and insert a list of
 * LouthID strings in one bulk call.
 */
using System.Collections.Generic;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
	internal interface IDALouthIdPoolStatic
	{
		ReturnCodeGeneric< string > GetLouthIDFromPool();

		ReturnCodeGeneric< int > GetRemainnigLouthIDCount();

		ReturnCode BuilkInsertLouthID( List<string> _louthIDs );
	}
}
