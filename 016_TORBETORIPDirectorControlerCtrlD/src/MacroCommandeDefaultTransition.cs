/*
 * Controler-side data for a default-transition macro command: an index, a comment, parameters, and
 * a type that can be put back to the type given at construction. From and To move data to and from
 * the Logic interface, but only Comment crosses in either direction. Index, Type and Parameters
 * stay on this side, and Type changes raise a property-changed notification.
 */
namespace TORBETOR.IPDirector.Controler.CtrlData
{
    #region Namespace

    using System;
	using TORBETOR.IPDirector.Infrastructure;
	using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
	using TORBETOR.IPDirector.Logic;
	using TORBETOR.IPDirector.Logic.LogicData;

	#endregion

	internal class MacroCommandeDefaultTransition : DataBase<ILogicMacroCommandeDefaultTransition>, ICtrlMacroCommandeDefaultTransitionInternal
    {
        #region Membres

        /// <summary>
        /// Type given to the constructor, kept so ResetType can restore it after Type has been
        /// changed.
        /// </summary>
        private CtrlPlaylistMacroType m_defaultType;
        private CtrlPlaylistMacroType m_Type;

        #endregion

        #region Methods

        public string Comment
        {
            get;
            set;
        }

        public void ResetType()
        {
            // Goes through the Type setter, so a notification is raised only if the current type
            // differs.
            Type = m_defaultType;
        }

        public override void From(ILogicMacroCommandeDefaultTransition _obj)
        {
            try
            {
                // A null source throws here, which is logged, and Comment keeps its old value.
                Comment = _obj.Comment;
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(this.m_LogType, ex);
            }
        }

        public override ILogicMacroCommandeDefaultTransition To()
        {
            ILogicMacroCommandeDefaultTransition LogicMacroCommande = null;
            try
            {
                // A fresh Logic object is made on each call; if the factory throws, null is
                // returned after logging.
                LogicMacroCommande = LogicFactory.Instance.CreateILogicMacroCommandeDefaultTransition(m_LogType);
                LogicMacroCommande.Comment = Comment;
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(this.m_LogType, ex);
            }
            return LogicMacroCommande;
        }
        public MacroCommandeDefaultTransition(int _Index, CtrlPlaylistMacroType _Type)
        {
            Index = _Index;
            m_defaultType = _Type;
            // Type is applied through ResetType, so construction and a later reset take the same
            // path.
            ResetType();
        }

        /// <summary>
        /// Copy made through the logic form: a new macro of the same index and type takes this
        /// one's values by From(To()).
        /// </summary>
        public object Clone()
        {
            // The clone's default type is this object's current Type, so ResetType on the clone
            // goes back to that value, not to this object's default. Parameters is not carried
            // over.
            MacroCommandeDefaultTransition clone = new MacroCommandeDefaultTransition(Index, Type);
            clone.From(To());
            return clone;
        }
        public int Index
        {
            get;
            set;
        }
        public string Parameters
        {
            get;
            set;
        }

        public CtrlPlaylistMacroType Type
        {
            get { return m_Type; }
            set
            {
                if (m_Type != value)
                {
                    m_Type = value;
                    OnPropertyChanged("Type");
                }
            }
        }

        #endregion

    }
}
