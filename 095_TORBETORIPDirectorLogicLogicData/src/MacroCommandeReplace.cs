/*
 * Holds the settings of a replace macro command and converts them to and from an XML string whose
 * root element is IpdReplace. The settings are pulse and swap-mix durations, four byte-array swap
 * matrices, mute flags, macro type, pre- and postroll timecodes, delays, GPI counts and types,
 * offsets, track selection and a comment. ToXml writes every property as a child element through
 * the helpers on LogicStatic.Instance.UserMacroCommandesStatic. FromXml reads the same element
 * names back with absolute XPath queries and parses each into its typed property. Both methods
 * catch and log every exception instead of throwing. A failed FromXml leaves the object partly
 * updated, and a failed ToXml returns an empty string. ActionType is fixed to Replace.
 */
using System;
using System.Xml;

using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic.LogicTimeline;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    /// <summary>
    /// Logic Macro commande.
    /// </summary>
    internal class MacroCommandeReplace : ILogicMacroCommandeReplace, ILogicMacroCommand
    {
        /// <summary>
        /// The category under which FromXml and ToXml send caught exceptions to the infrastructure
        /// log.
        /// </summary>
        private string m_LogType = "MacroCommandeReplace";

        #region Constructor

        /// <summary>
        /// Leaves every auto-property at its default: numeric values 0, flags false, and Comment
        /// and the four swap matrices null.
        /// </summary>
        public MacroCommandeReplace()
        {
            
        }

        #endregion

        #region Variables Static S874FCE170022004892DA9D2A383EF13317F401B

        /// <summary>
        /// Always Replace and has no setter, so the action type comes from the class itself rather
        /// than from stored state.
        /// </summary>
        public CIPRemoteConstants.MacroCommandeActionType ActionType
        {
            get
            {
                return CIPRemoteConstants.MacroCommandeActionType.Replace;
            }
        }

        /// <summary>
        /// Macro Comment
        /// </summary>
        public string Comment { get; set; }

        /// <summary>
        /// Pulse duration one.
        /// </summary>
        public int PulseDurationIn { get; set; }

        /// <summary>
        /// Pulse duration two.
        /// </summary>
        public int PulseDurationOut { get; set; }

        /// <summary>
        /// Swap mix duration one.
        /// </summary>
        public int SwapMixDuration1 { get; set; }

        /// <summary>
        /// Swap mix duration two.
        /// </summary>
        public int SwapMixDuration2 { get; set; }

        /// <summary>
        /// Swap mix duration three.
        /// </summary>
        public int SwapMixDuration3 { get; set; }

        /// <summary>
        /// Swap mix duration four.
        /// </summary>
        public int SwapMixDuration4 { get; set; }

        /// <summary>
        /// Swap matrix one.
        /// </summary>
        public byte[] SwapMatrix1 { get; set; }

        /// <summary>
        /// Swap matrix two.
        /// </summary>
        public byte[] SwapMatrix2 { get; set; }

        /// <summary>
        /// Swap matrix three.
        /// </summary>
        public byte[] SwapMatrix3 { get; set; }

        /// <summary>
        /// Swap matrix four.
        /// </summary>
        public byte[] SwapMatrix4 { get; set; }

        /// <summary>
        /// Mute follow.
        /// </summary>
        public bool MuteFollow { get; set; }

        /// <summary>
        /// Mute G1.
        /// </summary>
        public bool MuteG1 { get; set; }

        /// <summary>
        /// Mute G2.
        /// </summary>
        public bool MuteG2 { get; set; }

        /// <summary>
        /// Mute G3.
        /// </summary>
        public bool MuteG3 { get; set; }

        /// <summary>
        /// Mute G4.
        /// </summary>
        public bool MuteG4 { get; set; }
        #endregion

        #region Variables IPDirectors

        /// <summary>
        /// Macro Type.
        /// </summary>
        public LogicMacroType MacroType { get; set; }

        /// <summary>
        /// Macro preroll offset.
        /// </summary>
        public TimeCode PreRollDuration { get; set; }

        /// <summary>
        /// Macro postroll offset.
        /// </summary>
        public TimeCode PostRollDuration { get; set; }

        /// <summary>
        /// Macro audio delay.
        /// </summary>
        public int AudioDelay { get; set; }

        /// <summary>
        /// Macro video delay.
        /// </summary>
        public int VideoDelay { get; set; }

        /// <summary>
        /// Macro number of GPI in.
        /// </summary>
        public int NumGPIIn { get; set; }

        /// <summary>
        /// Macro number of GPI out.
        /// </summary>
        public int NumGPIOut { get; set; }

        /// <summary>
        /// Macro Type GPi IN.
        /// </summary>
        public LogicGPIType TypeGpiIn { get; set; }

        /// <summary>
        /// Macro Type GPO Out.
        /// </summary>
        public LogicGPIType TypeGpiOut { get; set; }

        /// <summary>
        /// Macro Offset In.
        /// </summary>
        public int OffsetIn { get; set; }

        /// <summary>
        /// Macro Offset out.
        /// </summary>
        public int OffsetOut { get; set; }

        /// <summary>
        /// Macro track selection when on Logger device.
        /// </summary>
        public int SelectedTracks { get; set; }

        #endregion

        #region Public method

        /// <summary>
        /// Construct the objet from an XML string.
        /// </summary>
        /// <param name="_Xml">The XML string to build the object with.</param>
        public void FromXml(String _Xml)
        {
            // Every exception, from a bad first character to a value that cannot be parsed, ends
            // in the catch below. Properties assigned before the failure keep their new values,
            // and later ones stay as they were.
            try
            {
                //temporary correction Erreur syntax Xml1 au début de la string
                if (_Xml[0] != Convert.ToChar("<"))
                {
                    // When the string does not start with '<', exactly one leading character is
                    // dropped, so "x<IpdReplace>..." becomes "<IpdReplace>...". An empty string
                    // throws on _Xml[0] and a null string also throws; both end in the catch with
                    // the object unchanged.
                    _Xml = _Xml.Substring(1);
                }

                XmlDocument xD = new XmlDocument();
                // With no resolver, external entities and DTDs referenced by the input are not
                // fetched while the document loads.
                xD.XmlResolver = null;
                xD.LoadXml(_Xml);

                // Only the top-level nodes are scanned, and only one named IpdReplace is read. A
                // document with any other root leaves the object unchanged and logs no error.
                foreach (XmlNode x in xD.ChildNodes)
                {
                    if (x.Name == "IpdReplace")
                    {
                        // Each query below uses an absolute path from the document root, so x only
                        // picks the branch. Indexing [0] on an empty node list yields null, which
                        // is how a missing element is skipped.
                        XmlNode xnCurrent;
                        //Get Pulse duration in.
                        xnCurrent = x.SelectNodes("/IpdReplace/PulseDurationIn")[0];
                        // A present element overwrites its property, and an absent one keeps the
                        // current value. FromXml can therefore update an object that is already
                        // filled, not only a new one.
                        if (xnCurrent != null)
                        {
                            // int.Parse throws on empty or non-integer text such as "" or "1.5",
                            // which stops the rest of the read.
                            this.PulseDurationIn = int.Parse(xnCurrent.InnerText);
                        }
                        //Get Pulse duration out.
                        xnCurrent = x.SelectNodes("/IpdReplace/PulseDurationOut")[0];
                        if (xnCurrent != null)
                        {
                            this.PulseDurationOut = int.Parse(xnCurrent.InnerText);
                        }
                        //Get Swap mix duration 1.
                        xnCurrent = x.SelectNodes("/IpdReplace/SwapMixDuration1")[0];
                        if (xnCurrent != null)
                        {
                            this.SwapMixDuration1 = int.Parse(xnCurrent.InnerText);
                        }
                        //Get Swap mix duration 2.
                        xnCurrent = x.SelectNodes("/IpdReplace/SwapMixDuration2")[0];
                        if (xnCurrent != null)
                        {
                            this.SwapMixDuration2 = int.Parse(xnCurrent.InnerText);
                        }
                        //Get Swap mix duration 3.
                        xnCurrent = x.SelectNodes("/IpdReplace/SwapMixDuration3")[0];
                        if (xnCurrent != null)
                        {
                            this.SwapMixDuration3 = int.Parse(xnCurrent.InnerText);
                        }
                        //Get Swap mix duration 4.
                        xnCurrent = x.SelectNodes("/IpdReplace/SwapMixDuration4")[0];
                        if (xnCurrent != null)
                        {
                            this.SwapMixDuration4 = int.Parse(xnCurrent.InnerText);
                        }
                        //Get Swap matrix 1.
                        xnCurrent = x.SelectNodes("/IpdReplace/SwapMatrix1")[0];
                        if (xnCurrent != null)
                        {
                            // The Base64 text is decoded into a new array. Text that is not valid
                            // Base64 throws and stops the read, like a parse failure.
                            this.SwapMatrix1 = Convert.FromBase64String(xnCurrent.InnerText);
                        }
                        //Get Swap matrix 2.
                        xnCurrent = x.SelectNodes("/IpdReplace/SwapMatrix2")[0];
                        if (xnCurrent != null)
                        {
                            this.SwapMatrix2 = Convert.FromBase64String(xnCurrent.InnerText);
                        }
                        //Get Swap matrix 3.
                        xnCurrent = x.SelectNodes("/IpdReplace/SwapMatrix3")[0];
                        if (xnCurrent != null)
                        {
                            this.SwapMatrix3 = Convert.FromBase64String(xnCurrent.InnerText);
                        }
                        //Get Swap matrix 4.
                        xnCurrent = x.SelectNodes("/IpdReplace/SwapMatrix4")[0];
                        if (xnCurrent != null)
                        {
                            this.SwapMatrix4 = Convert.FromBase64String(xnCurrent.InnerText);
                        }
                        //Get Mute Follow.
                        xnCurrent = x.SelectNodes("/IpdReplace/MuteFollow")[0];
                        if (xnCurrent != null)
                        {
                            // Boolean.Parse accepts "True" or "False" in any letter case and
                            // throws on other text such as "1" or "yes".
                            this.MuteFollow = Boolean.Parse(xnCurrent.InnerText);
                        }
                        //Get Mute G1.
                        xnCurrent = x.SelectNodes("/IpdReplace/MuteG1")[0];
                        if (xnCurrent != null)
                        {
                            this.MuteG1 = Boolean.Parse(xnCurrent.InnerText);
                        }
                        //Get Mute G2.
                        xnCurrent = x.SelectNodes("/IpdReplace/MuteG2")[0];
                        if (xnCurrent != null)
                        {
                            this.MuteG2 = Boolean.Parse(xnCurrent.InnerText);
                        }
                        //Get Mute G3.
                        xnCurrent = x.SelectNodes("/IpdReplace/MuteG3")[0];
                        if (xnCurrent != null)
                        {
                            this.MuteG3 = Boolean.Parse(xnCurrent.InnerText);
                        }
                        //Get Mute G4.
                        xnCurrent = x.SelectNodes("/IpdReplace/MuteG4")[0];
                        if (xnCurrent != null)
                        {
                            this.MuteG4 = Boolean.Parse(xnCurrent.InnerText);
                        }
                        //Get MacroType.
                        xnCurrent = x.SelectNodes("/IpdReplace/MacroType")[0];
                        if (xnCurrent != null)
                        {
                            // Enum.Parse accepts a member name or a numeric value written as text.
                            // An unknown name throws and ends the read.
                            this.MacroType = (LogicMacroType)Enum.Parse(typeof(LogicMacroType), xnCurrent.InnerText);
                        }
                        //Get PreRollDuration.
                        xnCurrent = x.SelectNodes("/IpdReplace/PreRollDuration/Units")[0];
                        if (xnCurrent != null)
                        {
                            this.PreRollDuration = new TimeCode();
                            // A new TimeCode is assigned and then filled from the Units child. A
                            // missing Units element leaves the previous duration in place.
                            this.PreRollDuration.SetUnits(UInt64.Parse(xnCurrent.InnerText));
                        }
                        //Get PostRollDuration.
                        xnCurrent = x.SelectNodes("/IpdReplace/PostRollDuration/Units")[0];
                        if (xnCurrent != null)
                        {
                            this.PostRollDuration = new TimeCode();
                            // Built the same way as the preroll duration, from the
                            // PostRollDuration/Units element.
                            this.PostRollDuration.SetUnits(UInt64.Parse(xnCurrent.InnerText));
                        }
                        //Get AudioDelay.
                        xnCurrent = x.SelectNodes("/IpdReplace/AudioDelay")[0];
                        if (xnCurrent != null)
                        {
                            // The audio and video delays, GPI counts, offsets and selected tracks
                            // below all follow the same int.Parse rule as the pulse durations.
                            this.AudioDelay = int.Parse(xnCurrent.InnerText);
                        }
                        //Get VideoDelay.
                        xnCurrent = x.SelectNodes("/IpdReplace/VideoDelay")[0];
                        if (xnCurrent != null)
                        {
                            this.VideoDelay = int.Parse(xnCurrent.InnerText);
                        }
                        //Get NumGPIIn.
                        xnCurrent = x.SelectNodes("/IpdReplace/NumGPIIn")[0];
                        if (xnCurrent != null)
                        {
                            this.NumGPIIn = int.Parse(xnCurrent.InnerText);
                        }
                        //Get NumGPIOut.
                        xnCurrent = x.SelectNodes("/IpdReplace/NumGPIOut")[0];
                        if (xnCurrent != null)
                        {
                            this.NumGPIOut = int.Parse(xnCurrent.InnerText);
                        }
                        //Get TypeGpiIn.
                        xnCurrent = x.SelectNodes("/IpdReplace/TypeGpiIn")[0];
                        if (xnCurrent != null)
                        {
                            // Both GPI types are parsed with the same Enum.Parse rules as
                            // MacroType.
                            this.TypeGpiIn = (LogicGPIType)Enum.Parse(typeof(LogicGPIType), xnCurrent.InnerText);
                        }
                        //Get TypeGpiOut.
                        xnCurrent = x.SelectNodes("/IpdReplace/TypeGpiOut")[0];
                        if (xnCurrent != null)
                        {
                            this.TypeGpiOut = (LogicGPIType)Enum.Parse(typeof(LogicGPIType), xnCurrent.InnerText);
                        }
                        //Get OffsetIn.
                        xnCurrent = x.SelectNodes("/IpdReplace/OffsetIn")[0];
                        if (xnCurrent != null)
                        {
                            this.OffsetIn = int.Parse(xnCurrent.InnerText);
                        }
                        //Get OffsetOut.
                        xnCurrent = x.SelectNodes("/IpdReplace/OffsetOut")[0];
                        if (xnCurrent != null)
                        {
                            this.OffsetOut = int.Parse(xnCurrent.InnerText);
                        }
                        //Get SelectedTracks.
                        xnCurrent = x.SelectNodes("/IpdReplace/SelectedTracks")[0];
                        if (xnCurrent != null)
                        {
                            this.SelectedTracks = int.Parse(xnCurrent.InnerText);
                        }
                        //Get Comment.
                        xnCurrent = x.SelectNodes("/IpdReplace/Comment")[0];
                        if (xnCurrent != null)
                        {
                            // Comment is taken as raw inner text with no parsing, so this step
                            // cannot fail. An empty element sets it to an empty string.
                            this.Comment = xnCurrent.InnerText;
                        }
                        //End
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                // The error is logged and not rethrown, so a caller cannot tell a failed or
                // partial read from a complete one.
                InfraStaticPublic.Instance.Log.AddException(this.m_LogType, ex);
            }
        }

        /// <summary>
        /// Write the object as an XML string.
        /// </summary>
        /// <returns>Return the object as an XML string.</returns>
        public String ToXml()
        {
            // Stays empty if any step below throws. That empty string is the only sign of failure
            // ToXml gives its caller.
            String returnValue = String.Empty;
            try
            {
                XmlDocument xD = new XmlDocument();
                // The declaration node is created first but added to the document only after all
                // child elements are built.
                XmlNode xnr = xD.CreateNode(XmlNodeType.XmlDeclaration, "", "");
                XmlElement xe = xD.CreateElement("IpdReplace");
                // Elements are written in alphabetical order. FromXml finds each one by name, so
                // the order has no effect on reading back.
                LogicStatic.Instance.UserMacroCommandesStatic.AddNode(xD, xe, "AudioDelay", this.AudioDelay);
                // Comment is written here and FromXml reads it back.
                LogicStatic.Instance.UserMacroCommandesStatic.AddNode(xD, xe, "Comment", this.Comment);
                LogicStatic.Instance.UserMacroCommandesStatic.AddNode(xD, xe, "MacroType", this.MacroType);
                LogicStatic.Instance.UserMacroCommandesStatic.AddNode(xD, xe, "MuteFollow", this.MuteFollow);
                LogicStatic.Instance.UserMacroCommandesStatic.AddNode(xD, xe, "MuteG1", this.MuteG1);
                LogicStatic.Instance.UserMacroCommandesStatic.AddNode(xD, xe, "MuteG2", this.MuteG2);
                LogicStatic.Instance.UserMacroCommandesStatic.AddNode(xD, xe, "MuteG3", this.MuteG3);
                LogicStatic.Instance.UserMacroCommandesStatic.AddNode(xD, xe, "MuteG4", this.MuteG4);
                LogicStatic.Instance.UserMacroCommandesStatic.AddNode(xD, xe, "NumGPIIn", this.NumGPIIn);
                LogicStatic.Instance.UserMacroCommandesStatic.AddNode(xD, xe, "NumGPIOut", this.NumGPIOut);
                LogicStatic.Instance.UserMacroCommandesStatic.AddNode(xD, xe, "OffsetIn", this.OffsetIn);
                LogicStatic.Instance.UserMacroCommandesStatic.AddNode(xD, xe, "OffsetOut", this.OffsetOut);
                // Each timecode is passed to AddTimecode as its Units value. FromXml expects that
                // value in a Units child of the PostRollDuration and PreRollDuration elements.
                LogicStatic.Instance.UserMacroCommandesStatic.AddTimecode(xD, xe, "PostRollDuration", this.PostRollDuration.Units);
                LogicStatic.Instance.UserMacroCommandesStatic.AddTimecode(xD, xe, "PreRollDuration", this.PreRollDuration.Units);
                LogicStatic.Instance.UserMacroCommandesStatic.AddNode(xD, xe, "PulseDurationIn", this.PulseDurationIn);
                LogicStatic.Instance.UserMacroCommandesStatic.AddNode(xD, xe, "PulseDurationOut", this.PulseDurationOut);
                LogicStatic.Instance.UserMacroCommandesStatic.AddNode(xD, xe, "SelectedTracks", this.SelectedTracks);
                // Convert.ToBase64String throws on a null array. A new instance leaves all four
                // swap matrices null, so each must be set first, or the method returns an empty
                // string.
                LogicStatic.Instance.UserMacroCommandesStatic.AddNode(xD, xe, "SwapMatrix1", Convert.ToBase64String(this.SwapMatrix1));
                LogicStatic.Instance.UserMacroCommandesStatic.AddNode(xD, xe, "SwapMatrix2", Convert.ToBase64String(this.SwapMatrix2));
                LogicStatic.Instance.UserMacroCommandesStatic.AddNode(xD, xe, "SwapMatrix3", Convert.ToBase64String(this.SwapMatrix3));
                LogicStatic.Instance.UserMacroCommandesStatic.AddNode(xD, xe, "SwapMatrix4", Convert.ToBase64String(this.SwapMatrix4));
                LogicStatic.Instance.UserMacroCommandesStatic.AddNode(xD, xe, "SwapMixDuration1", this.SwapMixDuration1);
                LogicStatic.Instance.UserMacroCommandesStatic.AddNode(xD, xe, "SwapMixDuration2", this.SwapMixDuration2);
                LogicStatic.Instance.UserMacroCommandesStatic.AddNode(xD, xe, "SwapMixDuration3", this.SwapMixDuration3);
                LogicStatic.Instance.UserMacroCommandesStatic.AddNode(xD, xe, "SwapMixDuration4", this.SwapMixDuration4);
                LogicStatic.Instance.UserMacroCommandesStatic.AddNode(xD, xe, "TypeGpiIn", this.TypeGpiIn);
                LogicStatic.Instance.UserMacroCommandesStatic.AddNode(xD, xe, "TypeGpiOut", this.TypeGpiOut);
                LogicStatic.Instance.UserMacroCommandesStatic.AddNode(xD, xe, "VideoDelay", this.VideoDelay);
                // End
                xD.AppendChild(xnr);
                xD.AppendChild(xe);
                // InnerXml returns the markup of the whole document, with the declaration and the
                // IpdReplace element together.
                returnValue = xD.InnerXml;
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(this.m_LogType, ex);
            }
            return returnValue;
        }

        #endregion

    }
}
