using System;
using System.Linq;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;


namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    #region configTag
    /// <summary>
    /// Non generic part of DAConfigTag
    /// Used to determine which tag should be used.
    /// </summary>
    internal interface IDAConfigTag
    {
        /// <summary>
        /// Identifies which configuration parameter this tag carries.
        /// </summary>
        DACONFIGPARAM Tag { get; }

        /// <summary>
        /// Gives the wire type of the tag, which is needed to decode its bytes.
        /// </summary>
        DAConfigTagType TagType { get; }

        /// <summary>
        /// Fills the tag from raw bytes, using the parameter and type given.
        /// </summary>
        ReturnCode FromByte(DACONFIGPARAM _ConfigTag, DAConfigTagType _TagType, byte[] _data);

        /// <summary>
        /// This workaroud is needed because I cant assign a specific tag as a IDAConfigTag in IDAConfig. No one can know what I've tried...
        /// </summary>
        void SetValue(IDAConfigTag _value);

        /// <summary>
        /// Returns the bytes wrapped in a ReturnCodeGeneric, so failure is reported without
        /// throwing.
        /// </summary>
        ReturnCodeGeneric<byte[]> ToByte();
    }

    /// <summary>
    /// Generic part of DAConfigTag, that does the actual convert from DACONFIG to Managed value.
    /// </summary>
    internal interface IDAConfigTag<T> : IDAConfigTag
        where T : IComparable
    {
        /// <summary>
        /// T must be IComparable, which allows values to be compared.
        /// </summary>
        T Value { get; set; }
    }

    #endregion
}
