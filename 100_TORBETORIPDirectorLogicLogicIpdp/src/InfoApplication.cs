/*
 * Logic-side description of a remote application: machine ID, socket type, user number, status and
 * serial number. It can be built empty or copied from the infrastructure record, with the socket
 * type and status converted into logic enums.
 */
using System;
using TORBETOR.IPDirector.Infrastructure.InfraRemoteCom;

namespace TORBETOR.IPDirector.Logic.LogicIpdp
{
    class InfoApplication : ILogicInfoApplication
    {
        public UInt32 IdMachine
        {
            get;
            set;
        }

        public LogicSocketStaticType IdSocketStatic { get; set; }

        public Byte NumUser
        {
            get;
            set;
        }

        public LogicStatus Status
        {
            get;
            set;
        }

        public string SerialNum
        {
            get;
            set;
        }

        public InfoApplication()
            : base()
        {
        }

        /// <summary>
        /// A null source leaves the defaults: zero IDs and user number, default enum values and a
        /// null serial number.
        /// </summary>
        public InfoApplication(IInfraInfoApplication _infraInfoApplication) : this()
        {
            if (_infraInfoApplication != null)
            {
                IdMachine = _infraInfoApplication.IdMachine;
                IdSocketStatic = IpdpEncoder.ConvertSocketStaticType(_infraInfoApplication.IdSocketStatic);
                NumUser = _infraInfoApplication.NumUser;
                Status = IpdpStatic.ConvertToLogicStatus(_infraInfoApplication.Status);
                SerialNum = _infraInfoApplication.SerialNum;
            }
        }

    }
}
