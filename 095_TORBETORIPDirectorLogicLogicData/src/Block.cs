/*
 * Holds a block as logic data: an asset, an asset item and a source item ID, which are filled from
 * a data-access block and deep-copied on clone. Both constructors first set defaults through
 * InitField, and a non-null data-access block then overwrites all three through the internal
 * factory.
 */
using System;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.DataAccess;
using TORBETOR.IPDirector.DataAccess.DADataObject;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    internal class Block : ILogicBlock, ICloneable
    {
        public ILogicAsset Asset { get; set; }
        public ILogicAssetItem AssetItem { get; set; }
        public int SourceItemID { get; set; }

        /// <summary>
        /// Category passed to the logger with each exception this class catches.
        /// </summary>
        protected string m_LogType = "LogicIngest";

        #region constructors

        public Block()
        {
            InitField();
        }

        public Block(IDABlock _block) 
        {
            InitField();

            if (_block != null)
            {
                Asset = LogicFactoryInternal.Instance.CreateILogicAsset("block", _block.Asset.Value);
                AssetItem = LogicFactoryInternal.Instance.CreateILogicAssetItem("block", _block.AssetItem.Value);
                SourceItemID = _block.SourceItemID;
            }
        }

        /// <summary>
        /// Defaults are a factory-made asset and asset item and SourceItemID -1. A failure is
        /// logged and leaves whatever was set before it.
        /// </summary>
        private void InitField() 
        {
            try
            {
		        Asset = LogicFactory.Instance.CreateILogicAsset("InitBlock");
		        AssetItem = LogicFactory.Instance.CreateILogicAssetItem("InitBlock");
                SourceItemID = -1;
            }
            catch (Exception _ex) { InfraStaticPublic.Instance.Log.AddException(m_LogType, _ex); }
        }

        #endregion constructors

        #region ICloneable
        /// <summary>
        /// Asset and AssetItem are cloned through their own Clone, so the copy holds its own asset
        /// objects. If a step throws, the partly filled clone is still returned.
        /// </summary>
        public object Clone()
        {
            ILogicBlock _clone = LogicFactory.Instance.CreateILogicBlock("Block - Clone");
            try
            {
                _clone.Asset = (ILogicAsset)Asset.Clone();
                _clone.AssetItem = (ILogicAssetItem)AssetItem.Clone();
                _clone.SourceItemID = SourceItemID;
              }
            catch (Exception _ex) { InfraStaticPublic.Instance.Log.AddException(m_LogType, _ex); ; }
            return _clone;
        }
        #endregion ICloneable

        #region convert

        public void From(IDABlock _da)
        {
            // A null source leaves the current members unchanged.
            if( _da != null)
            {
                Asset = LogicFactoryInternal.Instance.CreateILogicAsset("block", _da.Asset.Value);
                AssetItem = LogicFactoryInternal.Instance.CreateILogicAssetItem("block", _da.AssetItem.Value);
                SourceItemID = _da.SourceItemID;
            }
        }

        public IDABlock To()
        {
		    IDABlock _ret = DAFactory.Instance.CreateIDABlock("To");
 
            return _ret;
        }

 
        #endregion convert
    
    }
}
