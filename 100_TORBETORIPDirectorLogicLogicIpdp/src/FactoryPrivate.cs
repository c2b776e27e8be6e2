/*
 * Singleton factory for the LogicIpdp layer: each Create method asks the inherited CreateInstance
 * to build one fixed concrete class, forwards its own arguments, and returns the result typed as
 * the matching logic interface.
 */
using System;
using TORBETOR.IPDirector.Infrastructure;

namespace TORBETOR.IPDirector.Logic.LogicIpdp
{
    class FactoryPrivate : FactoryPrivateBase
    {
        // Must Instanciate before!!!!
        private static FactoryPrivate s_Instance = new FactoryPrivate();

        /// <summary>
        /// Passes the name LogicIpdp to the base constructor.
        /// </summary>
        public FactoryPrivate()
            : base("LogicIpdp")
        { }

        public static FactoryPrivate Instance
        {
            get { return s_Instance; }
        }

        public ILogicInfoApplicationListPrivate CreateILogicInfoApplicationList()
        {
            return CreateInstance<ILogicInfoApplicationListPrivate>(typeof(InfoApplicationList));
        }

        public ILogicInfoApplication CreateILogicInfoApplication(TORBETOR.IPDirector.Infrastructure.InfraRemoteCom.IInfraInfoApplication _infraInfoApplication)
        {
            return CreateInstance<ILogicInfoApplication>(typeof(InfoApplication), _infraInfoApplication);
        }

		public ILogicTimeStamp CreateILogicTimeStamp(TORBETOR.IPDirector.Infrastructure.InfraRemoteCom.IInfraTimeStamp _infraTimeStamp)
		{
			return CreateInstance<ILogicTimeStamp>(typeof(TimeStamp), _infraTimeStamp);
		}

        /// <summary>
        /// Forwards the command code and the parameter array to build an EventData;
        /// IpClientVtrNotify calls this with the raw received command and the decoded field values.
        /// </summary>
        public ILogicEventData CreateILogicEventData(Int32 _commande, params Object[] _parameters)
        {
            return CreateInstance<ILogicEventData>(typeof(EventData), _commande, _parameters);
        }
    }
}
