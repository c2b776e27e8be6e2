/*
 * Describes one installed .NET Framework release and formats it for display. ToString uses the
 * Version major and minor, adds the Type name unless it is NoType, then adds the service pack if
 * it is above zero. For example, 3.5 with NoType and service pack 1 gives ".NET Framework 3.5
 * Service Pack 1".
 */
namespace TORBETOR.IPDirector.Infrastructure.InfraLibrary
{
    using System;

    public class FrameworkVersion
	{
		private Version m_Version;
        private int m_ServicePack;
        private FrameworkVersionType m_Type;

        public Version Version
        {
            get { return m_Version; }
            set { m_Version = value; }
        }

        public int ServicePack
        {
            get { return m_ServicePack; }
            set { m_ServicePack = value; }
        }

        public FrameworkVersionType Type
        {
            get { return m_Type; }
            set { m_Type = value; }
        }

        public override string ToString()
        {
            string result = String.Format(".NET Framework {0}.{1}", Version.Major, Version.Minor);
            if (Type != FrameworkVersionType.NoType)
                result += " " + Type.ToString();
            if (ServicePack > 0)
                result += String.Format(" Service Pack {0}", ServicePack);
            return result;
        }
    }
}
