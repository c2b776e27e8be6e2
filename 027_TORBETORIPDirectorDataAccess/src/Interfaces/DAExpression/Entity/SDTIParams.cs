/*
 * Defines an Entity Framework entity whose identity is the pair of an SDTI date offset and a video
 * format byte. Both are key properties and neither is nullable. The static factory fills both
 * keys. Each setter skips unchanged values; otherwise it reports the change before and after
 * storing the value, so an attached object context can track the edit.
 */
using System;
using System.Xml.Serialization;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
 
namespace TORBETOR.IPDirector.DataAccess.Interfaces.DAExpression.Entity
{
    [Serializable()]
    [DataContract(IsReference=true)]
    [EdmEntityType(NamespaceName="TORBETOR.IPDirector.DataAccess.DAExpression", Name="SDTIParams")]
    public class SDTIParams : EntityObject
    {
        /// <summary>
        /// Both arguments become key values, so two instances with the same offset and format stand
        /// for the same row once they are attached.
        /// </summary>
        public static SDTIParams CreateSDTIParams(global::System.DateTime sDTI_Date_Offset, global::System.Byte videoFormat)
        {
            SDTIParams sDTIParams = new SDTIParams();
            sDTIParams.SDTI_Date_Offset = sDTI_Date_Offset;
            sDTIParams.VideoFormat = videoFormat;
            return sDTIParams;
        }
        private DateTime _SDTI_Date_Offset;
        [EdmScalarProperty(EntityKeyProperty=true, IsNullable=false)]
        [DataMember()]
        public global::System.DateTime SDTI_Date_Offset
        {
            get
            {
                return _SDTI_Date_Offset;
            }
            set
            {
                // Comparing first means that assigning the current value again raises no change
                // notifications.
                if (_SDTI_Date_Offset != value)
                {
                    ReportPropertyChanging("SDTI_Date_Offset");
                    _SDTI_Date_Offset = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("SDTI_Date_Offset");
                }
            }
        }
        private Byte _VideoFormat;
        [EdmScalarProperty(EntityKeyProperty=true, IsNullable=false)]
        [DataMember()]
        public global::System.Byte VideoFormat
        {
            get
            {
                return _VideoFormat;
            }
            set
            {
                if (_VideoFormat != value)
                {
                    ReportPropertyChanging("VideoFormat");
                    _VideoFormat = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("VideoFormat");
                }
            }
        }
    }
}
