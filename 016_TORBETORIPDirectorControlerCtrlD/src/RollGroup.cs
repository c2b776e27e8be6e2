/*
 * Wraps a logic-layer roll group for the control layer, copying its ID, name and player list when
 * built from one or when From is called. The player collection is created once in the
 * parameterless constructor. The other constructor chains to it, so the collection exists before
 * From fills it from the logic group's players. To returns null.
 */
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib;
using TORBETOR.IPDirector.Logic.LogicData;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
    internal class RollGroup : ICtrlRollGroupInternal
    {
        ICtrlObservableCollectionInternal<ICtrlPlayerItem, ICtrlPlayerItemInternal, ILogicPlayerItem> m_Players;

        #region ICtrlRollGroup Members
        public byte ID
        {
            get;
            private set;
        }

        public string Name
        {
            get;
            private set;
        }

        public ICtrlObservableCollection<ICtrlPlayerItem> Players
        {
            get { return m_Players; }
        }
        #endregion

        public RollGroup()
        {
            this.m_Players = CtrlFactoryInternal.Instance.CreateICtrlObservableCollection<ICtrlPlayerItem, ICtrlPlayerItemInternal, ILogicPlayerItem>("RollGroup");
        }

        public RollGroup(ILogicRollGroup _logicRollGroup)
            : this()
        {
            From(_logicRollGroup);
        }

        #region ICtrlDataBaseInternal<ILogicRollGroup> Members
        public void From(ILogicRollGroup _obj)
        {
            // ID and Name have private setters, so From and the constructors are the only ways
            // they change.
            ID = _obj.ID;
            Name = _obj.Name;
            (this.m_Players as ICtrlDataBaseInternal<System.Collections.Generic.IList<ILogicPlayerItem>>).From(_obj.Players);
        }

        public ILogicRollGroup To()
        {
            return null;
        }

        public bool Equals(ILogicRollGroup other)
        {
            // Equality goes by ID alone; name and players are not compared.
            return ID == other.ID;
        }
        #endregion
    }
}
