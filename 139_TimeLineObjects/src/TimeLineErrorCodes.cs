using System.Collections.Generic;

namespace TimeLineObjects
{
    /// <summary>
    /// Single shared lookup from numeric server timeline error codes to English messages.
    /// </summary>
    public class TimeLineErrorCodes
    {
        /// <summary>
        /// Built once by the static constructor. The private constructor means this is the only
        /// instance.
        /// </summary>
        public static TimeLineErrorCodes TimeLineErrorCodesMgr;

        private Dictionary<int, string> m_ErrorCodes;

        private int m_LogType = 89;

        /// <summary>
        /// The table is built at first use of the type. A repeated key in the constructor would
        /// make Dictionary.Add throw, and the type could then not be used at all.
        /// </summary>
        static TimeLineErrorCodes()
        {
            TimeLineErrorCodesMgr = new TimeLineErrorCodes();
        }

        /// <summary>
        /// Every key must be unique because Add rejects duplicates. Two different codes may still
        /// share the same text, as 0x1002 and 0x1014 do.
        /// </summary>
        private TimeLineErrorCodes()
        {
            // Keys are written in hex, but getErrorMessage prints them in decimal. The sequence
            // has gaps, and any code not listed falls back to the generic text.
            m_ErrorCodes = new Dictionary<int, string>();
            // "SYSTEM ERROR:" marks codes for internal faults. Entries padded with spaces before
            // "ERROR:" are conditions the user can act on. The padding keeps both prefixes the
            // same width, so the messages line up when shown one under another.
            m_ErrorCodes.Add(0x1002, "SYSTEM ERROR: Wrong Timeline Pointer");										// read him if receive - error code 0x1002
            m_ErrorCodes.Add(0x1003, "SYSTEM ERROR: Wrong Timeline Element");										// read him if receive - error code 0x1003
            m_ErrorCodes.Add(0x1004, "SYSTEM ERROR: Communication Fifo is Full");								// read him if receive - error code 0x1004
            m_ErrorCodes.Add(0x1005, "SYSTEM ERROR: No Clip Found");												// read him if receive - error code 0x1005
            m_ErrorCodes.Add(0x1006, "SYSTEM ERROR: Wrong Configuration");											// read him if receive - error code 0x1006
            m_ErrorCodes.Add(0x1007, "SYSTEM ERROR: Processing Time Out");											// read him if receive - error code 0x1007
            m_ErrorCodes.Add(0x1008, "SYSTEM ERROR: Invalid Info Play");											// read him if receive - error code 0x1008
            // This entry is a state of the timeline rather than a fault: the operation is refused
            // while the timeline plays.
            m_ErrorCodes.Add(0x1009, "       ERROR: Timeline is playing");  // X-BT // Error code 0x1009 Timeline is playing, 
            m_ErrorCodes.Add(0x100a, "SYSTEM ERROR: Boundary Marks on same element");								// read him if receive - error code 0x100a
            // Reported when the destination page on the target server has no room.
            m_ErrorCodes.Add(0x100b, "       ERROR: Receive page on XT is full");  // X-BT // Error code 0x100b Receive page on XT is full
            m_ErrorCodes.Add(0x100c, "       ERROR: Network clip access is not allowed");  // X-BT // Error code 0x100c Network clip access is not allowed
            m_ErrorCodes.Add(0x100d, "SYSTEM ERROR: Error while modify element");									// read him if receive - error code 0x100d
            m_ErrorCodes.Add(0x100e, "SYSTEM ERROR: Bad timeline track");											// read him if receive - error code 0x100e
            m_ErrorCodes.Add(0x100f, "SYSTEM ERROR: Error in Resource Manager");									// read him if receive - error code 0x100f
            m_ErrorCodes.Add(0x1010, "SYSTEM ERROR: Error in Notification");										// read him if receive - error code 0x1010
            m_ErrorCodes.Add(0x1011, "       ERROR: Wrong Clip Mark In Position");    // Use this message if receive - error code 0x1011
            m_ErrorCodes.Add(0x1012, "       ERROR: Wrong Clip Mark Out Position");    // Use this message if receive - error code 0x1012
            m_ErrorCodes.Add(0x1013, "SYSTEM ERROR: Wrong Timeline Numero");										// read him if receive - error code 0x1013
            m_ErrorCodes.Add(0x1014, "SYSTEM ERROR: Wrong Timeline Pointer");										// read him if receive - error code 0x1014
            m_ErrorCodes.Add(0x1015, "SYSTEM ERROR: Clip in player too short");										// read him if receive - error code 0x1015
            m_ErrorCodes.Add(0x1016, "SYSTEM ERROR: Clip in timeline too short");									// read him if receive - error code 0x1016
            m_ErrorCodes.Add(0x1017, "SYSTEM ERROR: Clip in player not found");										// read him if receive - error code 0x1017
            m_ErrorCodes.Add(0x1018, "SYSTEM ERROR: Wrong In/Out mode");											// read him if receive - error code 0x1018
            m_ErrorCodes.Add(0x1019, "SYSTEM ERROR: No Control Defined");											// read him if receive - error code 0x1019
            m_ErrorCodes.Add(0x1020, "SYSTEM ERROR: Insert Error");													// read him if receive - error code 0x1020
            m_ErrorCodes.Add(0x1021, "SYSTEM ERROR: Extend Error");													// read him if receive - error code 0x1021
            m_ErrorCodes.Add(0x1022, "SYSTEM ERROR: Unknow Error");													// read him if receive - error code 0x1022
            m_ErrorCodes.Add(0x1023, "       ERROR: Timeline is not loaded");  // X-BT // Error code 0x1023 Timeline is not loaded
            m_ErrorCodes.Add(0x1024, "       ERROR: Timeline element is playing");  // X-BT // Error code 0x1024 Timeline element is playing
            m_ErrorCodes.Add(0x1025, "SYSTEM ERROR: Wrong edit Mark In");											// read him if receive - error code 0x1025
            m_ErrorCodes.Add(0x1026, "SYSTEM ERROR: Wrong edit Mark Out");											// read him if receive - error code 0x1026
            m_ErrorCodes.Add(0x1027, "SYSTEM ERROR: Wrong User (Ip Edit)");											// read him if receive - error code 0x1027
            m_ErrorCodes.Add(0x1029, "       ERROR: Wrong Clip ID Louth");    // Use this message if receive - error code 0x1029
            m_ErrorCodes.Add(0x1030, "       ERROR: Wrong Destination Track");    // Use this message if receive - error code 0x1030
            m_ErrorCodes.Add(0x1031, "       ERROR: Wrong Effect");    // Use this message if receive - error code 0x1031
            m_ErrorCodes.Add(0x1032, "       ERROR: Wrong Cut Point Position");    // Use this message if receive - error code 0x1032
            m_ErrorCodes.Add(0x1033, "       ERROR: Clip Creation Error");    // Use this message if receive - error code 0x1033
            m_ErrorCodes.Add(0x1034, "SYSTEM ERROR: Clip Creation Error");											// read him if receive - error code 0x1034
            m_ErrorCodes.Add(0x1035, "SYSTEM ERROR: Wrong Player");													// read him if receive - error code 0x1035
            m_ErrorCodes.Add(0x1036, "SYSTEM ERROR: Wrong Ext. Mode");												// read him if receive - error code 0x1036
            m_ErrorCodes.Add(0x1037, "SYSTEM ERROR: Invalid IRQ position for edit");   			// read him if receive - error code 0x1037    
            m_ErrorCodes.Add(0x1038, "SYSTEM ERROR: Wrong Argument in protocol");					// read him if receive - error code 0x1038    
            m_ErrorCodes.Add(0x1039, "SYSTEM ERROR: Wrong Move Operation");    		// read him if receive - error code 0x1039    
            m_ErrorCodes.Add(0x1040, "SYSTEM ERROR: Critical Error");												// read him if receive - error code 0x1040
            m_ErrorCodes.Add(0x1041, "SYSTEM ERROR: Wrong Version in protocol argument");   		// read him if receive - error code 0x1041                                                                                                  
            m_ErrorCodes.Add(0x1042, "       ERROR: Timeline is full");    		// read him if receive - error code 0x1042                                                                                                    
            m_ErrorCodes.Add(0x1043, "       ERROR: Timeline already exist");    		// read him if receive - error code 0x1043                                                                                                 
            m_ErrorCodes.Add(0x1044, "       ERROR: Timeline does not exist");    		// read him if receive - error code 0x1044                                                                                             
            m_ErrorCodes.Add(0x1045, "       ERROR: Wrong Delete Operation");  		// read him if receive - error code 0x1045
            m_ErrorCodes.Add(0x1046, "SYSTEM ERROR: Empty Track");													// read him if receive - error code 0x1046
            m_ErrorCodes.Add(0x1047, "       ERROR: Undo Operation Not Available");    		// read him if receive - error code 0x1047                                                                                     
            m_ErrorCodes.Add(0x1048, "       ERROR: Redo Operation Not Available");    		// read him if receive - error code 0x1048                                                                                         
            m_ErrorCodes.Add(0x1049, "       ERROR: Insufficiant Track Capacity");    		// read him if receive - error code 0x1049                                                                              
            m_ErrorCodes.Add(0x104C, "       ERROR: Invalid Record Train");    		// read him if receive - error code 0x104C                                                                                          
            m_ErrorCodes.Add(0x104D, "       ERROR: Operation not allowed on black elements");    		// read him if receive - error code 0x104D                                                                              
            m_ErrorCodes.Add(0x104E, "       ERROR: Operation not allowed on first elements");  		// read him if receive - error code 0x104E                                                                      
            m_ErrorCodes.Add(0x104F, "       ERROR: Clip creation not allowed on this record train");   		// read him if receive - error code 0x104F                                             
            m_ErrorCodes.Add(0x1055, "       ERROR: Invalid IRQ In position for this edit");  		// read him if receive - error code 0x1055                                                                          
            m_ErrorCodes.Add(0x1056, "SYSTEM ERROR: Offset Error");													// read him if receive - error code 0x1056
            m_ErrorCodes.Add(0x1057, "SYSTEM ERROR: Wrong Tag Type");												// read him if receive - error code 0x1057
            m_ErrorCodes.Add(0x1058, "       ERROR: Tag already exist");    		// read him if receive - error code 0x1058                                                                                              
            m_ErrorCodes.Add(0x1059, "       ERROR: ag not found");    		// read him if receive - error code 0x1059                                                                                                
            m_ErrorCodes.Add(0x105A, "SYSTEM ERROR: Wrong GPI Out Number");  		// read him if receive - error code 0x105A 
            m_ErrorCodes.Add(0x105B, "SYSTEM ERROR: Bad GPI Out Type");    		// read him if receive - error code 0x105B 
            m_ErrorCodes.Add(0x105C, "SYSTEM ERROR: Swap/Mute/Automation Insertion Error"); 		// read him if receive - error code 0x105C       
            m_ErrorCodes.Add(0x105D, "SYSTEM ERROR: Timeline Number Error");    		// read him if receive - error code 0x105D                                                                                               
            m_ErrorCodes.Add(0x105E, "SYSTEM ERROR: T/C To Field Conversion Error");  		// read him if receive - error code 0x105E                                                                                 
            // The 10-frame minimum is part of the message text only; nothing in this class checks
            // it.
            m_ErrorCodes.Add(0x105F, "       ERROR: Previous timeline Element Too Short (10 Frames minimum)");  		// read him if receive - error code 0x105F                                                              
            m_ErrorCodes.Add(0x1060, "SYSTEM ERROR: T/C To Field Conversion Time Out");      		// read him if receive - error code 0x1060                                                                             
            m_ErrorCodes.Add(0x1061, "SYSTEM ERROR: Record Train Too Short");   		// read him if receive - error code 0x1061                                                                                                   
            m_ErrorCodes.Add(0x1062, "SYSTEM ERROR: Bad Tag Operation");     		// read him if receive - error code 0x1062                                                                                              
            m_ErrorCodes.Add(0x1063, "       ERROR: Target Timeline Element doesn't exist");     		// read him if receive - error code 0x1063                                                                           
            m_ErrorCodes.Add(0x1064, "       ERROR: Target Timeline Tag doesn't exist");   		// read him if receive - error code 0x1064                                                                              
            m_ErrorCodes.Add(0x1065, "       ERROR: Target Timeline Tag already exist");   		// read him if receive - error code 0x1065                                                                              
            m_ErrorCodes.Add(0x1066, "       ERROR: Source Timeline Tag doesn't exist");   		// read him if receive - error code 0x1066                                                                              
            m_ErrorCodes.Add(0x1067, "       ERROR: Source Timeline Tag already exist");    		// read him if receive - error code 0x1067                                                                          
            m_ErrorCodes.Add(0x1068, "SYSTEM ERROR: Wrong Effect Position");    		// read him if receive - error code 0x1068                                                                                     
            m_ErrorCodes.Add(0x1069, "SYSTEM ERROR: Wrong Effect Duration");   		// read him if receive - error code 0x1069                                                                                      
            m_ErrorCodes.Add(0x106A, "SYSTEM ERROR: Wrong Read Only Flag");    		// read him if receive - error code 0x106A                                                                                    
            m_ErrorCodes.Add(0x106B, "SYSTEM ERROR: Wrong Track Number");     		// read him if receive - error code 0x106B
            m_ErrorCodes.Add(0x106C, "SYSTEM ERROR: Wrong Audio Configuration");   		// read him if receive - error code 0x106C                                                                                         
            m_ErrorCodes.Add(0x106D, "SYSTEM ERROR: Wrong Replace Mode");     		// read him if receive - error code 0x106D
            m_ErrorCodes.Add(0x106E, "       ERROR: Wrong Replace Pre-Roll Value");   		// read him if receive - error code 0x106E
            m_ErrorCodes.Add(0x106F, "       ERROR: Wrong Replace Post-Roll Value");      		// read him if receive - error code 0x106F
            m_ErrorCodes.Add(0x1070, "SYSTEM ERROR: Wrong Replace Mark In Value");    		// read him if receive - error code 0x1070
            m_ErrorCodes.Add(0x1071, "SYSTEM ERROR: Wrong Replace Mark Out Value");   		// read him if receive - error code 0x1071
            m_ErrorCodes.Add(0x1072, "       ERROR: Wrong Replace Guardband Value");   		// read him if receive - error code 0x1072
            m_ErrorCodes.Add(0x1073, "       ERROR: Wrong Replace Offset T/C Value");   		// read him if receive - error code 0x1073
            m_ErrorCodes.Add(0x1074, "       ERROR: Wrong Replace Tag Number");   		    // read him if receive - error code 0x1074
            m_ErrorCodes.Add(0x1075, "SYSTEM ERROR: Replace Time Out");   		// read him if receive - error code 0x1075
            m_ErrorCodes.Add(0x1076, "SYSTEM ERROR: Replace Error");   		// read him if receive - error code 0x1076
            m_ErrorCodes.Add(0x1077, "SYSTEM ERROR: Non Critical Error Tag");   		// read him if receive - error code 0x1077
            m_ErrorCodes.Add(0x1078, "SYSTEM ERROR: Wrong Record Train Selection");    		// read him if receive - error code 0x1078
            m_ErrorCodes.Add(0x1079, "SYSTEM ERROR: Odd Field Value during edit operation");    // read him if receive - error code 0x1079
            m_ErrorCodes.Add(0x107A, "SYSTEM ERROR: Bad Pointer during edit operation");     // read him if receive - error code 0x107A
            // Codes 0x107B to 0x107E concern the timeline copy started from the XT selection
            // dialog.
            m_ErrorCodes.Add(0x107B, "       ERROR: Timeline Copy cancelled by user");  // read him if receive - error code 0x107B new error code (v6.5.7.0)
            m_ErrorCodes.Add(0x107C, "       ERROR: Timeline Copy already in progress");  // read him if receive - error code 0x107C new error code (v6.5.7.0)
            m_ErrorCodes.Add(0x107D, "SYSTEM ERROR: Wrong Target Page for Timeline copy"); // read him if receive - error code 0x107D new error code (v6.5.7.0)
            m_ErrorCodes.Add(0x107E, "SYSTEM ERROR: Wrong XT Number for Timeline copy");  // read him if receive - error code 0x107E new error code (v6.5.7.0)
            m_ErrorCodes.Add(0x107F, "SYSTEM ERROR: Wrong Replace due to parity Error in Mark In"); // read him if receive - error code 0x107F new error code (v6.5.7.0)
            // This shares its text with 0x1069, so the number appended to the message is the only
            // way to tell the two apart.
            m_ErrorCodes.Add(0x1080, "SYSTEM ERROR: Wrong Effect Duration"); // X-BT // Error code 0x1080
            m_ErrorCodes.Add(0x1081, "       ERROR: Clip Creation Error");     // read him if receive - error code 0x1081
            m_ErrorCodes.Add(0x1084, "       ERROR: Insufficient audio/video material to add transition effect");     // read him if receive - error code 0x1084
            m_ErrorCodes.Add(0x1087, "       ERROR: Insufficient A/V source material to make this operation ");     // read him if receive - error code 0x1087
        }

        /// <summary>
        /// Return Error Message according to the error code.
        /// </summary>
        public string getErrorMessage(int _errorCode)
        {
            // TryGetValue does not throw on a missing key. The catch only guards the string
            // building and logging.
            try
            {
                // Overwritten by TryGetValue; its value is never used when the lookup fails.
                string str = "";
                // Known code example: 0x1005 returns "SYSTEM ERROR: No Clip Found (4101)", with
                // the code in decimal.
                if (m_ErrorCodes.TryGetValue(_errorCode, out str))
                    return (str + " (" + _errorCode + ")"); ;
            }
            catch (System.Exception ex)
            {
                // Logged under this class's own log category.
                Log.CLog.Log.AddException(m_LogType, ex);
            }
            // Unknown code example: 0x1028 is not listed and returns " code : 4136". There is no
            // message text, only the decimal code, and the result keeps its leading space.
            return " code : " + _errorCode;
        }
    }
}
