/*
 * Has no members of its own: a List<ILogicInfoApplication> exposed through
 * ILogicInfoApplicationListPrivate.
 */
using System.Collections.Generic;

namespace TORBETOR.IPDirector.Logic.LogicIpdp
{
    class InfoApplicationList : List<ILogicInfoApplication>, ILogicInfoApplicationListPrivate
    {
    }
}
