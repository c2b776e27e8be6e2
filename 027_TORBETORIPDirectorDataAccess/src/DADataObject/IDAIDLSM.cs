using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    /// <summary>
    /// Camera letter plus LSM ID.
    /// </summary>
    internal interface IDAIDLSM : IDADataObjectBase<IDAIDLSM>
    {
        /// <summary>
        /// Gets the cam.
        /// </summary>
        /// <value>The cam.</value>
        DataPrimitif<char> Camera
        {
            get;
        }

        /// <summary>
        /// Gets the lsm ID.
        /// </summary>
        /// <value>The lsm ID.</value>
        DataPrimitif<short> LsmID
        {
            // A short, so 16-bit signed.
            get;
        }

    }
}
