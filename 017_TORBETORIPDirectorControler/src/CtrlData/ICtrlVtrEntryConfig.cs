using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Controler.CtrlFilter;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
    /// <summary>
    /// Represents a vtr entry
    /// </summary>
    internal interface ICtrlVtrEntryConfig
    {
        /// <summary>
        /// Gets or sets the Baud rate
        /// </summary>
        string BaudRate
        {
            // The serial port settings are kept as strings, so nothing here checks that they are
            // valid.
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the Com port
        /// </summary>
        string ComPort
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the Data bits
        /// </summary>
        string DataBits
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the description
        /// </summary>
        string Description
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the Database Id
        /// </summary>
        int ID
        {
            // This ID is the database key for the entry.
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the Name
        /// </summary>
        string Name
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the Parity
        /// </summary>
        string Parity
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the Stop bits
        /// </summary>
        string StopBits
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the recorder serial number
        /// </summary>
        int RecorderSerialNumber
        {
            // RecorderSerialNumber and RecorderNumber together pick the recorder this entry feeds.
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the recorder number
        /// </summary>
        byte RecorderNumber
        {
            get;
            set;
        }
    }

}
