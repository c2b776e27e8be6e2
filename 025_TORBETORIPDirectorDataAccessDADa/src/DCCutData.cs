namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    /// @brief This Class represent a DC_Cut Source Data. Used for internal on Gateway process
    internal class DCCutData : DC_GatewayNotif, IDADCCutData
    {
        /// <summary>
        /// Starts at 0 until a take's source is assigned.
        /// </summary>
        public int SourceByTakeID { get; set; }

        /// @brief Default Constructor
        public DCCutData()
            : base()
        {
            this.SourceByTakeID = 0;
        }
    }
}
