/*
 * Generic observable collection of controller items that mirrors a list of logic-layer items. From
 * takes a snapshot of the source list and then, under a lock on the collection, works in two
 * passes. The first pass removes controller items that match no source item and records which
 * surviving item belongs at each source position. The second pass moves, updates or creates items
 * so the order equals the source order. Items are paired with logic items through
 * IEquatable<ILogic> and found again by reference, so existing objects are reused rather than
 * rebuilt. Set, To and Clone offer wholesale replacement, conversion back to logic items and a
 * copy.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using TORBETOR.IPDirector.Infrastructure;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
    internal class ObservableCollectionInternal<ICtrl, ICtrlInternal, ILogic> : TORBETOR.IPDirector.Infrastructure.InfraLibrary.ObservableCollection<ICtrl>, ICtrlObservableCollectionInternal<ICtrl, ICtrlInternal, ILogic>
        where ICtrl : class
        where ICtrlInternal : class,ICtrl,ICtrlDataBaseInternal<ILogic>, IEquatable<ILogic>
        where ILogic : class
    {
        /// <summary>
        /// Replaces the contents position by position instead of clearing. Indexes present in both
        /// lists are overwritten, then the tail is either removed or appended in one call. Example:
        /// 5 items set to 3 assigns indexes 0 to 2, then at i = 3 calls RemoveRange(3, 2). 2 items
        /// set to 4 assigns indexes 0 and 1, then at i = 2 appends GetRange(2, 2).
        /// </summary>
        public void Set(IEnumerable<ICtrl> _newContent)
        {
            try
            {
                // The argument is copied first so it is enumerated only once and the loop works on
                // a fixed count, even when the argument is this collection itself.
                List<ICtrl> newContent = new List<ICtrl>();
                newContent.AddRange(_newContent);
                int max = Math.Max(Count, newContent.Count);
                // baseCount is fixed before the loop so the branch tests compare against the
                // starting size.
                int baseCount = Count;
                for (int i = 0; i < max; i++)
                {
                    if (i < baseCount && i < newContent.Count)
                    {
                        this[i] = newContent[i];
                    }
                    else if (i < baseCount)
                    {
                        RemoveRange(i, Count - i); //fin de liste (supérieur).
                        break;
                    }
                    else
                    {
                        AddRange(newContent.GetRange(i, newContent.Count - i));
                        break;
                    }
                }

            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Both arguments are unused: the instance is created through CtrlFactory from the ICtrl
        /// type alone.
        /// </summary>
        ICtrl DefaultFactory(string _creator, ILogic _ObjectOnWichFromWillBeMadeAfter)
        {
            return CtrlFactory.Instance.CreateInstance<ICtrl>(_creator);
        }

        /// <summary>
        /// Uses the default factory and a null _from, so each item updates itself through its own
        /// From.
        /// </summary>
        public void From(IList<ILogic> _SourceList)
        {
            this.From(_SourceList, DefaultFactory);
        }

        public void From(IList<ILogic> _SourceList, FactoryMethod<ICtrl, ILogic> _factory)
        {
            this.From(_SourceList, _factory, null);
        }

        /// <summary>
        /// Virtual so that subclasses such as Columns can filter the source before the shared
        /// synchronisation runs.
        /// </summary>
        public virtual void From(IList<ILogic> _SourceList, FactoryMethod<ICtrl, ILogic> _factory, FromMethod<ICtrl, ILogic> _from)
        {
            bool hasNodeBeforeFrom = false;
            try
            {
                // The snapshot is taken before the lock so that the passes below work on a fixed
                // list. If three attempts fail, the refresh is skipped and the collection keeps
                // its current content.
                List<ILogic> sourceList = this.GetThreadSafeCopy(_SourceList);
                if(sourceList == null)
                {
                    InfraStaticPublic.Instance.Log.AddCritical(m_LogType,"Skipping refresh because it was impossible to get a thread safe copy of this collection: "+ _SourceList.ToString());
                    return;//non thread copy succeded.
                }

                lock (this)
                {
                    // Read before the removal pass, so it is true whenever the collection had
                    // items at entry, even if every one of them is then removed.
                    hasNodeBeforeFrom = Count > 0;
                    // Example: the collection is [A, B, C] and the source is [c, a, d], where A
                    // matches a and C matches c. The first pass removes B, leaving [A, C], and
                    // returns [C, A, null]. The second pass moves C to 0, keeps A at 1 and inserts
                    // a new item for d at 2, giving [C, A, D].
                    ICtrl[] ctrlAtFinalLogicPosition = RemoveOldElemsAndComputeFinalPositionOfCtrlItems(sourceList);
                    UpdateAndMoveExistingItemsAndInsertNewOnes(sourceList, ctrlAtFinalLogicPosition, hasNodeBeforeFrom, _factory, _from);
                }

            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Walks the source in order. By the time index i is handled, positions 0 to i-1 already
        /// hold their final items, and every surviving item not yet placed lies at i or later.
        /// </summary>
        private void UpdateAndMoveExistingItemsAndInsertNewOnes(List<ILogic> sourceList, ICtrl[] ctrlAtFinalLogicPosition, bool hasNodeBeforeFrom, FactoryMethod<ICtrl, ILogic> _factory, FromMethod<ICtrl, ILogic> _from)
        {
            //parcours des éléments de la collection logicale source.
            for (int sourceChildIdx = 0; sourceChildIdx < sourceList.Count; sourceChildIdx++)
            {
                ILogic sourceChild = sourceList[sourceChildIdx];
                bool isItemMovedOrUpdated = false;

                // cas plus de noeud avant le from, alors pas besoin de se poser la question du déplacement ou non.
                if (hasNodeBeforeFrom)
                {
                    //parcours des éléments de la collection interne ctrl.
                    ICtrl ctrlAtLogicPos = ctrlAtFinalLogicPosition[sourceChildIdx];
                    if (ctrlAtLogicPos != null)
                    {
                        // The search starts at sourceChildIdx because earlier positions are
                        // already settled. It compares by reference, so two equal controller items
                        // are never confused.
                        int oldPositionInInternalCollection = IndexOf(sourceChildIdx, ctrlAtLogicPos);
                        if (oldPositionInInternalCollection >= 0)
                        {
                            ICtrlInternal myChild = (ICtrlInternal)this[oldPositionInInternalCollection];
                            //mise à jour, avec _from
                            UpdateItem(myChild, _from, sourceChild);
                            //déplacement.
                            int finalPosition = Math.Min(sourceChildIdx, this.Count);
                            // finalPosition is sourceChildIdx clamped to Count, so Move never
                            // targets an index past the end.
                            if (oldPositionInInternalCollection != finalPosition)
                            {
                                base.Move(oldPositionInInternalCollection, finalPosition);
                            }
                            isItemMovedOrUpdated = true;
                        }
                    }
                }

                // A new item is built when the collection was empty at entry, or when no surviving
                // controller item was mapped to this source position. The creator name passed to
                // the factory is fixed.
                if (!isItemMovedOrUpdated)//pas d'ancien élément de liste trouvé (ajouté/supprimé/remplacé) avec les paramètres d'appel à cette fonction.
                {
                    //on crée un nouvel élément pour cette liste.
                    ICtrlInternal myChild = (ICtrlInternal)_factory("CtrlNestedSetTreeNode", sourceChild);

                    //on le met à jour, avec _from
                    UpdateItem(myChild, _from, sourceChild);

                    //on l'insert au bon endroit.
                    if (sourceChildIdx == Count + 1)
                    {
                        base.Add(myChild);
                    }
                    else
                    {
                        // Positions before sourceChildIdx are already filled, so Count is at least
                        // sourceChildIdx here and Insert at that index stays in range.
                        base.Insert(sourceChildIdx, myChild);
                    }
                }
            }
        }

        /// <summary>
        /// A null _from means the item refreshes itself through its own From; otherwise the
        /// caller's delegate does the update.
        /// </summary>
        private void UpdateItem(ICtrlInternal myChild, FromMethod<ICtrl, ILogic> _from, ILogic sourceChild)
        {
            if (_from == null)
            {
                myChild.From(sourceChild);
            }
            else
            {
                _from(myChild, sourceChild);
            }
        }

        /// <summary>
        /// Returns an array indexed by source position, holding the surviving controller item that
        /// belongs there, or null where a new item must be created. Each source item is removed
        /// from the linked list once matched, so it pairs with at most one controller item. Null
        /// entries in the collection are neither removed nor mapped.
        /// </summary>
        private ICtrl[] RemoveOldElemsAndComputeFinalPositionOfCtrlItems(List<ILogic> sourceList)
        {
            ICtrl[] myChildAtLogicPosition = new ICtrl[sourceList.Count];
            //création d'une collection "interné de la source, afin que l'on sache expliquer 
            //le fait que si il en reste dans cette collection, c'est que l'on a eu a faire à une mise à jour.
            LinkedList<ILogic> linkedSourceList = new LinkedList<ILogic>(sourceList);

            //parcours du noeud avant le from et suppression que ceux qui ne peuvent être modifiés. 
            for (int oldParentChildIdx = 0; oldParentChildIdx < base.Count; oldParentChildIdx++)
            {
                ICtrlInternal myChild = (ICtrlInternal)base[oldParentChildIdx];
                if (myChild != null)
                {
                    // Takes the first remaining source item for which myChild.Equals(ILogic) is
                    // true.
                    LinkedListNode<ILogic> toRemove = null;
                    for (LinkedListNode<ILogic> currNode = linkedSourceList.First; currNode != null; currNode = currNode.Next)
                    {
                        ILogic oldParentChild = currNode.Value;
                        if (myChild.Equals(oldParentChild))
                        {
                            toRemove = currNode;
                            break;
                        }
                    }

                    if (toRemove == null)
                    {
                        //myParent n'existe pas/plus dans la source ->Supprimer 
                        base.RemoveAt(oldParentChildIdx);
                        // RemoveAt shifts the next item into this index, so the counter steps back
                        // to examine it.
                        oldParentChildIdx--;
                    }
                    else
                    {
                        int sourceIndex = sourceList.IndexOf(toRemove.Value);
                        // Pairing used the controller item's Equals, but the position is found
                        // with the list's own equality on the logic item. When the same logic
                        // value occurs more than once, slots already taken are skipped by
                        // searching again from the next index. Example: source [x, y, x] with two
                        // controller items matching x fills slot 0 and then slot 2.
                        while (myChildAtLogicPosition[sourceIndex] != null)
                        {
                            sourceIndex = sourceList.IndexOf(toRemove.Value, sourceIndex + 1);
                        }
                        myChildAtLogicPosition[sourceIndex] = myChild;
                        linkedSourceList.Remove(toRemove);

                    }
                }
            }

            linkedSourceList = null;
            return myChildAtLogicPosition;
        }

        /// <summary>
        /// Copies the source into a new list, retrying up to three times on
        /// InvalidOperationException, which standard .NET collections such as List&lt;T&gt; throw
        /// when modified during enumeration. The enumerator is opened before the copy and advanced
        /// after it, so for such collections a change made while copying makes MoveNext throw.
        /// After three failures it logs a critical entry and returns null; a success after a retry
        /// is logged as an error.
        /// </summary>
        private List<ILogic> GetThreadSafeCopy(IList<ILogic> _SourceList)
        {
            int tryCount = 0;
            List<ILogic> list = null;
            do
            {
                try
                {
                    tryCount++; 
                    //si pas modif. &/ou pas threaded alors ici pas d'excep
                    using(IEnumerator<ILogic> enumerator = _SourceList.GetEnumerator())
                    {
                    list = new List<ILogic>(_SourceList.Count);
                    list.AddRange(_SourceList);
                        enumerator.MoveNext();

                    }
                }
                catch (InvalidOperationException)
                {
                    list = null;
                    //si modifié/thread pendant get liste interne alors exeption.
                }
            } while (list == null && tryCount < 3);

            if (list==null)
            {
                InfraStaticPublic.Instance.Log.AddCritical(m_LogType, "The collection " + _SourceList.GetType().FullName + " has been modified when Ctl layer has tried to synchronize it! --> fail to gett list after: " + tryCount);
            }
            else if(tryCount>1)
            {
                InfraStaticPublic.Instance.Log.AddError(m_LogType, "The collection " + _SourceList.GetType().FullName + " has been modified when Ctl layer has tried to synchronize it! Suceed getting list after: " + tryCount);
            }
            return list;
        }

        /// <summary>
        /// Searches by reference from startAt to the end. Returns -1 when the item is not there,
        /// including when startAt is not below Count.
        /// </summary>
        protected int IndexOf(int startAt, ICtrl toFind)
        {
            for (int sourcePart = startAt; sourcePart < Count; ++sourcePart)
            {
                ICtrl currentNode = base[sourcePart];

                if (object.ReferenceEquals(toFind, currentNode))
                {
                    return sourcePart;
                }
            }

            return -1;
        }

        /// <summary>
        /// Builds a new list with one logic item per controller item, in the current order, each
        /// produced by the item's own To.
        /// </summary>
        public IList<ILogic> To()
        {
            IList<ILogic> ctrlList = new List<ILogic>(Count);
            for(int i = 0; i < Count; ++i)
            {
                ctrlList.Add((this[i] as ICtrlInternal).To());
            }

            return ctrlList;
        }

        /// <summary>
        /// The new collection receives this collection's items, which are not cloned here. On
        /// failure the exception is logged, and null or a partly filled collection is returned.
        /// </summary>
        public object Clone()
        {
            ICtrlObservableCollectionInternal<ICtrl, ICtrlInternal, ILogic> node = null;
            try
            {
                node = CtrlFactoryInternal.Instance.CreateICtrlObservableCollection<ICtrl, ICtrlInternal, ILogic>("Clone");
                node.AddRange(this);
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }

            return node;
        }

        public void Sort(IComparer<ICtrl> _Comparer)
        {
        }

        /// <summary>
        /// These explicit interface members forward straight to the matching base collection
        /// operations.
        /// </summary>
        void TORBETOR.IPDirector.Controler.CtrlData.ICtrlObservableCollection<ICtrl>.AddRange(global::System.Collections.Generic.IEnumerable<ICtrl> _oObservableCollection)
        {
            base.AddRange(_oObservableCollection);
        }

        void TORBETOR.IPDirector.Controler.CtrlData.ICtrlObservableCollection<ICtrl>.Move(int _oldIndex, int _newIndex)
        {
            base.Move(_oldIndex, _newIndex);
        }

        void TORBETOR.IPDirector.Controler.CtrlData.ICtrlObservableCollection<ICtrl>.RemoveRange(int _index, int _count)
        {
            base.RemoveRange(_index,_count);
        }
    }
}
