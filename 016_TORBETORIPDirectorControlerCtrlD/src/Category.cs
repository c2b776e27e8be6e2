using System;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Logic;
using TORBETOR.IPDirector.Logic.LogicData;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
    /// <summary>
    /// Control-side category with change notification. Equality uses ID when it is positive and
    /// Name otherwise.
    /// </summary>
    class Category : DataBase<ICtrlCategoryInternal, ILogicCategory>, ICtrlCategoryPrivate
    {
        string m_Name;
        Int32 m_ID;

        #region Manageur de propriétés
        /// <summary>
        /// Renvoi le Nom de la catégorie.
        /// </summary>
        public string Name
        {
            get { return m_Name; }
            set
            {
                // Only a real change raises PropertyChanged, so copying identical values in
                // SetInternal or From stays silent.
                if (m_Name != value)
                {
                    m_Name = value;
                    OnPropertyChanged("Name");
                }
            }
        }

        /// <summary>
        /// Renvoi l'Id de la categorie .
        /// </summary>
        public Int32 ID
        {
            get { return m_ID; }
            set
            {
                if (m_ID != value)
                {
                    m_ID = value;
                    OnPropertyChanged("ID");
                }
            }
        }
        #endregion Manageur de propriétés

        /// <summary>
        /// Renvoi l'objet métier d'origine.
        /// </summary>
        public ILogicCategory SourceCategory { get; private set; }

        public Category()
        {
            // Starts with the localized "NONE" text, so an unset category still shows a label and
            // compares by that Name while ID is 0.
            m_Name = InfraStaticPublic.Instance.RessourceStringManagement.GetString("NONE");
        }

        #region Héritage d'interfaces

        /// <summary>
        /// Permet d'alimenter un objet à partir d'un objet interne.
        /// </summary>
        /// <param name="_obj">L'objet interne à récupèrer.</param>
        public override void SetInternal(ICtrlCategoryInternal _obj)
        {
            try
            {
                // Reads everything through the private interface. If _obj lacks it, the null
                // dereference is logged and nothing is copied.
                ICtrlCategoryPrivate prv = _obj as ICtrlCategoryPrivate;

                SourceCategory = prv.SourceCategory;
                Name = prv.Name;
                ID = prv.ID;
            }
            catch (Exception _ex)
            {
                InfraStaticPublic.Instance.Log.AddException(this, _ex);
            }
        }

        /// <summary>
        /// Permet d'alimenter l'objet publique Category basé sur l'objet logic LogicCategory
        /// </summary>
        /// <param name="_category">L'objet pour alimenter l'objet publique.</param>
        public override void From(ILogicCategory _category)
        {
            try
            {
                // ID is set before Name, and each raises its own PropertyChanged when it changes.
                // SourceCategory is left untouched.
                ID = _category.ID;
                Name = _category.Name;
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(this, ex);
            }

        }

        /// <summary>
        /// Converti l'objet Public vers un objet logicCategory
        /// </summary>
        /// <returns>null en cas d'erreur le cas échéant un objet logicCategory</returns>
        public override ILogicCategory To()
        {
            try
            {
                // Created only on first need. It is kept afterwards, so repeated To() calls return
                // the same instance.
                if (SourceCategory == null)
                    SourceCategory = LogicFactory.Instance.CreateILogicCategory("Category.To");

                SourceCategory.Name = Name;
                SourceCategory.ID = this.ID;
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(this, ex);
            }

            return SourceCategory;
        }

        public bool Equals(ILogicCategory other)
        {
            // Compares logic objects, not IDs. It is false whenever no source has been attached.
            return SourceCategory != null ? SourceCategory.Equals(other) : false;
        }

        #region ICloneable Membres

        /// <summary>
        /// permet de cloner un objet
        /// </summary>
        /// <returns>l'objet cloné</returns>
        public object Clone()
        {
            // The clone is built from the factory and then given ID and Name. It is returned even
            // if one of those assignments failed.
            ICtrlCategory copy = CtrlFactory.Instance.CreateCtrlCategory(GetType().Name);
            try
            {
                copy.ID = this.ID;
                copy.Name = this.Name;

            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(this, ex);
            }

            return copy;
        }

        #endregion
        
        public override bool Equals(object obj)
        {
	        // Any ICtrlCategory goes to the ID or Name comparison. Anything else, including an
	        // ILogicCategory passed as object, falls back to reference equality.
	        if (obj is ICtrlCategory)
            {
                return Equals((ICtrlCategory)obj);
            }
            return base.Equals(obj);
        }

        #region IEquatable<ICtrlCategory> Membres

        public bool Equals(ICtrlCategory other)
        {
            try
            {
                if (other == null)
                {
                    return false;
                }
                else if (this.ID > 0 || other.ID > 0)
                {
                    // IDs are compared when either object has a positive ID. A saved category with ID
                    // 5 never equals an unsaved one with ID 0, even when their names match.
                    return this.ID == other.ID;
                }
                else
                {
                    return this.Name == other.Name;
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(this, ex);
                return false;
            }
        }

        #endregion

        #endregion
	}
}
