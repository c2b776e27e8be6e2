namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    /// <summary>
    /// Light row: ID, Name and a camera letter.
    /// </summary>
    internal interface IDAIDName
    {
        /// <summary>
        /// Gets the ID.
        /// </summary>
        /// <value>The ID.</value>
        int ID
        {
            get;
        }

        /// <summary>
        /// Gets the name.
        /// </summary>
        /// <value>The name.</value>
        string Name
        {
            get;
        }
        
        /// <summary>
        /// Gets the cam.
        /// </summary>
        /// <value>The cam.</value>
        char Cam
        {
            // A single char, matching Camera in IDAIDLSM.
            get;
        }
        
    }
}
