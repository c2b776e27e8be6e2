/*
 * Describes one keyword list source by ID and name, with flags saying whether it is a tree and
 * whether it is a grid. Every field starts as an empty wrapper, Clone copies them into a
 * factory-made item, and both Equals overloads compare ID values only.
 */
using TORBETOR.IPDirector.DataAccess.DADataObject;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    internal class KeywordListSourceItem : ILogicKeywordListSourceItem
    {
        public DataPrimitif<int> ID { get; set; }

        public DataPrimitif<string> Name { get; set; }

        public DataPrimitif<bool> IsTree { get; set; }

        public DataPrimitif<bool> IsGrid { get; set; }

        protected string m_LogType = "LogicData";

        public KeywordListSourceItem()
        {
            ID = new DataPrimitif<int>();
            Name = new DataPrimitif<string>();
            IsTree = new DataPrimitif<bool>();
            IsGrid = new DataPrimitif<bool>();
        }

        #region ILogicKeywordListSourceItem Members

        /// <summary>
        /// Returns null if the factory gives null; otherwise the values go into the clone's own
        /// wrappers, so the two items stay independent.
        /// </summary>
        public object Clone()
        {
            ILogicKeywordListSourceItem clone = Logic.LogicFactory.Instance.CreateILogicKeywordListSourceItem("KeywordListSourceItem - Clone");
            if (clone != null)
            {
                clone.IsGrid.CopyFrom(this.IsGrid);
                clone.ID.CopyFrom(this.ID);
                clone.IsTree.CopyFrom(this.IsTree);
                clone.Name.CopyFrom(this.Name);
            }
            return clone;
        }

        #endregion

        #region IEquatable<ILogicKeywordListSourceItem> Members

        /// <summary>
        /// Name and flags are ignored: two items with ID 5 are equal even with different names; a
        /// null argument gives false, and exceptions are logged and give false.
        /// </summary>
        public bool Equals(ILogicKeywordListSourceItem obj)
        {
            try
            {
                return (obj != null && this.ID.Value == obj.ID.Value);
            }
            catch (System.Exception ex)
            {
                Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                return false;
            }
        }

        /// <summary>
        /// An object that is not a list source item becomes null and gives false; base.Equals is
        /// used only when the typed comparison throws.
        /// </summary>
        public override bool Equals(object obj)
        {
            try
            {
                return Equals(obj as LogicData.ILogicKeywordListSourceItem);
            }
            catch (System.Exception ex)
            {
                Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                return base.Equals(obj);
            }
        }
        #endregion
    }
}
