/*
 * Contracts for a navigable tree of gangable values. The tree holds ganged elements; each fill/key
 * element points up to its ganged parent and down to its leaf elements, and each leaf points back
 * to its fill/key parent. The tree offers Next and Previous stepping and can pair its elements or
 * values with those of another tree, substituting a given value for keys with no match.
 */
using System;
using System.Collections.Generic;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    interface IDALinkedTreeElement<T> where T : IDAGangable<T>
    {
        /// <summary>
        /// Returns an int that orders this element against the given list position, fill/key type
        /// and position, role and mode; the Nullable bytes let callers pass absent values.
        /// </summary>
        int CompareWith(Nullable<byte> _MSListPos, Nullable<byte> _FillKeyType, Nullable<byte> _FillKeyPos, byte _role, byte _mode);

        byte Mode { get; }

        byte Role { get; }

        T Value { get; set; }

        IDALinkedTreeFillKeyElement<T> FillKeyParent { get; }
    }

    interface IDALinkedTreeFillKeyElement<T> where T : IDAGangable<T>
    {
        Nullable<int> FillKeyID { get; }

        Nullable<byte> FillKeyPos { get; }

        byte FillKeyType { get; }

        IDAGangedElement<T> GangedParent { get; }

        List<IDALinkedTreeElement<T>> Elements { get; }
    }

    interface IDALinkedTree<T> where T : IDAGangable<T>
    {
        int Count { get; }

        List<IDAGangedElement<T>> GangedElements { get; }

        List<IDALinkedTreeElement<T>> GetElements();

        List<T> GetList();

        CIPRemoteConstants.FillAndKeyType GetParentType(IDAPlayerItem elem);

        IDALinkedTreeElement<T> MainElement { get; }

        Nullable<int> MSListID { get; }

        bool Next();

        bool Next(bool from_swp);

        bool Previous();

        bool Previous(bool from_swp);

        Dictionary<T, U> GetMatchingList<U>(IDALinkedTree<U> _matchingtree, U _ValueForKeyNotFound, bool _applyFillKey) where U : IDAGangable<U>;

        Dictionary<IDALinkedTreeElement<T>, IDALinkedTreeElement<U>> GetMatchingElementList<U>(IDALinkedTree<U> _matchingtree, U _ValueForKeyNotFound) where U : IDAGangable<U>;

        Dictionary<IDALinkedTreeElement<T>, IDALinkedTreeElement<U>> GetMatchingElementList<U>(IDALinkedTree<U> _matchingtree, U _ValueForKeyNotFound, bool _ApplyFillKey) where U : IDAGangable<U>;
    }
}
