using System;
using System.Collections.Generic;

namespace IpdDataObject
{
    /// <summary>
    /// Classe permettant de mémoriser une élément de file de type priorité
    /// </summary>
    [Serializable]
    public class PriorityQueueElement<T>
    {
        /// <summary>
        /// Valeur de l'element
        /// </summary>
        private T m_element;
        public T Element
        {
            get { return m_element; }
            set { m_element = value; }
        }
        /// <summary>
        /// Priorité de l'element
        /// </summary>
        private int m_priority = -1;
        public int Priority
        {
            get { return m_priority; }
            set { m_priority = value; }
        }
        /// <summary>
        /// Type optionnel
        /// </summary>
        private int m_type = -1;
        public int Type
        {
            get { return m_type; }
            set { m_type = value; }
        }
        /// <summary>
        /// Heure de mise en queue (non retranscrit dynamiquement : mais initialisé à la création de l'object !!!!
        /// </summary>
        private DateTime m_TimeStamp = DateTime.Now;
        /// <summary>
        /// Set when the element is constructed, not when it is pushed, so re-pushing the same
        /// element keeps its original time.
        /// </summary>
        public DateTime TimeStamp
        {
            get { return m_TimeStamp; }
        }
        /// <summary>
        /// Constructeur
        /// </summary>
        /// <param name="_priority">Priorité de l'element</param>
        /// <param name="_element">Element pushe dans la file</param>
        public PriorityQueueElement(int _priority, int _type, T _element)
        {
            m_priority = _priority;
            m_type = _type;
            m_element = _element;
            m_TimeStamp = DateTime.Now;
        }
    }

    /// <summary>
    /// Classe permettant de gérer une file de type priorité
    /// </summary>
    [Serializable]
    public class PriorityQueue<T> : IDisposable
    {
        /// <summary>
        /// Liste de gestion : attention respectez les règle de tri !!!!
        /// </summary>
        internal List<PriorityQueueElement<T>> m_ListElement;

        /// <summary>
        /// Renvoyer la taille de la liste
        /// </summary>
        public int Length
        {
            // Returns -1 rather than 0 once Dispose has cleared the list reference, so callers can
            // tell a disposed queue from an empty one.
            get
            {
                int PluginLen = -1;
                List<PriorityQueueElement<T>> list = m_ListElement;
                if (list != null)
                {
                    lock (list)
                    {
                        PluginLen = list.Count;
                    }
                }
                return PluginLen;
            }
        }

        /// <summary>
        /// Acces direct a la car c'est du traitement long !!!! Ne pas modifier sans gerer proprement le lock sur la copie !!!!
        /// </summary>
        public List<PriorityQueueElement<T>> DirectAccess
        {
            get
            {
                return m_ListElement;
            }
        }

        /// <summary>
        /// Constructeur
        /// </summary>
        public PriorityQueue()
        {
            m_ListElement = new List<PriorityQueueElement<T>>();
        }

        /// <summary>
        /// Empiler une element dans la file
        /// </summary>
        public void Push(PriorityQueueElement<T> _element)
        {
            int NextPri = -1;

            List<PriorityQueueElement<T>> list = m_ListElement;
            if (list != null)
            {
                lock (list)
                {
                    if (list.Count == 0)
                    {
                        NextPri = 0;
                    }
                    else
                    {
                        // This default appends at the end when no lower priority is found, such as
                        // when every element has a priority greater than or equal to the new one.
                        NextPri = list.Count;
                        for (int i = 0; i < list.Count; i++)
                        {
                            if (list[i].Priority < _element.Priority)
                            {
                                NextPri = i;
                                break;
                            }
                        }
                    }
                    list.Insert(NextPri, _element);
                }
            }
        }

        /// <summary>
        /// depiler un element de la file
        /// </summary>
        public PriorityQueueElement<T> Pop()
        {
            PriorityQueueElement<T> TmpElement = null;
            List<PriorityQueueElement<T>> list = m_ListElement;
            if (list != null)
            {
                lock (list)
                {
                    TmpElement = list[0];
                    list.RemoveAt(0);
                }
            }
            return TmpElement;
        }

        /// <summary>
        /// Enlever les elements de la liste par raport a leur type
        /// </summary>
        public void RemoveType(int _type)
        {
            List<PriorityQueueElement<T>> list = m_ListElement;
            if (list != null)
            {
                int Cpt = 0;
                lock (list)
                {
                    // Cpt advances only when nothing was removed, because RemoveAt shifts the next
                    // element into the same index.
                    while (Cpt < list.Count)
                    {
                        if (list[Cpt].Type == _type)
                        {
                            list.RemoveAt(Cpt);
                        }
                        else
                        {
                            Cpt++;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Enlever les elements de la liste par raport a leur type
        /// </summary>
        public void RemoveAllButType(int _type)
        {
            List<PriorityQueueElement<T>> list = m_ListElement;
            if (list != null)
            {
                int Cpt = 0;
                lock (list)
                {
                    while (Cpt < list.Count)
                    {
                        if (list[Cpt].Type != _type)
                        {
                            list.RemoveAt(Cpt);
                        }
                        else
                        {
                            Cpt++;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Enlever tous les elements de la liste
        /// </summary>
        public void RemoveAll()
        {
            List<PriorityQueueElement<T>> list = m_ListElement;
            if (list != null)
            {
                lock (list)
                {
                    list.Clear();
                }
            }
        }

        #region IDisposable Members

        /// <summary>
        /// After this the list reference is null. The other members then do nothing, Length returns
        /// -1, and Pop returns null.
        /// </summary>
        public void Dispose()
        {
            List<PriorityQueueElement<T>> list = m_ListElement;
            if (list != null)
            {
                lock (list)
                {
                    list.Clear();
                }
            }
            m_ListElement = null;
        }

        #endregion
    }
}
