/*
 * Joins IDAIDLSM with the private data-object contract typed on IDAIDLSM. IDAPrivateIDLSMEx builds
 * on it.
 */
namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
  internal interface IDAPrivateIDLSM : IDAIDLSM, IDAPrivateDataObject<IDAIDLSM>
  {
  }
}
