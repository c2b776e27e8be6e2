namespace TORBETOR.IPDirector.Logic.LogicData
{
    using System;
    using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

    #region ILogicKeywordGrid
    /// <summary>   Interface for logic keyword grid. </summary>
    internal interface ILogicKeywordGrid : ICloneable, IEquatable<ILogicKeywordGrid>
    {
        #region Properties

        /// <summary>
        /// Database identificator
        /// </summary>
        DataPrimitif<int> ID { get; }

        /// <summary>
        /// The name of the grid
        /// </summary>
        DataPrimitif<string> Name { get; }

        /// <summary>
        /// The description of the grid
        /// </summary>
        DataPrimitif<string> Description { get; }

        /// <summary>
        /// The id of a user who locked this grid
        /// </summary>
        DataPrimitif<int> LockedByUserID { get; }

        /// <summary>
        /// The creation date from the db server
        /// </summary>
        DataPrimitif<DateTime> Date { get; }

        /// <summary>
        /// The number of kewyords per tab in the UI
        /// </summary>
        DataPrimitif<int> NbKeywordsByTab { get; }

        /// <summary>
        /// ColCount 
        /// </summary>
        DataPrimitif<byte> ColCount { get; }
        
        /// <summary>
        /// RowCount 
        /// </summary>
        DataPrimitif<byte> RowCount { get; }
        
        /// <summary>
        /// TabCount
        /// </summary>
        DataPrimitif<byte> TabCount { get; }
       
        /// <summary>
        /// ThirdPartyID
        /// </summary>
        DataPrimitif<string> ThirdPartyID { get; }
        
        /// <summary>
        /// Unique Guid 
        /// </summary>
        DataPrimitif<Guid> Guid { get; }

        /// <summary>
        /// The collection of tabs
        /// </summary>
        ClonableList<ILogicKeywordGridTab> Tabs { get; set; }
        #endregion
    }
    #endregion
}
