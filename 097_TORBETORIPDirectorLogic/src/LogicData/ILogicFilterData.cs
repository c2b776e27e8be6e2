/*
 * Cloneable filter state made of a token, a recursive flag and two display strings, reset by
 * Clear.
 */
using TORBETOR.IPDirector.Logic.LogicFilter;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using System;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    internal interface ILogicFilterData : ICloneable
    {
        ILogicToken FilterToken
        {
            get;
            set;
        }

        bool Recursive
        {
            get;
            set;
        }

        /// <summary>
        /// These strings are get-only through this interface, so callers cannot assign them
        /// directly.
        /// </summary>
        string FilterDisplayString
        {
            get;
        }

        string FilterDisplayStringFilter
        {
            get;
        }

        void Clear();
    }
}
