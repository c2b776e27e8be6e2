/*
 * Declares one channel lookup that returns a plain list of IDACLsmInfo, taking two flags and a
 * user manager.
 */
using System.Collections.Generic;
using TORBETOR.IPDirector.DataAccess.DAUserManager;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
   internal interface IDACLsmInfoStatic
   {
      List<IDACLsmInfo> GetRecorderChannels(bool _checkRight, bool _onlyHiRec, IDAUserManager _userManager);
   }
}
