/*
 * Declares the commands sent for an encoder, which is addressed by source item ID. They start and
 * stop it by asset item or by time code, query server, encoder and Avh status, and send an XML
 * encoder profile. Every command has two overloads, and the second inserts an ILogicTimeStamp
 * after the application ID. Every command returns a uint ticket through an out parameter; the
 * reply methods in ILogicIpClientCdm2Respond take a ticket of that same uint type.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Logic.LogicIpdp
{
    interface ILogicIpClientCdm2Command
    {
        /// <summary>
        /// The plain start names a file and an asset item ID; the timestamped overload differs only
        /// by the added ILogicTimeStamp.
        /// </summary>
        ReturnCode StartEncoder(uint _MachineID, LogicSocketStaticType _ApplicationID,
                                    int _sourceItemID, string _fileName, int _AssetItemID, out uint _ticket);

        ReturnCode StartEncoder(uint _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _timeStamp,
                                    int _sourceItemID, string _fileName, int _AssetItemID, out uint _ticket);

		/// <summary>
		/// The Tc variant replaces the asset item ID with a uint time code, so it is the one start
		/// form with no asset item.
		/// </summary>
		ReturnCode StartEncoderTc(uint _MachineID, LogicSocketStaticType _ApplicationID,
									int _sourceItemID, string _fileName, uint _tc, out uint _ticket);

        ReturnCode StartEncoderTc(uint _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _timeStamp,
                                    int _sourceItemID, string _fileName, uint _tc, out uint _ticket);
      
        /// <summary>
        /// StopEncoder takes an asset item ID and no file name, while StopEncoderTc takes a file
        /// name and an end time code instead.
        /// </summary>
        ReturnCode StopEncoder( uint _MachineID, LogicSocketStaticType _ApplicationID,
                                int _sourceItemID, int _AssetItemID, out uint _ticket);

        ReturnCode StopEncoder(uint _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _timeStamp,
                                 int _sourceItemID, int _AssetItemID, out uint _ticket);

		ReturnCode StopEncoderTc(uint _MachineID, LogicSocketStaticType _ApplicationID,
									int _sourceItemID, string _fileName, uint _tcEnd, out uint _ticket);

		ReturnCode StopEncoderTc(uint _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _timeStamp,
									int _sourceItemID, string _fileName, uint _tcEnd, out uint _ticket);


        /// <summary>
        /// Status queries take nothing beyond the target, the optional timestamp and the source
        /// item ID.
        /// </summary>
        ReturnCode GetServerStatus(uint _MachineID, LogicSocketStaticType _ApplicationID,
                                     int _sourceItemID, out uint _ticket);

        ReturnCode GetServerStatus(uint _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _timeStamp,
                                     int _sourceItemID, out uint _ticket);

        ReturnCode GetEncoderStatus(uint _MachineID, LogicSocketStaticType _ApplicationID,
                                    int _sourceItemID, out uint _ticket);

        ReturnCode GetEncoderStatus(uint _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _timeStamp,
                                     int _sourceItemID, out uint _ticket);

        ReturnCode GetAvhStatus(uint _MachineID, LogicSocketStaticType _ApplicationID,
                                    int _sourceItemID, out uint _ticket);

        ReturnCode GetAvhStatus(uint _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _timeStamp,
                                     int _sourceItemID, out uint _ticket);

        /// <summary>
        /// The encoder profile travels as an XML string.
        /// </summary>
        ReturnCode EncoderProfileSend(uint _MachineID, LogicSocketStaticType _ApplicationID,
                                    int _sourceItemID, string _xmlConfig, out uint _ticket);

        ReturnCode EncoderProfileSend(uint _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _timeStamp,
                                         int _sourceItemID, string _xmlConfig, out uint _ticket);
               
      
    }
}
