namespace TORBETOR.IPDirector.Logic.LogicData
{
    using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
    using System;

    #region ILogicKeyword
    /// <summary>   Interface for logic keyword. </summary>
    internal interface ILogicKeyword : ICloneable, IEquatable<ILogicKeyword>, IComparable
    {
        #region Properties

        /// <summary>
        /// Id of the Keyword in database
        /// </summary>
        DataPrimitif<Int32> ID { get; }

        /// <summary>
        ///  Value of a Keyword
        /// </summary>
        DataPrimitif<string> Value { get; }

        /// <summary>
        /// type of the keyword
        /// </summary>
        DataEnum<CIPRemoteConstants.KeywordType, byte> Type { get; }

        /// <summary>
        /// third party ID
        /// </summary>
        DataPrimitif<string> ThirdPartyID { get; }

        /// <summary>
        /// Unique Guid
        /// </summary>
        DataPrimitif<Guid> Guid { get; }

        /// <summary>
        /// Are we getting some keyword moving/copying elsewhere
        /// </summary>
        bool IsSaved { get; }

        #endregion
    }
    #endregion
}
