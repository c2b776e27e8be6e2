/*
 * Describes the warning state of one XML unit per function, each a SourceItemWarning enum stored
 * as a short, with support for cloning, comparison and equality.
 */
using System;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    internal interface IDAXMLUnitWarnings : IDADataObjectBase<IDAXMLUnitWarnings>, ICloneable, IComparable, IEquatable<IDAXMLUnitWarnings>, IComparable<IDAXMLUnitWarnings>
    {
        DataPrimitif<int> XmlUnitID { get; }

        DataEnum<CIPRemoteConstants.SourceItemWarning, short> StreamWarnings { get; }

        DataEnum<CIPRemoteConstants.SourceItemWarning, short> ClipBackupWarnings { get; }

        DataEnum<CIPRemoteConstants.SourceItemWarning, short> PlaylistBackupWarnings { get; }

        DataEnum<CIPRemoteConstants.SourceItemWarning, short> GrabWarnings { get; }

        DataEnum<CIPRemoteConstants.SourceItemWarning, short> XTGatewayWarnings { get; }

        /// <summary>
        /// FromXMLUnit takes an IDAXMLUnit, whose warning properties use the same enum and storage
        /// types as these five.
        /// </summary>
        void FromXMLUnit(IDAXMLUnit _xmlUnit);
    }
}
