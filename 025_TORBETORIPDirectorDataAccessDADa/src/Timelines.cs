/*
 * Parses a stream of timeline records into one ordered list. Each record is a type byte followed
 * by a Timeline, TimelineTrack, TimelineElem or TimelineTag that reads itself and returns the
 * absolute index after its bytes. A type byte of 255 ends the stream and is kept as the last
 * element, with no object attached. Only reading is supported, since ToByte returns null. The
 * binding dictionaries and table name are static, so they are shared by every Timelines instance.
 */
using System;
using System.Collections.Generic;

using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    /// <summary>
    /// Classe périphérique permetant de sérialiser les relations entre un TimeLine et ses Tracks, ses Elements et ses Tags
    /// </summary>
    ///==========================================================================================
    [TableDBNameAttribute("NO_TABLE")]
    [Serializable]
    internal class Timelines : DataObjectBase<IDATimelines, Timelines>, IDATimelines
    {
        #region Variables membres
        /// <summary>
        /// These statics back the overridden properties below, so a value set through any Timelines
        /// instance is seen by all of them.
        /// </summary>
        private static Dictionary<string, DataObjectBaseBinding> s_PropertiesBinding = null;
        private static Dictionary<string, DataObjectBaseBinding> s_DBPropertiesBinding = null;
        private static string s_TableName = string.Empty;

        /// <summary>Liste ordonnée des éléments du timeline et de ses sous-éléments</summary>
        private List<IDATimelineElemTransfert> m_TLElems = null;

        #endregion

        internal override Dictionary<string, DataObjectBaseBinding> PropertiesBinding
        {
            get { return s_PropertiesBinding; }
            set { s_PropertiesBinding = value; }
        }

        public override Dictionary<string, DataObjectBaseBinding> DBPropertiesBinding
        {
            get { return s_DBPropertiesBinding; }
            set { s_DBPropertiesBinding = value; }
        }

        public override string TableName
        {
            get { return s_TableName; }
            set { s_TableName = value; }
        }

        #region Constructeur/Destructeur

        public Timelines() : base("Timelines", 0, 0) { }

        #endregion

        #region Propriétés

        /// <summary>
        /// Null until FromByte runs; each FromByte call replaces the list.
        /// </summary>
        public List<IDATimelineElemTransfert> TLElems
        {
            get { return m_TLElems; }
            set { m_TLElems = value; }
        }

        #endregion

        #region Méthodes

        /// <summary>
        /// Sérialise la classe en binaire
        /// </summary>
        /// <returns>Retourne toujours null</returns>
        public override byte[] ToByte()
        {
            // No byte form is produced; callers get null, not an empty array.
            return null;
        }

        /// <summary>
        /// Initialise un objet à partir des données binaires reçues
        /// </summary>
        /// <param name="_ByteData">Tableau de byte à convertir</param>
        /// <returns>Retourne le nombre de byte lue dans le tableau pour compléter cet objet</returns>
        public override int FromByte(params byte[] _ByteData)
        {
            return FromByte(0, _ByteData);
        }

        public override int FromByte(int _StartCounterSource, byte[] _ByteData)
        {
            Boolean xTraitementOK = true;
            int I = _StartCounterSource;
            try
            {
                // The Unicode flag is reset to a single zero byte before parsing.
                m_UnicodeFlag = new byte[1];
                m_TLElems = new List<IDATimelineElemTransfert>();
                // The loop ends on 255, on an unknown type (break) or on an exception. A stream
                // with no 255 runs off the end of the array, throws, and is handled by the catch
                // below.
                while (xTraitementOK)
                {
                    IDATimelineElemTransfert xTLElem = DAFactory.Instance.CreateIDATimelineElemTransfert("FromByte");
                    xTLElem.Type = _ByteData[I];
                    I++;
                    if (xTLElem.Type == 255)
                    {
                        m_TLElems.Add(xTLElem);
                        xTraitementOK = false;
                    }
                    else
                    {
                        if (xTLElem.Type == DATimelineConstants.TIMELINES_TYPE_TIMELINE)
                        {
                            xTLElem.TLObject = new Timeline();
                            // The child's FromByte returns an absolute index, so it is assigned,
                            // not added. For example, a timeline record ending at index 40
                            // followed by 255 yields I = 41 and two list entries.
                            I = ((Timeline)xTLElem.TLObject).FromByte(I, _ByteData);
                        }
                        else if (xTLElem.Type == DATimelineConstants.TIMELINES_TYPE_TRACK)
                        {
                            xTLElem.TLObject = new TimelineTrack();
                            I = ((TimelineTrack)xTLElem.TLObject).FromByte(I, _ByteData);
                        }
                        else if (xTLElem.Type == DATimelineConstants.TIMELINES_TYPE_ELEM)
                        {
                            xTLElem.TLObject = new TimelineElem();
                            I = ((TimelineElem)xTLElem.TLObject).FromByte(I, _ByteData);
                        }
                        else if (xTLElem.Type == DATimelineConstants.TIMELINES_TYPE_TAG)
                        {
                            xTLElem.TLObject = new TimelineTag();
                            I = ((TimelineTag)xTLElem.TLObject).FromByte(I, _ByteData);
                        }
                        else
                        {
                            InfraStaticPublic.Instance.Log.AddCritical(m_LogType, "TimeLines>Invalid header found at index " + I + " and has a value of " + _ByteData[I]);
                            I = _ByteData.Length;
                            break;
                        }
                        m_TLElems.Add(xTLElem);
                    }
                }
            }
            catch (Exception e)
            {
                // Elements parsed before the exception stay in TLElems; the return value becomes
                // the array length.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                I = _ByteData.Length;
            }
            // Absolute index just past the 255 terminator, or the array length on error.
            return I;
        }

        #endregion

    }
}
