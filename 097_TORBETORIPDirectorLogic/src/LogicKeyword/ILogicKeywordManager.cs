#region Using Directives

using System;
using System.Collections.Generic;
using System.Drawing;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic.LogicData;
using TORBETOR.IPDirector.Logic.LogicAction;

#endregion

namespace TORBETOR.IPDirector.Logic.LogicKeyword
{
	/// <summary>
	/// Gere les dictionnaires lexicaux et les grilles lexicales
	/// </summary>
	internal interface ILogicKeywordManager : ILogicMngtActionBase
	{
		#region get

		/// <summary>
		/// Récupère les list de mot clé accessibles par l'utilisateur courant
		/// </summary>
		/// <returns>La liste des dictionnaires lexicals.</returns>
		ReturnCodeGeneric<ILogicList<ILogicKeywordTree>> GetDictionaryList();

		/// <summary>
		/// Récupère la hiérarchie d'un dictionnaire lexical.
		/// </summary>
		/// <param name="_dictionary">Dictionnaire lexical.</param>
		/// <returns>Hiérarchie du dictionnaire.</returns>
		ILogicNestedSetTree<ILogicKeywordTreeElem> GetDictionaryHierarchie(ILogicKeywordTree _dictionary);

		/// <summary>
		/// Récupère la liste des mots clés accessible par l'utilisateur courrant et qui sont dans la liste Current de la configuration.
		/// </summary>
		/// <returns>Liste des mots clés du Current.</returns>
		ReturnCodeGeneric<List<ILogicKeyword>> GetKeywordList();

		/// <summary>
		/// Retournes une liste de keywords dont les éléments sont modifiables
		/// </summary>
		/// <returns>Une liste avec les noms des listes dont les mot clés sont modifiables, null en cas d'erreurs.</returns>
		List<ILogicKeywordListSourceItem> GetKeywordListSourceItems();

		/// <summary>
		/// Obtient la liste des ILogicKeyword à partir du keywordLIstSourceItem choisi.
		/// </summary>
		/// <param name="_selectedItem">keywordLIstSourceItem choisi duquel on tire les ILogicKeywords.</param>
		/// <returns>Une liste ILogicKeyword au contenu correspondant au keywordLIstSourceItem choisi.</returns>
		IList<ILogicKeyword> GetKeywordListFromSelectedItem(ILogicKeywordListSourceItem _selectedItem);

		/// <summary>
		/// Récupère les list des grilles lexicales accessibles par l'utilisateur courant
		/// </summary>
		/// <returns>La liste de grille lexicales dont l'accès est possible par la personne loggée.</returns>
		ReturnCodeGeneric<ILogicList<ILogicKeywordGrid>> GetGridList();

		/// <summary>
		/// Demande le chargement d'une grille lexicale.
		/// </summary>
		/// <param name="_gridId">Identifiant de la grille à charger</param>
		/// <returns>ReturnCode success ou non.</returns>
		ReturnCodeGeneric<ILogicKeywordGrid> LoadGrid(int _gridId);

		/// <summary>
		/// Demande le chargement d'une grille lexicale.
		/// </summary>
		/// <param name="_gridId">Identifiant de la grille à charger</param>
		/// <returns>ReturnCode success ou non.</returns>
		ReturnCodeGeneric<ILogicKeywordGrid> LoadFullGrid(int _gridId);

		/// <summary>
		/// Récupère la liste des mots clés appartenant à un logsheet.
		/// </summary>
		/// <param name="_LogsheetID">Identifiant du logsheet.</param>
		/// <returns>Liste des mots clés liés à un logsheet</returns>
		ReturnCodeGeneric<List<ILogicKeyword>> GetKeywordListFromLogsheet(int _LogsheetID);

		#endregion get

		#region Bool

		/// <summary>
		/// Vérifie si l'utilisateur courant peut faire certains actions sur des grilles lexicales.
		/// </summary>
		/// <param name="_Action">Action à effectuer</param>
		/// <param name="_grids">Ensemble de grilles sur lesquels l'action doit être faite</param>
		/// <returns>VRAI si l'utilisateur courant peut faire les modifications demandées sinon FAUX</returns>
		ReturnCodeGeneric<bool> CanI(LogicKEYWORDGRIDAction _Action, params int[] _grids);

		/// <summary>
		/// Vérifie si un utilisateur peut faire certains actions sur un mot clé.
		/// </summary>
		/// <param name="_Action">Action à effectuer.</param>
		/// <param name="_kwids">Ensemble de mot clé sur lequel l'action doit être faite</param>
		/// <returns>VRAI si l'utilisateur courant peut faire les modifications demandées sinon FAUX</returns>
		ReturnCodeGeneric<bool> CanI(LogicKEYWORDAction _Action, params int[] _kwids);

		/// <summary>
		/// Vérifie si un utilisateur peut faire certains actions sur un dictionnaire lexical.
		/// </summary>
		/// <param name="_Action">Action à effectuer</param>
		/// <param name="_kwDicIds">Ensemble de dictionnaires sur lesquels l'action doit être faite</param>
		/// <returns>VRAI si l'utilisateur courant peut faire les modifications demandées sinon FAUX</returns>
		ReturnCodeGeneric<bool> CanI(LogicDICTIONARYAction _Action, params int[] _kwDicIds);

		/// <summary>
		/// Vérifie si une grille lexicale est verrouillée.
		/// </summary>
		/// <param name="_grid">Grille lexicale.</param>
		/// <returns>Si verouillée, son propriétaire, null sinon.</returns>
		ReturnCodeGeneric<string> IsLockedByAnother(ILogicKeywordGrid _grid);

		#endregion Bool

		#region get

		/// <summary>
		/// Récupère un mot clé en fonction de sa valeur.
		/// </summary>
		/// <param name="_keywordName">Valeur du mot clé.</param>
		/// <returns>Mot clé désiré ou Null.</returns>
		ReturnCodeGeneric<ILogicKeyword> GetKeywordByCaseInsensistiveName(string _keywordName);

		/// <summary>
		/// Récupère un élément de dictionnaire lexical d'après un identifiant.
		/// </summary>
		/// <param name="_id">Identifiant de l'élément.</param>
		/// <returns>Elément du dictionnaire.</returns>
		ReturnCodeGeneric<ILogicKeywordTreeElem> GetDictionaryItem(int _id);

		/// <summary>
		/// Returns whether the current user holds the lock on the grid with this identifier.
		/// IsLockedByAnother takes a grid object and returns the owner's name, so the two checks
		/// answer different questions and one can't replace the other.
		/// </summary>
		ReturnCodeGeneric<bool> IsLockedByMe(int _gridId);

		/// <summary>
		/// Récupère un dictionnaire lexical ou Null en fonction de son identifiant.
		/// </summary>
		/// <param name="_id">Identifiant du dictionnaire lexical.</param>
		/// <returns>Dictionnaire lexical désiré ou Null.</returns>
		ReturnCodeGeneric<ILogicKeywordTree> GetDictionary(int _id);

		#endregion get

		#region Properties

		/// <summary>
		/// Récupère et défini l'identifiant de la dernière grille lexicale consultée.
		/// </summary>
		/// <value>Identifiant de la grille lexicale.</value>
		int LatestKeywordGrid { get; set; }

		/// <summary>
		/// Récupère et défini l'identifiant du dictionnaire lexical consulté.
		/// </summary>
		/// <value>Identifiant du dictionnaire.</value>
		int LatestDictionary { get; set; }

		/// <summary>
		/// Récupère la longueur maximum autorisée.
		/// </summary>
		/// <value>Longueur maximum.</value>
		int KEYWORD_VALUE_MAX_LENGTH { get; }

		#endregion Properties

		#region get

		/// <summary>
		/// Récupère une liste des mots clés appartenant à un élément d'un playliste.
		/// </summary>
		/// <param name="_PlaylistItemID">Identifiant de l'élément de la playliste.</param>
		/// <returns>Liste de mots clés liés à un élément de playliste.</returns>
		ReturnCodeGeneric<List<ILogicKeyword>> GetKeywordFromPlaylist(int _PlaylistItemID);

		/// <summary>
		/// Récupère un mot clé en fonction de son Id ou Null.
		/// </summary>
		/// <param name="_id">Identifiant du mot clé.</param>
		/// <returns>Mot clé désiré ou Null.</returns>
		ReturnCodeGeneric<ILogicKeyword> GetKeyword(int _id);

		#endregion get

		#region Events

		/// <summary>
		/// Deletion and rename events carry the grid object, while creation carries only an int
		/// identifier. A handler for eKeywordGridCreated has to fetch the grid itself, for example
		/// through LoadGrid.
		/// </summary>
		event IPEvent<ILogicKeywordManager, ILogicKeywordGrid>.IPEventEventHandler eKeywordGridDeleted;
		event IPEvent<ILogicKeywordManager, ILogicKeywordGrid>.IPEventEventHandler eKeywordGridRenamed;
		/// <summary>
		/// The payload is an untyped object array, so handlers have to know the element order and
		/// types the raiser uses. Check every subscriber before changing what goes into the array.
		/// </summary>
		event IPEvent<ILogicKeywordManager, object[]>.IPEventEventHandler eKeywordGridUpdated;
		event IPEvent<ILogicKeywordManager, int>.IPEventEventHandler eKeywordGridCreated;
		/// <summary>
		/// All dictionary events except import carry only an int identifier. Import carries an
		/// ILogicImportDictionaryNotify, so its handlers get more than an identifier.
		/// </summary>
		event IPEvent<ILogicKeywordManager, int>.IPEventEventHandler eDictionaryDeleted;
		event IPEvent<ILogicKeywordManager, int>.IPEventEventHandler eDictionaryUpdated;
		event IPEvent<ILogicKeywordManager, ILogicImportDictionaryNotify>.IPEventEventHandler eDictionaryImported;
		event IPEvent<ILogicKeywordManager, int>.IPEventEventHandler eDictionaryRenamed;
		event IPEvent<ILogicKeywordManager, int>.IPEventEventHandler eDictionaryCreated;
		/// <summary>
		/// Keyword events carry the ILogicKeyword itself. After a delete, handlers should treat the
		/// object as a snapshot of a keyword that may no longer be stored.
		/// </summary>
		event IPEvent<ILogicKeywordManager, ILogicKeyword>.IPEventEventHandler eKeywordUpdated;
		event IPEvent<ILogicKeywordManager, ILogicKeyword>.IPEventEventHandler eKeywordDeleted;
		event IPEvent<ILogicKeywordManager, ILogicKeyword>.IPEventEventHandler eKeywordInserted;

		#endregion Events

		#region CreateAction

		/// <summary>
		/// Demande la définition du type d'un mot clé.
		/// </summary>
		/// <param name="_keywords">Mot clé à définir.</param>
		/// <param name="_type">Enum du type.</param>
		/// <returns>ReturnCode success ou non.</returns>
		ReturnCodeGeneric<ILogicSetKeywordTypeCheck> CreateSetKeywordTypeAction(IList<ILogicKeyword> _keywords, CIPRemoteConstants.KeywordType _type);

		/// <summary>
		/// Asks for a new keyword with the given value, tied to the calling window by its Guid.
		/// This overload takes no keyword type.
		/// </summary>
		ReturnCodeGeneric<ILogicAddKeywordCheck> CreateAddKeywordAction(Guid _parentWindowGuid, string _value);

		/// <summary>
		/// Same request as the overload above, but with the keyword type stated explicitly.
		/// </summary>
		ReturnCodeGeneric<ILogicAddKeywordCheck> CreateAddKeywordAction(Guid _parentWindowGuid, string _value, CIPRemoteConstants.KeywordType _type);

		/// <summary>
		/// Demande le changement de nom d'un mot clé.
		/// </summary>
		/// <param name="_oldvalue">Nom actuel.</param>
		/// <param name="_newvalue">Nouveau nom.</param>
		/// <returns>ReturnCode success ou non.</returns>
		ReturnCodeGeneric<ILogicRenameKeywordCheck> CreateRenameKeywordAction(string _oldvalue, string _newvalue);

		/// <summary>
		/// Demande le chargement d'un fichier de mot clé.
		/// </summary>
		/// <param name="_FileName">Chemin du fichier à charger.</param>
		/// <returns>ReturnCode success ou non.</returns>
		ReturnCodeGeneric<ILogicLoadKeywordFileCheck> CreateLoadKeywordFileAction(string _FileName);

		/// <summary>
		/// Crée l'action pour exporter un mot clé.
		/// </summary>
		/// <param name="_keywords">Mot clé à exporter.</param>
		/// <param name="_fileName">Fichier destination.</param>
		/// <param name="_callerGuid">Fenêtre appelante.</param>
		/// <returns>ReturnCode success ou non.</returns>
		ReturnCodeGeneric<ILogicExportKeywordCheck> CreateExportKeywordAction(List<ILogicKeyword> _keywords, string _fileName, Guid _callerGuid);

		/// <summary>
		/// Demande l'import d'une liste de mots clés.
		/// </summary>
		/// <param name="_KeywordsValues">Valeurs des mots clés.</param>
		/// <param name="_fileTitleName">Nom du fichier d'origine.</param>
		/// <param name="_callerGuid">Fenêtre appelante.</param>
		/// <returns>ReturnCode success ou non.</returns>
		ReturnCodeGeneric<ILogicImportKeywordCheck> CreateImportKeywordAction(List<string> _KeywordsValues, string _fileTitleName, Guid _callerGuid);

		/// <summary>
		/// Demande la suppression des mots clés non utilizés dans les filtres et grilles lexicales de toute la base de donnée.
		/// </summary>
		/// <returns>ReturnCode success or not.</returns>
		ReturnCodeGeneric<ILogicDeleteUnusedKeywordCheck> CreateDeleteUnusedKeywordAction();

		/// <summary>
		/// Demande la suppression des mots clés non utilizés dans les filtres et grilles lexicales de toute la base de donnée.
		/// </summary>
		/// <returns>ReturnCode success or not.</returns>
		ReturnCodeGeneric<ILogicDeleteUnusedKeywordCheck> CreateDeleteUnusedKeywordAction(IList<ILogicKeyword> _kwds);

		/// <summary>
		/// Crée l'action pour supprimer des mots clés.
		/// </summary>
		/// <param name="_windowOwner">Fenêtre appelante.</param>
		/// <param name="_keyword">Ensemble de mot clé à supprimer.</param>
		/// <returns>ReturnCode success ou non.</returns>
		ReturnCodeGeneric<ILogicDeleteKeywordCheck> CreateDeleteKeywordAction(Guid _windowOwner, List<ILogicKeyword> _keyword);

		/// <summary>
		/// Permet de récupérer un mot clé s'il existe dans la liste des mots clés. S'il n'existe pas, crée le mot clé.
		/// </summary>
		/// <param name="_keywordValue">Nom du mot clé à récupérer ou créer.</param>
		/// <param name="_keywordType">Type du mot clé à créer</param>
		/// <returns>Un objet de retour.</returns>
		ReturnCodeGeneric<ILogicGetOrCreateKeywordCheck> CreateGetOrCreateKeywordAction(string _keywordValue, CIPRemoteConstants.KeywordType? _keywordType = null);

		/// <summary>
		/// Demande l'insertion d'un mot clé dans un dictionnaire lexical
		/// </summary>
		/// <param name="_callerGuid">Fenêtre appelante</param>
		/// <param name="_KeywordTreeID">Identifiant du dictionnaire</param>
		/// <param name="_newKeywordValue">Valeur du mot clé</param>
		/// <param name="_ParentNode">Noeud de référence</param>
		/// <param name="_PreviousNode">Noeud avant lequel insérer</param>
		/// <returns>ReturnCode success o non</returns>
		ReturnCodeGeneric<ILogicInsertKeywordCheck> CreateInsertKeywordAction(Guid _callerGuid, int _KeywordTreeID, string _newKeywordValue, ILogicNestedSetTreeNode<ILogicKeywordTreeElem> _ParentNode, ILogicNestedSetTreeNode<ILogicKeywordTreeElem> _PreviousNode);

		/// <summary>
		/// Demande l'insertion d'un mot clé dans un dictionnaire lexical.
		/// </summary>
		/// <param name="_callerGuid">Fenêtre appelante</param>
		/// <param name="_KeywordTreeID">Identifiant du dictionnaire</param>
		/// <param name="_newKeywordValue">Valeur du mot clé</param>
		/// <param name="_ParentNode">Noeud de référence</param>
		/// <param name="_PreviousNode">Noeud avant lequel insérer</param>
		/// <param name="_keywordPK">Mot clé utilisé s'il y en a un.</param>
		/// <returns>ReturnCode success o non</returns>
		ReturnCodeGeneric<ILogicInsertKeywordCheck> CreateInsertKeywordAction(Guid _callerGuid, int _KeywordTreeID, string _newKeywordValue, ILogicNestedSetTreeNode<ILogicKeywordTreeElem> _ParentNode, ILogicNestedSetTreeNode<ILogicKeywordTreeElem> _PreviousNode, int _keywordPK);

		/// <summary>
		/// Demande l'insertion d'un mot clé dans un dictionnaire lexical.
		/// </summary>
		/// <param name="_callerGuid">Fenêtre appelante</param>
		/// <param name="_KeywordTreeID">Identifiant du dictionnaire</param>
		/// <param name="_newKeywordValue">Valeur du mot clé</param>
		/// <param name="_ParentNode">Noeud de référence</param>
		/// <param name="_PreviousNode">Noeud avant lequel insérer</param>
		/// <param name="_keywordPK">Mot clé utilisé s'il y en a un.</param>
		/// <param name="_broadcastUpdate">Broadcast les changements.</param>
		/// <returns>ReturnCode success o non</returns>
		ReturnCodeGeneric<ILogicInsertKeywordCheck> CreateInsertKeywordAction(Guid _callerGuid, int _KeywordTreeID, string _newKeywordValue, ILogicNestedSetTreeNode<ILogicKeywordTreeElem> _ParentNode, ILogicNestedSetTreeNode<ILogicKeywordTreeElem> _PreviousNode, int _keywordPK, bool _broadcastUpdate);

		/// <summary>
		/// Demande la création d'un dictionnaire lexical.
		/// </summary>
		/// <param name="_ParentWindowGuid">Fenêtre appelante.</param>
		/// <param name="_name">Nom du dictionnaire.</param>
		/// <param name="_description">Description</param>
		/// <returns>ReturnCode success ou non.</returns>
		ReturnCodeGeneric<ILogicCreateDictionaryCheck> CreateCreateDictionaryAction(Guid _ParentWindowGuid, string _name, string _description);

		/// <summary>
		/// Demande la création d'un dictionnaire lexical.
		/// </summary>
		/// <param name="_ParentWindowGuid">Fenêtre appelante.</param>
		/// <param name="_name">Nom du dictionnaire.</param>
		/// <param name="_description">Description</param>
		/// <param name="_userID">userID</param>
		/// <returns>ReturnCode success ou non.</returns>
		ReturnCodeGeneric<ILogicCreateDictionaryCheck> CreateCreateDictionaryAction(Guid _ParentWindowGuid, string _name, string _description, int _userID);

		/// <summary>
		/// Demande la suppression d'un dictionnaire lexical.
		/// </summary>
		/// <param name="_Dictionary">dictionnaire à supprimer</param>
		/// <param name="_CallerGuid">Fenêtre appelante.</param>
		/// <returns>ReturnCode sucess ou non.</returns>
		ReturnCodeGeneric<ILogicDeleteDictionaryCheck> CreateDeleteDictionaryAction(ILogicKeywordTree _Dictionary, Guid _CallerGuid);

		/// <summary>
		/// Demande la mise à jour du dictionnaire lexical.
		/// </summary>
		/// <param name="_kwTree">dictionnaire a modifier</param>
		/// <param name="_name">Nouveau nom</param>
		/// <param name="_description">Nouvelle description</param>
		/// <returns>ReturnCode success ou non</returns>
		ReturnCodeGeneric<ILogicUpdateDictionaryCheck> CreateUpdateDictionaryAction(ILogicKeywordTree _kwTree, string _name, string _description);

		/// <summary>
		/// Demande l'export du dictionnaire lexical.
		/// </summary>
		/// <param name="_fileName">Fichier destination</param>
		/// <param name="_dictionary">Dictionnaire à exporter</param>
		/// <param name="_callerGuid">Fenêtre appelante</param>
		/// <returns>ReturnCode success ou non</returns>
		ReturnCodeGeneric<ILogicExportDictionaryCheck> CreateExportDictionaryAction(string _fileName, ILogicKeywordTree _dictionary, Guid _callerGuid);

		/// <summary>
		/// Demande la suppression une liste de mots clés dans un dictionnaire lexical.
		/// </summary>
		/// <param name="_dictionary">Dictionnaire contenant les mots clés.</param>
		/// <param name="_kwToDeletee">Liste des mots clés à enlever.</param>
		/// <returns>ReturnCode success ou non.</returns>
		ReturnCodeGeneric<ILogicDeleteDictionaryKwdsCheck> CreateDeleteDictionaryKwdsAction(ILogicKeywordTree _dictionary, List<ILogicNestedSetTreeNode<ILogicKeywordTreeElem>> _kwToDeletee);

		/// <summary>
		/// Tente de faire l'import d'un fichier lexical dans un dictionnaire.
		/// </summary>
		/// <param name="_fileName">Fichier à importer</param>
		/// <param name="_CallerGuid">Fenêtre d'origine</param>
		/// <returns>ReturnCode success ou non</returns>
		ReturnCodeGeneric<ILogicImportDictionaryCheck> CreateImportDictionaryAction(string _fileName, Guid _CallerGuid);

		/// <summary>
		/// Crée l'action pour déplacer un noeud de dictionnaire.
		/// </summary>
		/// <param name="_ParentWindowGuid">Fenêtre appelante.</param>
		/// <param name="_sourceItem">Dictionnaire d'origine.</param>
		/// <param name="_KeywordToMove">Mot clé à déplacer.</param>
		/// <param name="_ParentNode">Noeud racine du déplacement.</param>
		/// <param name="_PreviousNode">Noeud avant lequel insérer.</param>
		/// <param name="_bDuplicate">Dupliquer?</param>
		/// <returns>ReturnCode success ou non.</returns>
		ReturnCodeGeneric<ILogicMoveDictionaryNodeCheck> CreateMoveDictionaryNodeAction(Guid _ParentWindowGuid, ILogicKeywordTree _sourceItem, ILogicKeywordTreeElem _KeywordToMove, ILogicKeywordTreeElem _ParentNode, ILogicKeywordTreeElem _PreviousNode, bool _bDuplicate);

		/// <summary>
		/// Demande le verrouillage du dictionnaire lexical.
		/// </summary>
		/// <param name="_Dictionary">Dictionnaire lexical.</param>
		/// <param name="_CallerGuid">Fenêtre appelante.</param>
		/// <returns>ReturnCode success ou non.</returns>
		ReturnCodeGeneric<ILogicLockKeywordDictionaryCheck> CreateLockKeywordDictionaryAction(ILogicKeywordTree _Dictionary, Guid _CallerGuid);

		/// <summary>
		/// Demande le déverrouillage du dictionnaire lexical.
		/// </summary>
		/// <param name="_dictionaryId">Identifiant du dictionnaire lexical.</param>
		/// <returns>ReturnCode success ou non.</returns>
		ReturnCodeGeneric<ILogicUnLockKeywordDictionaryCheck> CreateUnLockKeywordDictionaryAction(int _dictionaryId);

		/// <summary>
		/// Demande d'attacher une liste de mots clés sur une grille lexicale
		/// </summary>
		/// <param name="_InGridId">Grille lexicales cible.</param>
		/// <param name="_dropAtTabNum">Page de la grille.</param>
		/// <param name="_dropStartAtNum">Position du premier élément.</param>
		/// <param name="_keywords">Liste de mots clés.</param>
		/// <returns>ReturnCode success ou non.</returns>
		ReturnCodeGeneric<ILogicDroppingKeywordsCheck> CreateDroppingKeywordsAction(ILogicKeywordGrid _InGridId, byte _dropAtTabNum, int _dropStartAtNum, IList<ILogicKeyword> _keywords);

		/// <summary>
		/// Demande la suppression de la grille lexicale.
		/// </summary>
		/// <param name="_kwGrid">Grille</param>
		/// <returns>ReturnCode success ou non.</returns>
		ReturnCodeGeneric<ILogicDeleteKeywordGridCheck> CreateDeleteKeywordGridAction(ILogicKeywordGrid _kwGrid);

		/// <summary>
		/// Builds the action that exports the given keyword grid to the named file, tied to the
		/// calling window by its Guid.
		/// </summary>
		ReturnCodeGeneric<ILogicExportKeywordGridCheck> CreateExportKeywordGridAction(ILogicKeywordGrid _currentKWGrid, string _fileName, Guid _callerGuid);

		/// <summary>
		/// Crée l'action pour changer la couleur de positions d'une grille lexicale.
		/// </summary>
		/// <param name="_grid">Grille lexicale.</param>
		/// <param name="_elems">Trames à changer la couleur.</param>
		/// <param name="_backColor">Nouvelle couleur de fond</param>
		/// <param name="_foreColor">Nouvelle couleur de texte.</param>
		/// <returns>ReturnCode success ou non.</returns>
		ReturnCodeGeneric<ILogicUpdateKwColorCheck> CreateUpdateKwColorAction(ILogicKeywordGrid _grid, IList<ILogicKeywordGridElem> _elems, Color _backColor, Color _foreColor);

		/// <summary>
		/// Demande la mise à jour d'une grille lexicale.
		/// </summary>
		/// <param name="_gridID">Grille lexicale.</param>
		/// <param name="_name">Nouveau nom.</param>
		/// <param name="_description">Nouvelle description.</param>
		/// <returns>ReturnCode sucess ou non.</returns>
		ReturnCodeGeneric<ILogicUpdateKeywordGridCheck> CreateUpdateKeywordGridAction(ILogicKeywordGrid _gridID, string _name, string _description);

		/// <summary>
		/// Demande la mise à jour d'une grille lexicale.
		/// </summary>
		/// <param name="_gridID">Grille lexicale.</param>
		/// <param name="_name">Nouveau nom.</param>
		/// <param name="_description">Nouvelle description.</param>
		/// <param name="_thirdPartyID">Nouveau thirdPartyID</param>
		/// <param name="_updateThirdPartyID">Doit on l'updater?</param>
		/// <returns>ReturnCode success ou non.</returns>
		ReturnCodeGeneric<ILogicUpdateKeywordGridCheck> CreateUpdateKeywordGridAction(ILogicKeywordGrid _gridID, string _name, string _description, string _thirdPartyID, bool _updateThirdPartyID);

		/// <summary>
		/// Demande la création d'une grille lexicale.
		/// </summary>
		/// <param name="_ParentWindowGuid">Fenêtre appelante.</param>
		/// <param name="_grid">Grille à créer avec ses paramètres (nom, description,...).</param>
		/// <returns>ReturnCode success ou non.</returns>
		ReturnCodeGeneric<ILogicCreateKeywordGridCheck> CreateCreateKeywordGridAction(Guid _ParentWindowGuid, ILogicKeywordGrid _grid);

		/// <summary>
		/// Demande l'ajout d'une page à une grille lexicale.
		/// </summary>
		/// <param name="_kwGrid">Grille à modifier</param>
		/// <param name="_tabindex">Position de la page</param>
		/// <param name="_tabname">Nom de la page</param>
		/// <returns>ReturnCode success ou non.</returns>
		ReturnCodeGeneric<ILogicAddPageCheck> CreateAddPageAction(ILogicKeywordGrid _kwGrid, byte _tabindex, string _tabname);

		/// <summary>
		/// Demande l'ajout d'une page à une grille lexicale.
		/// </summary>
		/// <param name="_kwGrid">Grille à modifier</param>
		/// <param name="_tabindex">Position de la page</param>
		/// <param name="_tabname">Nom de la page</param>
		/// <param name="_notify">notifier ou non l'ajout</param>
		/// <returns>ReturnCode success ou non.</returns>
		ReturnCodeGeneric<ILogicAddPageCheck> CreateAddPageAction(ILogicKeywordGrid _kwGrid, byte _tabindex, string _tabname, bool _notify);

		/// <summary>
		/// Demande le changement du nom d'une page dans une grille lexicale
		/// </summary>
		/// <param name="_kwGridId">Identifiant de la grille</param>
		/// <param name="TabId">Page à renommer</param>
		/// <param name="_newPageName">Nouveau nom</param>
		/// <returns>ReturnCode success ou non</returns>
		ReturnCodeGeneric<ILogicRenamePageCheck> CreateRenamePageAction(int _kwGridId, int TabId, string _newPageName);

		/// <summary>
		/// Demande la suppression d'une page d'une grille lexicale
		/// </summary>
		/// <param name="_KwGrid">Grille à modifier.</param>
		/// <param name="_Index">Position de la page à supprimer</param>
		/// <returns>ReturnCode success ou non.</returns>
		ReturnCodeGeneric<ILogicDeletePageCheck> CreateDeletePageAction(ILogicKeywordGrid _KwGrid, byte _Index);

		/// <summary>
		/// Demande la suppression d'une page d'une grille lexicale
		/// </summary>
		/// <param name="_KwGrid">Grille à modifier.</param>
		/// <param name="_Index">Position de la page à supprimer</param>
		/// <param name="_notify">Notifier ou non la suppression?</param>
		/// <returns>ReturnCode success ou non.</returns>
		ReturnCodeGeneric<ILogicDeletePageCheck> CreateDeletePageAction(ILogicKeywordGrid _KwGrid, byte _Index, bool _notify);

		/// <summary>
		/// Demande de verrouiller une grille lexicale.
		/// </summary>
		/// <param name="_grid">Grille à verrouiller.</param>
		/// <returns>ReturnCode success ou non.</returns>
		ReturnCodeGeneric<ILogicLockKeywordGridCheck> CreateLockKeywordGridAction(ILogicKeywordGrid _grid);

		/// <summary>
		/// Demande d'enlever les mots clés présents dans les positions de la grille.
		/// </summary>
		/// <param name="_kwGrid">Grille à modifier.</param>
		/// <param name="_index">Page de la grille sur laquelle faire le nettoyage.</param>
		/// <returns>ReturnCode success ou non.</returns>
		ReturnCodeGeneric<ILogicClearPageCheck> CreateClearPageAction(ILogicKeywordGrid _kwGrid, byte _index);

		/// <summary>
		/// Demande l'import d'une grille lexicale.
		/// </summary>
		/// <param name="_ParentWindowGuid">Fenêtre appelante.</param>
		/// <param name="_grid">Grille lexicale destination.</param>
		/// <param name="_fullFilePath">chemin absolue du fichier à importer.</param>
		/// <param name="_callerGuid">Fenêtre appelante.</param>
		/// <returns>ReturnCode success ou non.</returns>
		ReturnCodeGeneric<ILogicImportInKeywordGridCheck> CreateImportInKeywordGridAction(Guid _ParentWindowGuid, ILogicKeywordGrid _grid, string _fullFilePath, Guid _callerGuid);

		/// <summary>
		/// Demande le déverouillage de la grille lexicale.
		/// </summary>
		/// <param name="_Grid">Grille lexicale.</param>
		/// <returns>ReturnCode success ou non.</returns>
		ReturnCodeGeneric<ILogicUnLockKeywordGridCheck> CreateUnLockKeywordGridAction(ILogicKeywordGrid _Grid);

		/// <summary>
		/// Demande une mise à jour du nombre de lignes et de colonnes d'une grille lexicale.
		/// </summary>
		/// <param name="_Grid">Grille lexicale.</param>
		/// <param name="_rows">Nombre de lignes.</param>
		/// <param name="_columns">Nombre de colonnes.</param>
		/// <returns>ReturnCode success ou non.</returns>
		ReturnCodeGeneric<ILogicUpdateKeywordGridTabRowColCheck> CreateUpdateKeywordGridTabRowColAction(ILogicKeywordGrid _Grid, byte _rows, byte _columns);

		/// <summary>
		/// Demande l'enlévement des positions à supprimer sur dans une grille lexicale.
		/// </summary>
		/// <param name="_Grid">Grille lexicale.</param>
		/// <param name="_toDelete">Informations pour enlever les positions.</param>
		/// <returns>ReturnCode success ou non.</returns>
		ReturnCodeGeneric<ILogicRemoveNumsInTabsFromKeywordGridCheck> CreateRemoveNumsInTabsFromKeywordGridAction(ILogicKeywordGrid _Grid, IList<ILogicKeywordGridDeleteInfo> _toDelete);

		/// <summary>
		/// Demande le collage de mot clé dans la grille à partir d'une autre grille.
		/// </summary>
		/// <param name="_Grid">Grille lexicale de destination.</param>
		/// <param name="_pasteAtStartingNum">Position du premier élément</param>
		/// <param name="_toPaste">Structure contenant les éléments à coller.</param>
		/// <param name="_onPageNumber">Page de la grille sur laquelle coller.</param>
		/// <returns>ReturnCode success ou non.</returns>
		ReturnCodeGeneric<ILogicPasteKeywordFromKeywordGridCheck> CreatePasteKeywordFromKeywordGridAction(ILogicKeywordGrid _Grid, int _pasteAtStartingNum, ILogicKeywordGridElemsDragDrop _toPaste, byte _onPageNumber);

		/// <summary>
		/// Unlike CreateDroppingKeywordsAction, this takes the target grid as an int identifier
		/// rather than a grid object. The source is a drag-and-drop structure coming from another
		/// grid. The page is a byte, so pages run from 0 to 255.
		/// </summary>
		ReturnCodeGeneric<ILogicDroppingKeywordIssuedFromGridCheck> CreateDroppingKeywordIssuedFromGridAction(int _InGridId, byte _dropAtTabNum, int _dropStartAtNum, ILogicKeywordGridElemsDragDrop _ddKW);

		/// <summary>
		/// Builds the action that writes back the listed cells of the grid. Only the elements in
		/// _ElemsToUpdate are passed to the action.
		/// </summary>
		ReturnCodeGeneric<ILogicUpdateKeywordGridCellsCheck> CreateUpdateKeywordGridCellsAction(ILogicKeywordGrid _Grid, List<ILogicKeywordGridElem> _ElemsToUpdate);

		#endregion CreateAction
	}
}
