/*
 * Defines a generic nested-set tree: each node holds an Item of reference type T, its children, a
 * Level, Left and Right bounds, and a parent ID.
 */
using System;
using System.Collections.Generic;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    interface ILogicNestedSetTreeNode<T> : ICloneable, IEquatable<ILogicNestedSetTreeNode<T>> where T : class
    {
        T Item { get; set; }
        List<ILogicNestedSetTreeNode<T>> Childs { get; }
        byte Level { get; }
        int Left { get; }
        int Right { get; }
        int NParentID { get; }
        /// <summary>
        /// Takes the output list as a parameter and returns nothing, so the caller creates and owns
        /// the list being filled.
        /// </summary>
        void GetSonListRecursiv(ILogicNestedSetTreeNode<T> _Node, IList<T> list);
    }

    interface ILogicNestedSetTree<T> where T : class
    {
        ILogicNestedSetTreeNode<T> Root { get; }
    }
}
