/*
 * Declares a serializable ConfigSettings type nested in IpDirector, sharing IpDirector's
 * JallaDexDefinition base.
 */
using System;

namespace JallaDex
{
    public partial class IpDirector : JallaDexDefinition
    {
        [Serializable]
        public partial class ConfigSettings : JallaDexDefinition
        {
            /// <summary>
            /// Being private, only code inside ConfigSettings can create instances; both strings go
            /// straight to the base.
            /// </summary>
            private ConfigSettings(string _ID_Rsx, string _DefaultString) : base(_ID_Rsx, _DefaultString)
            {
            }
        }
    }
}
