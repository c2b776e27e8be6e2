using System.Collections.Generic;
using System.Xml;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

using TORBETOR.IPDirector.DataAccess.DAUserManager;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    /// <summary>
    /// Storage and XML exchange for layouts, their windows and tags, and the shortcut layout
    /// toolbars.
    /// </summary>
    interface IDALayoutStatic
    {
        /// <summary>
        /// Recupère le ou les layout du user courant (cf IDAUserManager) + le layout associé sur le user par défaut
        /// </summary>
        ReturnCodeGeneric<List<IDALayout>> GetAllLayoutsWithRight(IDAUserManager _CurrentUserManager, DALayoutRightType _type);

        /// <summary>
        /// Recupère les IdAUser,Form,Tag pour un layout.
        /// Le layout est identifié par son id.
        /// </summary>
        ReturnCodeGeneric<List<IDALayOutForm>> GetLayoutData(int _layoutID);

        /// <summary>
        /// Save un layout crée par l'utilisateur en base de données dans les tables
        /// Projet_layout
        /// ProjetLayoutForm
        /// ProjetLayoutTags
        /// Ce qui concerne les forms et les tags est sauvegarder en BDD uniquement si ce sont de nouvelles forms ou tags.
        /// </summary>
        /// <param name="_CurrentUserManager">Paramêtre pour identifier le couple User/Projet</param>
        /// <param name="_layout">Layout créé par l'utilisateur</param>
        /// <returns>Success/failure</returns>
        ReturnCode SaveData(IDAUserManager _CurrentUserManager, IDALayout _layout);

        /// <summary>
        /// Delete un layout en BDD
        /// </summary>
        /// <param name="_CurrentUserManager">Paramêtre pour identifier le couple User/Projet</param>
        /// <param name="_layout">Layout à supprimer</param>
        ReturnCode DeleteData(IDAUserManager _CurrentUserManager, IDALayout _layout);

        /// <summary>
        /// Export aux format XML un layout
        /// </summary>
        /// <param name="xmlDoc">XMlDocument</param>
        /// <param name="_layout">Layout à exporter</param>
        ReturnCodeGeneric<XmlElement> Export(XmlDocument xmlDoc, IDALayout _layout);

        /// <summary>
        /// Import à partir du format XML un layout
        /// </summary>
        /// <param name="layoutNode">Le noeud XML contenant le layout</param>
        /// <param name="_checkDuplicateName">Si True on ne rajoute pas le layout si un layout existant a le même nom.</param>
        /// <param name="_withUser">Si False on "dé"-Assigne le layout au user courant.</param>
        ReturnCodeGeneric<IDALayout> Import(XmlNode layoutNode, bool _checkDuplicateName, bool _withUser = true);

        /// <summary>
        /// Récupère les layouts de l'utilisateurs
        /// </summary>
        /// <param name="_userID"></param>
        ReturnCodeGeneric<List<IDALayout>> GetUserLayouts(int _userID);

        /// <summary>
        /// Lie un ensemble de layout a un utilisateur
        /// </summary>
        /// <param name="_userID"></param>
        /// <param name="_layoutIDs"></param>
        ReturnCode LinkUserLayouts(int _userID, List<int> _layoutIDs);

        /// <summary>
        /// Recupère un layout à partir de son nom
        /// </summary>
        /// <param name="_layoutName">Nom du layout à récupérer</param>
        ReturnCodeGeneric<IDALayout> GetLayoutByName(string _layoutName);

        /// <summary>
        /// Recupère un layout à partir de son id
        /// </summary>
        /// <param name="_id">Id du layout à récupérer</param>
        ReturnCodeGeneric<IDALayout> GetLayoutById(int _id);

        /// <summary>
        /// Get a list of toolbars with its children
        /// </summary>
        /// <returns></returns>
        ReturnCodeGeneric<List<IDAToolBar>> GetLayoutToolBarList(int _userID);

        /// <summary>
        /// Add a new shortcut layout toolbar to provided user and return its id
        /// </summary>
        /// <param name="_name">name of toolbar</param>
        /// <returns>toolbar id</returns>
        ReturnCodeGeneric<int> AddShortcutLayoutToolbar(string _name, int _userID);

        /// <summary>
        /// Load list of toolbar items for one toolbar
        /// </summary>
        /// <param name="_toolbarId">toolbar Id</param>
        /// <returns>a toolbar item list</returns>
        ReturnCodeGeneric<List<IDAToolBarItem>> GetLayoutToolBarItemList(int _toolbarId);

        /// <summary>
        /// Add layout/filter inside db
        /// </summary>
        /// <param name="_currentToolBarId">id of current toobar</param>
        /// <param name="_layoutId">id of layout</param>
        /// <returns>new toolbar  item id</returns>
        ReturnCodeGeneric<int> AddShortcutLayoutToolbarItem(int _currentToolBarId, int _layoutId);

        /// <summary>
        /// Rename a layout in a toolbar
        /// </summary>
        /// <param name="_id">id of toolbar item to change</param>
        /// <param name="_newName">new name of layout</param>
        /// <returns>false in case of error otherwise true</returns>
        ReturnCode RenameShortcutLayoutToolbarItem(int _id, string _newName);

        /// <summary>
        /// Delete a shortcut Item inside db
        /// </summary>
        /// <param name="_id">id of toolbar item to delete</param>
        /// <returns>false in case of error otherwise true</returns>
        ReturnCode DeleteShortcutLayoutToolbarItem(int _id);
    }
}
