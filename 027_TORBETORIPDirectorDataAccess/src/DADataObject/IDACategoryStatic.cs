/*
 * Declares category lookup by name or ID, insertion by name, and listing. getIDFromName returns
 * int?, so a name can resolve to no ID.
 */
using System.Collections.Generic;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
   internal interface IDACategoryStatic
   {
      ReturnCodeGeneric<int?> getIDFromName(string _name);
      ReturnCodeGeneric<int> InsertName(string _name);
      ReturnCodeGeneric<List<IDACategory>> GetAllCategory();
      ReturnCodeGeneric<IDACategory> GetCategory(int _categoryID);
   }
}
