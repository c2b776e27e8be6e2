/*
 * Joins IDALog with the private data-object contract typed on IDALog.
 */
namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
  internal interface IDAPrivateLog : IDALog, IDAPrivateDataObject<IDALog>
  {
  }
}
