using System.Runtime.Serialization;

namespace TORBETOR.IPDirector.DataAccess.Interfaces.DAExpression.Entity
{
    [DataContract(IsReference = true)]
    public partial class UFTimeline_2
    {
    }
}
