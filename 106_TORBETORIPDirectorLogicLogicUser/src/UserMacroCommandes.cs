/*
 * Keeps the current user's macro commands in memory, keyed by command number, and loads them from
 * and saves them back to the database. LoadCommandes clears the map, selects the user's rows, and
 * for each row builds a command object of the matching kind through LogicFactory, then fills it
 * from the row's stored XML. AddCommandeToDictionnary and RemoveCommande change the map in place.
 * SaveDicoInDB deletes all of the user's stored rows, then inserts one row for each entry that
 * implements ILogicMacroCommand, serialized with ToXml. The three Add helpers append child
 * elements to an XML document, and every method except the constructor logs and swallows its
 * exceptions.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.DataAccess;
using TORBETOR.IPDirector.DataAccess.DADataObject;

using TORBETOR.IPDirector.Logic.LogicData;
namespace TORBETOR.IPDirector.Logic.LogicUserManager
{
    /// <summary>
    /// Gestion des commandes
    /// </summary>
    class UserMacroCommandes : ILogicUserMacroCommandes 
    {
        /// <summary>
        /// Keys are command numbers. Values are typed as Object, so they hold either the
        /// factory-built commands from LoadCommandes or whatever callers pass to
        /// AddCommandeToDictionnary.
        /// </summary>
        private Dictionary<Int32, Object> m_CommandesDico;

        /// <summary>
        /// Accés au dictionnaire de commandes
        /// </summary>
        public Dictionary<Int32, Object> CommandesDico
        {
            // Returns the live dictionary rather than a copy, so any change a caller makes is what
            // SaveDicoInDB will write.
            get { return m_CommandesDico; }
            
        }

        /// <summary>
        /// Category string passed to every factory call and to every log entry in this class.
        /// </summary>
        protected String m_LogType = "LogicMacroCommandes";

        /// <summary>
        /// Constructeur
        /// </summary>
        public UserMacroCommandes()
        {
            m_CommandesDico = new Dictionary<Int32, Object>();
        }

        /// <summary>
        /// Chargement des Commandes
        /// </summary>
        public void LoadCommandes()
        {
            try
            {
                // Clearing first makes a reload replace the map. If the select fails, the map ends
                // up empty; if an exception stops the loop part way, it holds only the rows added
                // before that point.
                m_CommandesDico.Clear();
                IDAMacroCommande t_DAMacroCommande = DAFactory.Instance.CreateIDAMacroCommande(m_LogType);
                // Setting UserID on the data object limits the select to the current user's rows.
                t_DAMacroCommande.UserID.Value = ((ILogicUserManager)LogicStaticInternal.Instance.UserManagerStatic).UserID;
                ReturnCodeGeneric<List<IDAMacroCommande>> t_Result = t_DAMacroCommande.SelectFromDB(false);

                // A non-OK code or a null list leaves the map empty without logging anything, just
                // as a user with no commands would.
                if(t_Result == ReturnCode.OK && t_Result.ReturnValue != null)
                {
                    foreach(IDAMacroCommande t_Item in t_Result.ReturnValue)
                    {
                        // Rows whose action type is null are skipped.
                        if (false == t_Item.ActionType.IsNull)
                        {
                            // The stored byte is cast back to the enum. A value that matches none
                            // of the cases below falls through the switch, and the row is dropped.
                            CIPRemoteConstants.MacroCommandeActionType t_Type = (CIPRemoteConstants.MacroCommandeActionType)t_Item.ActionType.Value;
                            switch (t_Type)
                            {
                                case CIPRemoteConstants.MacroCommandeActionType.SET_DEFAULT_TRANSITION:
                                    ILogicMacroCommandeDefaultTransition t_ILogicMacroCommandeDefaultTransition = LogicFactory.Instance.CreateILogicMacroCommandeDefaultTransition(m_LogType);
                                    t_ILogicMacroCommandeDefaultTransition.Comment = "Test";
                                    ((ILogicMacroCommand)t_ILogicMacroCommandeDefaultTransition).ToXml();

                                    ((ILogicMacroCommand)t_ILogicMacroCommandeDefaultTransition).FromXml(t_Item.XMLCommande.Value);

                                    // Dictionary.Add throws on a duplicate command number. The
                                    // outer catch then logs it, and the rows that follow are never
                                    // loaded.
                                    m_CommandesDico.Add(t_Item.NumCommande.Value, t_ILogicMacroCommandeDefaultTransition);
                                    break;
                                // This case and the ones below follow the same pattern: create the
                                // matching command type, let it parse the row's XMLCommande, then
                                // store it under NumCommande.
                                case CIPRemoteConstants.MacroCommandeActionType.SET_EFFECT:
                                    ILogicMacroCommandeEffect t_ILogicMacroCommandeEffect = LogicFactory.Instance.CreateILogicMacroCommandeEffect(m_LogType);
                                    ((ILogicMacroCommand)t_ILogicMacroCommandeEffect).FromXml(t_Item.XMLCommande.Value);
                                    m_CommandesDico.Add(t_Item.NumCommande.Value, t_ILogicMacroCommandeEffect);
                                    break;
                                case CIPRemoteConstants.MacroCommandeActionType.SET_START_MODE:
                                    ILogicMacroCommandeStartMode t_ILogicMacroCommandeStartMode = LogicFactory.Instance.CreateILogicMacroCommandeStartMode(m_LogType);
                                    ((ILogicMacroCommand)t_ILogicMacroCommandeStartMode).FromXml(t_Item.XMLCommande.Value);
                                    m_CommandesDico.Add(t_Item.NumCommande.Value, t_ILogicMacroCommandeStartMode);
                                    break;
                                case CIPRemoteConstants.MacroCommandeActionType.SET_TAG:
                                    ILogicMacroCommandeTag t_ILogicMacroCommandeTag = LogicFactory.Instance.CreateILogicMacroCommandeTag(m_LogType);
                                    ((ILogicMacroCommand)t_ILogicMacroCommandeTag).FromXml(t_Item.XMLCommande.Value);
                                    m_CommandesDico.Add(t_Item.NumCommande.Value, t_ILogicMacroCommandeTag);
                                    break;
                                case CIPRemoteConstants.MacroCommandeActionType.SET_TRANSITION_OVERRIDE:
                                    ILogicMacroCommandeReplace t_ILogicMacroCommandeReplace = LogicFactory.Instance.CreateILogicMacroCommandeReplace(m_LogType);
                                    ((ILogicMacroCommand)t_ILogicMacroCommandeReplace).FromXml(t_Item.XMLCommande.Value);
                                    m_CommandesDico.Add(t_Item.NumCommande.Value, t_ILogicMacroCommandeReplace);
                                    break;
                                case CIPRemoteConstants.MacroCommandeActionType.SET_TIMELINE_EFFECT:
                                    ILogicMacroCommandeTimelineEffect t_ILogicMacroCommandeTimelineEffect = LogicFactory.Instance.CreateILogicMacroCommandeTimelineEffect(m_LogType);
                                    ((ILogicMacroCommand)t_ILogicMacroCommandeTimelineEffect).FromXml(t_Item.XMLCommande.Value);
                                    m_CommandesDico.Add(t_Item.NumCommande.Value, t_ILogicMacroCommandeTimelineEffect);
                                    break;
                                case CIPRemoteConstants.MacroCommandeActionType.SET_GPI:
                                    ILogicMacroCommandeGPI t_ILogicMacroCommandeGPI = LogicFactory.Instance.CreateILogicMacroCommandeGPI(m_LogType);
                                    ((ILogicMacroCommand)t_ILogicMacroCommandeGPI).FromXml(t_Item.XMLCommande.Value);
                                    m_CommandesDico.Add(t_Item.NumCommande.Value, t_ILogicMacroCommandeGPI);
                                    break;
                                case CIPRemoteConstants.MacroCommandeActionType.FREEZE:
                                    ILogicMacroCommandeFreeze t_ILogicMacroCommandeFreeze = LogicFactory.Instance.CreateILogicMacroCommandeFreeze(m_LogType);
                                    ((ILogicMacroCommand)t_ILogicMacroCommandeFreeze).FromXml(t_Item.XMLCommande.Value);
                                    m_CommandesDico.Add(t_Item.NumCommande.Value, t_ILogicMacroCommandeFreeze);
                                    break;
                            }
                        }
                    }
                   
                }

            }
            catch (Exception e)
            {

                // Because the exception is logged and swallowed, a caller cannot tell a failed
                // load from an empty one, except by checking the log.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Ajout d'une commande au dictionnaire en mémoire
        /// </summary>
        /// <param name="_numCommande"></param>
        /// <param name="Commande"></param>
        public void AddCommandeToDictionnary(Int32 _numCommande, Object Commande)
        {
            try
            {
                Object t_Item = null;
                // TryGetValue chooses between replacing and adding, so an existing number is
                // overwritten instead of throwing. For example, adding number 5 twice keeps only
                // the second object.
                if (m_CommandesDico.TryGetValue(_numCommande, out t_Item))
                {
                     m_CommandesDico[_numCommande] = Commande;
                }
                else
                {
                    m_CommandesDico.Add(_numCommande, Commande);
                }
            }
            catch (Exception e)
            {

                // Any exception is logged here, and the map is left as it was before the call.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
        }
        

        /// <summary>
        /// Suppression d'une commande du dictionnaire en mémoire
        /// </summary>
        /// <param name="_numCommand"></param>
        public void RemoveCommande(Int32 _numCommand)
        {
            try
            {
                Object t_Item = null;
                // Removing a number that is not in the map does nothing.
                if (m_CommandesDico.TryGetValue(_numCommand, out t_Item))
                {
                    m_CommandesDico.Remove(_numCommand);
                }
            }
            catch (Exception e)
            {

                // Any exception is logged here rather than passed to the caller.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Lancer une sauvegarde dans la DB
        /// </summary>
        /// <returns></returns>
        public Boolean SaveDicoInDB()
        {
            // Stays false unless the delete returns OK and the insert loop runs.
            Boolean t_Result = false;
            try
            {
                XmlSerializer t_XmlSerializer = new XmlSerializer(typeof(Int32));

                IDAMacroCommande t_DAMacroCommande = DAFactory.Instance.CreateIDAMacroCommande(m_LogType);
                t_DAMacroCommande.UserID.Value = ((ILogicUserManager)LogicStaticInternal.Instance.UserManagerStatic).UserID;
                // Every stored row for the user is removed before any insert. If an insert later
                // fails, that entry is missing from the database but still present in the map. If
                // the delete is not OK, nothing is inserted and false is returned.
                if (ReturnCode.OK == t_DAMacroCommande.DeleteFromDB())
                {
                    Boolean t_AllInserted = true;
                    foreach (Int32 t_Key in m_CommandesDico.Keys)
                    {
                        Object t_Comand = m_CommandesDico[t_Key];
                        // Entries that do not implement ILogicMacroCommand are not written, and
                        // they do not change the result.
                        if (t_Comand is ILogicMacroCommand)
                        {
                            IDAMacroCommande t_DAMacroCommande2 = DAFactory.Instance.CreateIDAMacroCommande(m_LogType);
                            // The action type is narrowed to Byte, the same width LoadCommandes
                            // casts back from when it rebuilds the enum.
                            t_DAMacroCommande2.ActionType.Value = (Byte)((ILogicMacroCommand)t_Comand).ActionType;
                            // The dictionary key, not any value held inside the command, becomes
                            // the stored command number.
                            t_DAMacroCommande2.NumCommande.Value = t_Key;
                            t_DAMacroCommande2.UserID.Value = ((ILogicUserManager)LogicStaticInternal.Instance.UserManagerStatic).UserID;
                            t_DAMacroCommande2.XMLCommande.Value = ((ILogicMacroCommand)t_Comand).ToXml();
                            try
                            {
                                if (ReturnCode.OK != t_DAMacroCommande2.InsertInDB(false))
                                {
                                    t_AllInserted = false;
                                }
                            }
                            catch (Exception e)
                            {
                                // An insert that throws counts as a failure just like a non-OK
                                // code, and the loop moves on to the next entry.
                                t_AllInserted = false;
                                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                            }
                        }
                    }
                    // This is true only when the delete succeeded and every row was inserted with
                    // an OK result. A failed row does not stop the remaining rows from being written.
                    t_Result = t_AllInserted;
                }
            }
            catch (Exception e)
            {
                // An exception from the factory, the delete or ToXml ends the save here and
                // returns false. Rows already inserted stay in the database.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);

            }

            // A true result means the database now matches every ILogicMacroCommand entry in the
            // map.
            return t_Result;
        }

        /// <summary>
        /// Ajout d'un noeud XML
        /// </summary>
        /// <param name="_Doc"></param>
        /// <param name="_ParentNode"></param>
        /// <param name="_NodeName"></param>
        /// <param name="_NodeText"></param>
        public void AddNode(XmlDocument _Doc, XmlElement _ParentNode, String _NodeName, Object _NodeText)
        {
            try
            {
                // A null value adds no element at all, rather than an empty one.
                if (null != _NodeText)
                {
                    XmlElement t_Element = _Doc.CreateElement(_NodeName);
                    // The text comes from ToString, so numeric values are formatted with the
                    // current culture. For example, a Double may be written with a comma as its
                    // decimal separator.
                    XmlText t_Txt = _Doc.CreateTextNode(_NodeText.ToString());
                    t_Element.AppendChild(t_Txt);
                    _ParentNode.AppendChild(t_Element);
                }
            }
            catch (System.Exception e)
            {
                // An invalid element name makes CreateElement throw; the error is logged and the
                // parent is left unchanged.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Ajout d'un timecode dans un noeud XML
        /// </summary>
        /// <param name="_Doc"></param>
        /// <param name="_ParentNode"></param>
        /// <param name="_NodeName"></param>
        /// <param name="_Units"></param>
        public void AddTimecode(XmlDocument _Doc, XmlElement _ParentNode, String _NodeName, UInt64 _Units)
        {
            try
            {

                // Produces a nested structure. For example, the name "Start" with _Units 250 gives
                // <Start><Units>250</Units></Start>. No null check is needed because UInt64 is a
                // value type.
                XmlElement t_Element = _Doc.CreateElement(_NodeName);

                XmlElement t_UnitsElement = _Doc.CreateElement("Units");
                XmlText t_Txt = _Doc.CreateTextNode(_Units.ToString());
                t_UnitsElement.AppendChild(t_Txt);
                t_Element.AppendChild(t_UnitsElement);
                // The parent is touched only after the whole subtree is built, so a failure
                // earlier in the method leaves it unchanged.
                _ParentNode.AppendChild(t_Element);

            }
            catch (System.Exception e)
            {
                // Exceptions are logged and the method returns normally, so callers go on building
                // the document.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Ajout d'un noeud primitif dans le xml
        /// </summary>
        /// <param name="_Doc"></param>
        /// <param name="_ParentNode"></param>
        /// <param name="_NodeName"></param>
        /// <param name="_DataPrimitifValue"></param>
        public void AddDataPrimitif(XmlDocument _Doc, XmlElement _ParentNode, String _NodeName, Object _DataPrimitifValue)
        {
            try
            {
                // Like AddNode, except the text goes inside a Value child. For example, "Speed"
                // with 3 gives <Speed><Value>3</Value></Speed>. A null value adds nothing.
                if (null != _DataPrimitifValue)
                {
                    XmlElement t_Element = _Doc.CreateElement(_NodeName);
                    XmlElement t_ValueElement = _Doc.CreateElement("Value");
                    XmlText t_Txt = _Doc.CreateTextNode(_DataPrimitifValue.ToString());
                    t_ValueElement.AppendChild(t_Txt);

                    t_Element.AppendChild(t_ValueElement);
                    // The element is appended only after its Value child is complete, so the
                    // parent never gets a half-built node.
                    _ParentNode.AppendChild(t_Element);
                }
            }
            catch (System.Exception e)
            {
                // The same logging rule as the other helpers applies; the partial element is
                // discarded and the parent is unchanged.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
        }

    }
}
