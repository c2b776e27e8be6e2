/*
 * Extends the nested-set tree of bins with a database refresh that takes a user manager and
 * returns a bool, and with a lookup that returns one bin's hierarchy as a list.
 */
using System.Collections.Generic;
using TORBETOR.IPDirector.DataAccess.DAUserManager;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
   internal interface IDABinTree : IDANestedSetTree<IDABin>
   {
      bool RefreshFromDB(IDAUserManager _userManager);
      ReturnCodeGeneric<List<IDABin>> FindAllHierarchy(int _BinID);
   }
}
