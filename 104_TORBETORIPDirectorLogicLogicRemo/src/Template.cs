/*
 * Holds a protected log type string and implements IDisposable with an empty Dispose, so disposing
 * an instance releases nothing.
 */
using System;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Logic.LogicRemoteProtocol
{
    internal class Template : IDisposable
    {
        protected string m_LogType = "TypeModule";

        /// <summary>
        /// Constructor
        /// </summary>
        public Template()
        {

        }

        #region IDisposable Members

        /// <summary>
        /// IDisposable interface implementation
        /// </summary>
        public void Dispose()
        {

        }
        #endregion
    }
}
