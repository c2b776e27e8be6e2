/*
 * Row node for a managed grid: it links to its Father, keeps level and position counters, carries
 * a payload in Data and Datas, and exposes per-LogicRowType status flags through GetStatus and
 * SetStatus.
 */
using System.Collections;
using TORBETOR.IPDirector.Logic.LogicFilter;
using System;
namespace TORBETOR.IPDirector.Logic.LogicData
{
    internal interface ILogicGridManagedData : ICloneable
    {
        int Id
        {
            get;
            set;
        }

        int Level
        {
            get;
            set;
        }
        /// <summary>
        /// Datas is a non-generic Hashtable, so its values come back as object and need casting.
        /// </summary>
        Hashtable Datas
        {
            get;
            set;
        }

        int LevelPosition
        {
            get;
            set;
        }

        int LevelID
        {
            get;
            set;
        }

        int SonNumber
        {
            get;
            set;
        }

        object Data
        {
            get;
            set;
        }

        LogicElementType Type
        {
            get;
            set;
        }

        /// <summary>
        /// GetHashKey yields a string key whose format is up to each implementation.
        /// </summary>
        string GetHashKey();

        bool GetStatus(LogicRowType _type);
        void SetStatus(LogicRowType _type,bool value);

        LogicElementType SonType
        {
            get;
            set;
        }

        ILogicGridManagedData Father
        {
            get;
            set;
        }

        bool HideInDataGrid
        {
            get;
            set;
        }
    }
}
