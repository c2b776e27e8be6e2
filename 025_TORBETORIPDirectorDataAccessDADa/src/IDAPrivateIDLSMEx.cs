/*
 * Extends IDAPrivateIDLSM rather than naming the data-object contract itself. Its private
 * data-object contract is therefore typed on IDAIDLSM, not on IDAIDLSMEx.
 */
namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
  internal interface IDAPrivateIDLSMEx : IDAIDLSMEx, IDAPrivateIDLSM
  {
  }
}
