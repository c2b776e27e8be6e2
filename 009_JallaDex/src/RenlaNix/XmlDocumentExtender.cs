/*
 * Extension methods that save an XmlDocument to a stream, text writer, XmlWriter or file path
 * after first turning every childless element into self-closing form, so it is written as <tag/>
 * rather than <tag></tag>. Each save catches any exception and only logs it with s_LogType, so the
 * caller never learns that a save failed.
 */
using System;
using System.Xml;
using static RenlaNix.CUtilities;
using System.IO;
using CLog = Log.CLog;

namespace RenlaNix
{
    public static class XmlDocumentExtender
    {
        #region Private Data Members
        private static int s_LogType = 43;
        #endregion Private Data Members

        #region Public Functions
        public static void SaveTorbetor(this XmlDocument _xmlDocument, Stream outStream)
        {
            try
            {
                // Collapses elements on the document itself, so the caller's document stays
                // changed after the save.
                RecursiveUpdateEmptyTag(_xmlDocument, _xmlDocument.ChildNodes);
                _xmlDocument.Save(outStream);
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(s_LogType, ex);
            }
        }
        public static void SaveTorbetor(this XmlDocument _xmlDocument, TextWriter writer)
        {
            try
            {
                RecursiveUpdateEmptyTag(_xmlDocument, _xmlDocument.ChildNodes);
                _xmlDocument.Save(writer);
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(s_LogType, ex);
            }
        }
        public static void SaveTorbetor(this XmlDocument _xmlDocument, XmlWriter w)
        {
            try
            {
                RecursiveUpdateEmptyTag(_xmlDocument, _xmlDocument.ChildNodes);
                _xmlDocument.Save(w);
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(s_LogType, ex);
            }
        }
        public static void SaveTorbetor(this XmlDocument _xmlDocument, string _Path)
        {
            try
            {
                RecursiveUpdateEmptyTag(_xmlDocument, _xmlDocument.ChildNodes);
                _xmlDocument.Save(_Path);
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(s_LogType, ex);
            }
        }
		#endregion Public Functions

		#region Private Functions
        /// <summary>
        /// Walks elements depth-first and collapses only those with zero child nodes; an element
        /// holding text has a child and is descended into instead. Example:
        /// &lt;a&gt;&lt;b&gt;&lt;/b&gt;&lt;c&gt;x&lt;/c&gt;&lt;/a&gt; becomes &lt;a&gt;&lt;b
        /// /&gt;&lt;c&gt;x&lt;/c&gt;&lt;/a&gt;. An exception stops the walk but the save still
        /// runs.
        /// </summary>
        private static void RecursiveUpdateEmptyTag(XmlDocument _Doc, XmlNodeList _Childs)
        {
            try
            {
                for (int i = 0; i < _Childs.Count; i++)
                {
                    if (_Childs[i] is XmlElement)
                    {
                        if (_Childs[i].ChildNodes.Count > 0)
                        {
                            RecursiveUpdateEmptyTag(_Doc, _Childs[i].ChildNodes);
                        }
                        else if (CUtil.StringIsNullOrEmptyOrSpaces(_Childs[i].InnerText))
                        {
                            (_Childs[i] as XmlElement).IsEmpty = true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(s_LogType, ex);
            }
        }
        #endregion Private Functions
    }
}
