using System.Collections.Generic;
using TORBETOR.IPDirector.Logic.LogicData;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using System.Drawing;

namespace TORBETOR.IPDirector.Logic.LogicLocators
{
    /// <summary>
    /// Logiciel de gestion des locators de l'IPDirector
    /// </summary>
    internal interface ILogicLocators
    {
        /// <summary>
        /// List des locators
        /// </summary>
        List<ILogicDataLocatorsLocator> LocatorList { get; set; }

        /// <summary>
        /// The LogicLocator data method
        /// </summary>
        /// <param name="_Locator"></param>
        bool AddLocator(ILogicDataLocatorsLocator _Locator);

        /// <summary>
        /// Supprime le locator présent à cette position
        /// </summary>
        /// <param name="_Timecode">Timecode a effacer</param>
        /// <returns>True si la suppression s'est faite</returns>
        bool DeleteLocator(TimeCode _Timecode);

        /// <summary>
        /// Supprime le locator présent à cette position
        /// </summary>
        /// <param name="_Timecode">Timecode a effacer</param>
        /// <param name="_elemID"> Id de l'element qui contient ce locator</param>
        /// <returns>True si la suppression s'est faite</returns>
        bool DeleteLocator(TimeCode _Timecode, int _elemID);

        /// <summary>
        /// Add the new Locator to the list and update the List and the 
        /// the ClipElement.
        /// </summary>
        /// <param name="_NewLocatorValues"></param>
        /// <returns>True in case no error</returns>
        bool UpdateLocatorDescriptionColor(ILogicDataLocatorsLocator _NewLocatorValues);

        /// <summary>
        /// Dispose du logiciel
        /// </summary>
        void Dispose();

        /// <summary>
        /// Looks up the locator at exactly this timecode.
        /// </summary>
        ILogicDataLocatorsLocator GetLocatorAtTC(TimeCode _TimeCode);

        /// <summary>
        /// Permet de récuperer le nombre de locators renseignés
        /// </summary>
        /// <returns>Retourne le nombre de locators renseignés</returns>
        int GetLocatorsNumber();
        
        /// <summary>
        /// Permet de savoir combien il y a de locator d'une même couleur
        /// </summary>
        /// <param name="_Color">Couleur à filtrer</param>
        /// <returns>Nombre de locator de cette couleur</returns>
        int GetLocatorsNumber(Color _Color);

        /// <summary>
        /// Retourne la liste des timecodes de locators présents entre les timecodes _start et _end.
        /// Ajoute le TC du point d'In si celui-ci n'apparait pas dans la liste des locators.
        /// </summary>
        /// <param name="_start">Timecode de début</param>
        /// <param name="_end">Timecode de fin</param>
        /// <param name="_included">Timecode inclus dans la plage</param>
        /// <returns>La liste des locators</returns>
        List<TimeCode> GetLocatorTimecodesBetween(TimeCode _start, TimeCode _end, bool _included);

        /// <summary>
        /// Permet de changer le timecode d'un locator
        /// </summary>
        /// <param name="_originaLocator">Locator d'origine</param>
        /// <param name="_NewTimecode">Nouveau timecode du locator</param>
        /// <returns>Vrai si la modification c'est bien effectuée</returns>
        bool UpdateLocatorTC(ILogicDataLocatorsLocator _originaLocator, TimeCode _NewTimecode);

        /// <summary>
        /// Permet de récupèrer le timecode du  locator suivant celui renseigné
        /// </summary>
        /// <param name="_Timecode">Données de base</param>
        /// <returns>Timecode du prochain locator</returns>
        TimeCode GetNextLocatorTimecode(TimeCode _Timecode);

        /// <summary>
        /// Permet de récupèrer le timecode du  locator suivant celui renseigné
        /// </summary>
        /// <param name="_Timecode">Données de base</param>
        /// <returns>Timecode du prochain locator</returns>
        TimeCode GetNextLocatorTimecode(TimeCode _Timecode, Color _Color);

        /// <summary>
        /// Récupération directe de la valeur du prochain locator
        /// </summary>
        /// <param name="_Timecode">Timecode à partir de laquelle on souhaite la valeur du prochain locator</param>
        /// <param name="_Color">Couleur du locator à ne pas prendre en compte, si c'est en mode exclusion</param>
        /// <param name="_ExcludeColorMode">Permet de savoir si la couleur renseignée est celle à ne pas prendre, ou à prendre exclusivement</param>
        TimeCode GetNextLocatorTimecode(TimeCode _Timecode, Color _Color, bool _ExcludeColorMode);

        /// <summary>
        /// Permet de récupèrer le timecode du  locator précedent celui renseigné
        /// </summary>
        /// <param name="_Timecode">Timecode à partir de laquelle on souhaite la valeur du prochain locator</param>
        TimeCode GetPreviousLocatorTimecode(TimeCode _Timecode);

        /// <summary>
        /// Permet de récupérer le timecode du locator précedent celui renseigné
        /// </summary>
        /// <param name="_Timecode">Timecode à partir de laquelle on souhaite la valeur du prochain locator</param>
        /// <param name="_Color">Couleur à prendre en compte</param>
        TimeCode GetPreviousLocatorTimecode(TimeCode _Timecode, Color _Color);

        /// <summary>
        /// Récupération directe de la valeur du locator précédent
        /// </summary>
        /// <param name="_Timecode">Timecode à partir de laquelle on souhaite la valeur du prochain locator</param>
        /// <param name="_Color">Couleur du locator à ne pas prendre en compte, si c'est en mode exclusion</param>
        /// <param name="_ExcludeColorMode">Permet de savoir si la couleur renseignée est celle à ne pas prendre, ou à prendre exclusivement</param>
        TimeCode GetPreviousLocatorTimecode(TimeCode _Timecode, Color _Color, bool _ExcludeColorMode);

        /// <summary>
        /// Load the Locator list from the database.
        /// </summary>
        void LoadLocatorList();
    }
}
