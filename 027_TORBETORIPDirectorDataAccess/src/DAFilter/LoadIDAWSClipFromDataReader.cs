using System.Collections.Generic;
using System.Data.SqlClient;
using TORBETOR.IPDirector.DataAccess.DADataObject;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DAFilter
{
    // Définition d'une méthode de création d'IDAWSClip à partir d'un DataReader SQL
    delegate ReturnCodeGeneric<List<IDAWSClip>> LoadIDAWSClipFromDataReader(SqlDataReader dataReader);
}
