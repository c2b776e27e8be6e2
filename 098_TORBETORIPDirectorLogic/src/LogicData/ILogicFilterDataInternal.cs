/*
 * Extends ILogicFilterData with two read-only display strings, a settable filter token and
 * recursion flag, Clear, cloning, and mapping to and from IDAFilterData.
 */
using System;
using TORBETOR.IPDirector.DataAccess.DAFilter;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Logic.LogicFilter;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    /// <summary>
    /// What FilterData offers through this interface.
    /// </summary>
    internal interface ILogicFilterDataInternal : ILogicFilterData
    {
        string FilterDisplayString { get; }
        /// <summary>
        /// Pairs with FilterDisplayString the way DisplayValueFilter pairs with DisplayValue on
        /// ILogicChoiceValueInternal.
        /// </summary>
        string FilterDisplayStringFilter { get; }
        ILogicToken FilterToken { get; set; }
        bool Recursive { get; set; }
        void Clear();
        object Clone();
        void From(IDAFilterData _obj);
        IDAFilterData To();
    }
}
