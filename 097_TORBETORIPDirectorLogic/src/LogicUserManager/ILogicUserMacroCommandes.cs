/*
 * Keeps numbered macro commands in an int-keyed dictionary of object values. The commands can be
 * loaded, added, removed and saved with a bool result. Helpers append XML child nodes, given a
 * document, a parent element, a node name and a value.
 */
using System.Collections.Generic;
using System.Xml;

namespace TORBETOR.IPDirector.Logic.LogicUserManager
{
    internal interface ILogicUserMacroCommandes
    {
        bool SaveDicoInDB();

        Dictionary<int, object> CommandesDico { get; }
        void LoadCommandes();
        void AddCommandeToDictionnary(int _numCommande, object Commande);
        void RemoveCommande(int _numCommand);
        void AddNode(XmlDocument _Doc, XmlElement _ParentNode, string _NodeName, object _NodeText);
        /// <summary>
        /// The timecode is passed as raw ulong units rather than as a TimeCode object.
        /// </summary>
        void AddTimecode(XmlDocument _Doc, XmlElement _ParentNode, string _NodeName, ulong _Units);
        /// <summary>
        /// Has the same parameter shape as AddNode but is declared separately for primitive values.
        /// </summary>
        void AddDataPrimitif(XmlDocument _Doc, XmlElement _ParentNode, string _NodeName, object _NodeText);
    }
}
