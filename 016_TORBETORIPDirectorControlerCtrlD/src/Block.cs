/*
 * Wraps a logic-layer block for the controller layer, holding an asset, an asset item, a source
 * item ID and a status, each of which raises a change notification when its value changes. From
 * pulls values out of a logic block into the existing Asset and AssetItem. To pushes them back
 * into a logic block that it creates on first use. SetInternal copies another controller block's
 * state and shares its logic block reference. Each conversion catches and logs its exceptions
 * instead of throwing, so a failed step leaves the later fields unchanged.
 */
using System;

using TORBETOR.IPDirector.Infrastructure;

using logicData = TORBETOR.IPDirector.Logic.LogicData;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
	internal class Block :
		DataBase<ICtrlBlockInternal, logicData.ILogicBlock>,
		ICtrlBlockPrivate,
        ICtrlBlockInternal,
		IEquatable<logicData.ILogicBlock>
	{
	    private const string LOG_CALLER_NAME = "Block";
		#region subclass instances

		/// <summary>
		/// Logic block that To fills and returns. It is set by SetInternal or created lazily by To,
		/// never by From.
		/// </summary>
		public logicData.ILogicBlock SourceBlock
		{
			get ; 
			private set ;
		}
		#endregion

		#region Properties

		public ICtrlAsset Asset
		{
			get { return m_Asset; }
            set
            {
                if(m_Asset != value)
                {
                    m_Asset = value;
                    OnPropertyChanged("Asset");
                }
            }
		}

        public ICtrlAssetItem AssetItem
        {
            get { return m_AssetItem; }
            set 
            {
                if(m_AssetItem != value)
                {
                    m_AssetItem = value;
                    OnPropertyChanged("AssetItem");
                }
            }
        }

        /// <summary>
        /// id de l'instance de l'élement dont il dérive dans la playlist
        /// </summary>
		public int SourceItemID
		{
			get { return m_SourceItemID; }
            set
            {
                if (m_SourceItemID != value)
                {
                    m_SourceItemID = value;
                    OnPropertyChanged("SourceItemID");
                }
            }
		}


        public BlockStatus Status
        {
            get { return m_Status; }
            set 
            {
                if (m_Status != value)
                {
                    m_Status = value;
                    OnPropertyChanged("Status");
                }
            }
        }

		#endregion

		#region Fields
		private ICtrlAsset      m_Asset;
        private ICtrlAssetItem  m_AssetItem;
		private int m_SourceItemID;

        private BlockStatus     m_Status;
		#endregion

		#region Constructeurs

		public Block()
			: base()
		{

		}

		#endregion

		#region Methodes

		#region internal

		/// <summary>
		/// The as-cast yields null when _obj does not implement the private interface; the first
		/// assignment then throws and the exception is logged with nothing copied. The SourceBlock
		/// reference is shared with _obj, not duplicated.
		/// </summary>
		public override void SetInternal(ICtrlBlockInternal _obj)
		{
			try
			{
				ICtrlBlockPrivate telpriv = _obj as ICtrlBlockPrivate;

				// Recopie des éléments
				SourceBlock			= telpriv.SourceBlock;
				Asset			    = _obj.Asset;
                AssetItem           = _obj.AssetItem;
				SourceItemID = _obj.SourceItemID;

			}
			catch (Exception ex)
			{
				InfraStaticPublic.Instance.Log.AddException(LOG_CALLER_NAME, ex);
			}
		}

		/// <summary>
		/// Updates the existing Asset and AssetItem in place rather than replacing them, so both
		/// must already be set and implement the internal data interface. Otherwise the exception
		/// is logged and SourceItemID keeps its old value.
		/// </summary>
		public override void From(logicData.ILogicBlock _block)
		{
			try
			{
                ((ICtrlDataBaseInternal<logicData.ILogicAsset>)Asset).From(_block.Asset);
				((ICtrlDataBaseInternal<logicData.ILogicAssetItem>)AssetItem).From(_block.AssetItem);
				SourceItemID = _block.SourceItemID;
			}
			catch (Exception ex)
			{
				InfraStaticPublic.Instance.Log.AddException(LOG_CALLER_NAME, ex);
			}
		}

		/// <summary>
		/// Recuperation d'un objet logique
		/// </summary>
		/// <returns>Object logique</returns>
		public override logicData.ILogicBlock To()
		{
			
			try
			{
				if (SourceBlock == null)
				{
					// creation
					SourceBlock			= Logic.LogicFactory.Instance.CreateILogicBlock("Block.To");

				}
                // Asset and AssetItem each convert themselves, and the resulting logic objects
                // replace whatever the logic block held before.
                SourceBlock.Asset = ((ICtrlDataBaseInternal<logicData.ILogicAsset>)Asset).To();
                SourceBlock.AssetItem = ((ICtrlDataBaseInternal<logicData.ILogicAssetItem>)AssetItem).To();

				SourceBlock.SourceItemID = SourceItemID;
			}
			catch (Exception ex)
			{
				InfraStaticPublic.Instance.Log.AddException(LOG_CALLER_NAME, ex);
			}
			return SourceBlock;
		}
		public bool Equals(logicData.ILogicBlock other)
		{
			// Returns false until a logic block has been attached by SetInternal or created by To,
			// whatever other is.
			return SourceBlock != null && SourceBlock.Equals(other);
		}
		public object Clone()
		{
			return Controler.CtrlFactoryInternal.Instance.CreateICtrlBlockInternal(LOG_CALLER_NAME);
		}

		#endregion

		#endregion
	}
}
