using TORBETOR.IPDirector.Logic.LogicFilter;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    /// <summary>
    /// 
    /// Definition d'un ILogicManagedDataStatusElement
    /// 
    /// </summary>
    internal interface ILogicManagedDataStatusElement
    {
        /// <summary>
        /// 
        /// Identifiant dans la BD
        /// 
        /// </summary>
        int ID { get; }

        /// <summary>Niveau hierarchique </summary>
        int Level { get; }

        /// <summary>true s'il a été selectionné</summary>
        bool IsSelected
        {
            // Selection is status per displayed node, not per data item, so it goes with
            // HashKeyStatus rather than HashKeyData.
            get;
            set;
        }

        /// <summary>
        /// true s'il a été étendu par l'utilisateur
        /// </summary>
        bool IsExpended
        {
            // Expansion state is kept per node so a rebuilt tree can restore which branches the
            // user had opened.
            get;
            set;
        }

        /// <summary>
        /// 
        /// Type de donnée
        /// 
        /// </summary>
        LogicElementType Type { get; }

        /// <summary>
        /// 
        /// Calcul de la clef de hachage locale
        /// 
        /// </summary>
        string HashKeyStatus { get; }

        /// <summary>
        /// 
        /// Calcul de la clef de hachage absolue
        /// 
        /// </summary>
        string HashKeyData { get; }

        /// <summary>
        /// 
        /// Le pere de cet élément
        /// 
        /// </summary>
        string FatherKey { get; }
    }
}
