namespace TORBETOR.IPDirector.Logic.LogicIpdp
{
	/// <summary>
	/// Enumeration of notify types for 0x87 family (IpClientXMLUnitNotify)
	/// </summary>
	internal enum LogicIpClientXMLUnitNotify
    {
        /// <summary>
        /// Starts at 1 and counts up by one, so CMD_XMLUNIT_STATUS_CHANGED_V1 is 4.
        /// </summary>
        CMD_XMLUNIT_APPEARED_V1 = 1,
        CMD_XMLUNIT_DISAPPEARED_V1,
        CMD_XMLUNIT_WARNINGS_CHANGED_V1,
        CMD_XMLUNIT_STATUS_CHANGED_V1
    }
}
