/*
 * Holds one grid row: its identity and position fields, a Hashtable of column values, and a
 * bit-flag RowStatus that is read and written through GetStatus and SetStatus. The parameterized
 * constructor and Clone both go through these status methods. Clone rebuilds the row through the
 * factory and then copies the remaining fields onto it. Hash keys are built from Type and LevelID
 * by a shared static helper.
 */
using System;
using System.Collections;
using System.Data.SqlClient;
using TORBETOR.IPDirector.DataAccess;

using TORBETOR.IPDirector.Infrastructure;

/*
 *  CLASS : GridManagedData
 */

namespace TORBETOR.IPDirector.DataAccess.DAFilter
{
    /// <summary>
    /// Classe de stockage des résultats nescessaires pour une ligne de la grille.
    /// </summary>
    internal class GridManagedData : IDAGridManagedData, ICloneable
    {
        public int Id { get; set; }
        public int Level { get; set; }
        public Hashtable Datas { get; set; }
        public int LevelPosition { get; set; }
        public int LevelID { get; set; }
        public int SonNumber { get; set; }
        public IDAGridManagedData Father { get; set; }
        public DAElementType Type { get; set; }
        public DAElementType SonType { get; set; }
        public DARowType RowStatus { get; set; }

        /// <summary>
        /// Exposes Datas as an object. The setter ignores null and anything that is not a
        /// Hashtable, leaving Datas unchanged.
        /// </summary>
        public object Data
        {
            get { return Datas; }
            set
            {
                if (value != null && value is Hashtable)
                {
                    Datas = (Hashtable)value;
                }
            }
        }

        private String s_LogType = "DAFilter";

        /// <summary>
        /// Uses -1 as the unset marker for every position field and leaves Datas null, so Datas
        /// must be assigned before values are added.
        /// </summary>
        public GridManagedData()
        {
            Id = -1;
            Level = -1;
            LevelPosition = -1;
            LevelID = -1;
            SonNumber = -1;
            RowStatus = DARowType.Empty;
        }

        public GridManagedData(int _rowID, bool _isExpended, bool _isFather, int _level, int _levelID, DAElementType _type, DAElementType _son)
        {
            try
            {
                Id = _rowID;
                Level = _level;
                LevelPosition = -1;
                LevelID = _levelID;
                SonNumber = -1;
                // Flags go through SetStatus, so a false argument leaves RowStatus untouched
                // instead of clearing other bits.
                SetStatus(DARowType.Expended, _isExpended);
                SetStatus(DARowType.Father, _isFather);
                Datas = new Hashtable();

                Type = _type;
				SonType = _son;
            }
            catch (Exception exc)
            {
                InfraStaticPublic.Instance.Log.AddException(s_LogType, exc);
            }
        }

        /// <summary>
        /// Retourne le HashKey représentatif de l'element.
        /// </summary>
        /// <returns>HashKey représentatif</returns>
        public string GetHashKey()
        {
            string HashKey = string.Empty;

            try
            {
                // The key depends only on Type and LevelID, not on Id. On exception an empty
                // string is returned.
                HashKey = GetHashKey(Type, LevelID);
            }
            catch (Exception exc)
            {
                InfraStaticPublic.Instance.Log.AddException(s_LogType, exc);
            }

            return HashKey;
        }

        /// <summary>
        /// Renvois l'etat de la ligne
        /// </summary>
        /// <param name="_type">Etat à vérifier</param>
        /// <returns>True s'il est dans cet etat, false sinon</returns>
        public bool GetStatus(DARowType _type)
        {
            bool bReturn = false;
            try
            {
                // Empty is compared by equality, so it is true only when no other state is
                // combined with it. Every other state is true when all of its bits are set.
                if (_type == DARowType.Empty)
                {
                    bReturn = RowStatus == _type;
                }
                else
                {
                    bReturn = (RowStatus & _type) == _type;
                }
            }
            catch (Exception exc)
            {
                InfraStaticPublic.Instance.Log.AddException(s_LogType, exc);
            }

            return bReturn;
        }

        /// <summary>
        /// Mets à jour l'état de la ligne
        /// </summary>
        /// <param name="_type">Etat à mettre à jour</param>
        /// <param name="value">Valeur à mettre à jour</param>
        public void SetStatus(DARowType _type, bool value)
        {
            try
            {
                if (_type == DARowType.Empty)
                {
                    // Setting Empty resets RowStatus to Empty whatever value is, which clears
                    // every flag.
                    RowStatus = _type;
                }
                else if (value)
                {
                    RowStatus = RowStatus | _type;
                }
                else if (GetStatus(_type))
                {
                    // XOR clears the flag only because the guard has confirmed that all its bits
                    // are set. Without the guard, XOR would switch an unset flag on.
                    RowStatus = RowStatus ^ _type;
                }
            }
            catch (Exception exc)
            {
                InfraStaticPublic.Instance.Log.AddException(s_LogType, exc);
            }
        }

        public string GetHashKey(DAElementType _type, int _id)
        {
            return DAStatic.Instance.FilterGridManagedDataStatic.GetHashKey(_type, _id);
        }

        /// <summary>
        /// Clone un GridManagedData en fonction de son type
        /// </summary>
        /// <returns>IDAGridManagedData de la ligne</returns>
        public object Clone()
        {
            IDAGridManagedData Clone = null;
            try
            {
                Clone = FactoryPrivate.Instance.CreateIDAGridManagedData(Id, GetStatus(DARowType.Expended), GetStatus(DARowType.Father), Level, LevelID, Type, SonType);
                // Hashtable.Clone is shallow: the clone gets its own table but shares the value
                // objects. Father is also shared by reference.
                Clone.Datas = this.Datas == null ? null : (Hashtable)this.Datas.Clone();
                Clone.LevelPosition = LevelPosition;
                Clone.SonNumber = SonNumber;
                Clone.Father = Father;
                Clone.Type = Type;
                Clone.RowStatus = RowStatus;
            }
            catch (Exception exc)
            {
                InfraStaticPublic.Instance.Log.AddException(s_LogType, exc);
            }
            return Clone;
        }
    }
}
