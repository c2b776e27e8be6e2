/*
 * Provides a grid column whose cells hold integer codes drawn from one of nine CodecManager
 * catalogues, shown and filtered through a combobox. The enum value given to the constructor picks
 * the catalogue that both GetText and GetValues consult, so a column only ever reads the one
 * catalogue it was built for. FilterChoiceValues turns that catalogue into choice values for a
 * static filter. Clone and GetColumnSaved copy the column's state or convert it for saving. Every
 * method catches its own exceptions, logs them under Column.s_LogType and returns whatever it had
 * built so far rather than throwing.
 */
using System;
using System.Collections.Generic;

namespace LanlaVo
{
    #region CodecManagerIIColumn

    public class CodecManagerIIDataColumn : PredefinedColumn
    {
        #region Members
        /// <summary>
        /// Selects which CodecManagerIIData catalogue the column reads. The constructor always
        /// overwrites the None default. With None, GetText falls to its default branch and
        /// GetValues returns an empty list.
        /// </summary>
        private CodecManagerIIDataEnum m_TypeCodecManagerIIData = CodecManagerIIDataEnum.None;
        /// <summary>
        /// Each member except None matches exactly one lookup method in GetText and one dictionary
        /// in GetValues.
        /// </summary>
        public enum CodecManagerIIDataEnum
        {
            AspectRatio,
            IpdVideoFormat,
            VideoFormat,
            VideoBitRate,
            VideoCodec,
            VideoWrapper,
            VideoFrequency,
            VideoMode,
            AudioType,
            None
        }


        #endregion

        #region Constructor
        /// <summary>
        /// The column kind passed to the base is always ColumnType.Combobox, so callers cannot
        /// choose it.
        /// </summary>
        public CodecManagerIIDataColumn(CodecManagerIIDataEnum _TypeCodecManagerIIData, string _DisplayNameDefinition, ColumnName _Name, int _Level, RenlaNix.CIPRemoteConstants.GridElementType _Type, int _Width, RenlaNix.CIPRemoteConstants.ColumnAlign _Align, bool _Visible, bool _Sortable)
            : base(_DisplayNameDefinition, _Name, _Level, _Type, _Width, _Align, _Visible, _Sortable, ColumnType.Combobox)
        {
            this.m_TypeCodecManagerIIData = _TypeCodecManagerIIData;
        }
        #endregion

        #region Public Methods

        /// <summary>
        /// Surcharge
        /// </summary>
        /// <returns></returns>
        public override object Clone()
        {
            // Stays null if the constructor throws. The caught exception is logged and null is
            // returned, so callers must handle a null clone.
            CodecManagerIIDataColumn l_Clone = null;
            try
            {
                // The catalogue selector is copied first, so the clone resolves texts and choices
                // from the same catalogue as this column.
                l_Clone = new CodecManagerIIDataColumn(m_TypeCodecManagerIIData, m_DisplayNameDefinition, m_columnName, m_Level, m_Type, m_Width, m_columnAlign, m_Visible, m_isSortable);
                l_Clone.IsMovable = this.IsMovable;
                l_Clone.Order = m_columnOrder;
                l_Clone.OrderName = m_columnOrderName;
                // FilterData is deep-copied so editing the clone's filter leaves this column's
                // filter untouched. If m_FilterData is null the clone is left without filter data.
                if (this.m_FilterData != null)
                    l_Clone.FilterData = (LanlaVo.FilterData)this.m_FilterData.Clone();
                l_Clone.UCFilterType = m_UCFilterType;
                l_Clone.IsMovable = this.m_isMovable;
                // Each ColumnField is cloned rather than shared, so editing the clone's Field or
                // FieldOffline lists leaves this column's entries untouched.
                foreach (ColumnField l_ColumnField in this.Field)
                {
                    l_Clone.Field.Add((ColumnField)l_ColumnField.Clone());
                }
                foreach (ColumnField l_ColumnField in this.FieldOffline)
                {
                    l_Clone.FieldOffline.Add((ColumnField)l_ColumnField.Clone());
                }
            }
            catch (Exception l_Exc)
            {
                // If a step above throws, the clone returned may be only partly filled, with some
                // properties or fields not yet copied.
                Log.CLog.Log.AddException(Column.s_LogType, l_Exc);
            }
            return l_Clone;
        }

        /// <summary>
        /// Renvoi la colonne sous forme d'objet pouvant etre sérialisé
        /// </summary>
        /// <returns></returns>
        public override IpdDataObject.ColumnSaved GetColumnSaved()
        {
            // Remains null if creating the ColumnSaved throws. Otherwise a partly filled object is
            // returned when a later step fails.
            IpdDataObject.ColumnSaved l_ColumnSaved = null;
            try
            {
                l_ColumnSaved = new IpdDataObject.ColumnSaved();
                l_ColumnSaved.GridElementType.Value = m_Type;
                l_ColumnSaved.Level.Value = m_Level;
                l_ColumnSaved.Order.Value = m_columnOrder;
                // The column is saved as a predefined column. Its identity is the ColumnName cast
                // to int, and m_TypeCodecManagerIIData is not written into the saved object.
                l_ColumnSaved.Type.Value = RenlaNix.CIPRemoteConstants.ColumnSavedType.PREDEFINED_COLUMN;
                l_ColumnSaved.TypeID.Value = (int)m_columnName;
                l_ColumnSaved.Visible.Value = m_Visible;
                l_ColumnSaved.Width.Value = m_Width;
                // The three filter values are set only when a filter exists. Otherwise they keep
                // whatever defaults ColumnSaved gives them.
                if(m_FilterData != null)
                {
                    // The filter is serialized into a fresh XmlDocument, and its InnerXml is
                    // stored as a string. The filter's SQL request and display string are stored
                    // beside it.
                    System.Xml.XmlDocument l_xmlColumnFilterData = new System.Xml.XmlDocument();
                    FilterData.Serialize(l_xmlColumnFilterData);
                    l_ColumnSaved.FilterData.Value = l_xmlColumnFilterData.InnerXml;
                    l_ColumnSaved.FilterDataSQL.Value = this.m_FilterData.SQLRequest;
                    l_ColumnSaved.FilterDataDisplay.Value = this.m_FilterData.FilterDisplayString;
                }
            }
            catch (Exception l_Exc)
            {
                Log.CLog.Log.AddException(Column.s_LogType, l_Exc);
            }
            return l_ColumnSaved;
        }

        /// <summary>
        /// Renvoi le text correspondant à la valeur passée
        /// </summary>
        /// <param name="_Value"></param>
        /// <returns></returns>
        public string GetText(int _Value)
        {
            // The empty string is returned when the lookup throws, for example if the catalogue
            // call fails for _Value.
            string l_Text = "";
            try
            {

                // The value is looked up in the catalogue chosen at construction. For example, a
                // VideoCodec column calling GetText(3) returns
                // CodecManagerIIData.GetVideoCodec(3).Text.
                switch (this.m_TypeCodecManagerIIData)
                {
                    case CodecManagerIIDataEnum.AspectRatio:
                        l_Text = CodecManager.CodecManagerIIData.GetAspectRatio(_Value).Text;
                        break;
                    case CodecManagerIIDataEnum.IpdVideoFormat:
                        l_Text = CodecManager.CodecManagerIIData.GetIpdVideoFormat(_Value).Text;
                        break;
                    case CodecManagerIIDataEnum.VideoFormat:
                        l_Text = CodecManager.CodecManagerIIData.GetVideoFormat(_Value).Text;
                        break;
                    case CodecManagerIIDataEnum.VideoBitRate:
                        l_Text = CodecManager.CodecManagerIIData.GetVideoBitRate(_Value).Text;
                        break;
                    case CodecManagerIIDataEnum.VideoCodec:
                        l_Text = CodecManager.CodecManagerIIData.GetVideoCodec(_Value).Text;
                        break;
                    case CodecManagerIIDataEnum.VideoWrapper:
                        l_Text = CodecManager.CodecManagerIIData.GetVideoWrapper(_Value).Text;
                        break;
                    case CodecManagerIIDataEnum.VideoFrequency:
                        l_Text = CodecManager.CodecManagerIIData.GetVideoFrequency(_Value).Text;
                        break;
                    case CodecManagerIIDataEnum.VideoMode:
                        l_Text = CodecManager.CodecManagerIIData.GetVideoMode(_Value).Text;
                        break;
                    case CodecManagerIIDataEnum.AudioType:
                        l_Text = CodecManager.CodecManagerIIData.GetAudioType(_Value).Text;
                        break;

                    // Only None reaches this branch, and it yields the text of
                    // CodecManagerIIDataItem.Empty().
                    default:
                        l_Text = CodecManager.CodecManagerIIDataItem.Empty().Text;
                        break;
                }
            }
            catch (Exception l_Exc)
            {
                Log.CLog.Log.AddException(Column.s_LogType, l_Exc);
            }
            return l_Text;
        }
        #endregion

        #region Private methods

        /// <summary>
        /// Builds a new list of every entry in the selected catalogue. Each entry becomes one
        /// combobox choice whose value is the entry's key as an int.
        /// </summary>
        private List<ChoiceValue> GetValues()
        {
            // A None column matches no case, so this list is returned empty.
            List<ChoiceValue> l_lstChoiceValues = new List<ChoiceValue>();
            try
            {
                switch (this.m_TypeCodecManagerIIData)
                {
                    // Each dictionary entry becomes a text-only choice with a null image. Its key
                    // cast to int is the value and its item Text is the label, so the values line
                    // up with what GetText accepts. Choices follow the dictionary's enumeration
                    // order.
                    case CodecManagerIIDataEnum.AspectRatio:
                        foreach (KeyValuePair<CodecManager.IpDirectorAspectRatio, CodecManager.CodecManagerIIDataItem> l_CodecManagerIIDataItem in CodecManager.CodecManagerIIData.AspectRatio)
                        {
                            l_lstChoiceValues.Add(new ChoiceValue(((int)l_CodecManagerIIDataItem.Key), l_CodecManagerIIDataItem.Value.Text, (System.Drawing.Image)null, ChoiceValueDisplay.Text));
                        }
                        break;
                    case CodecManagerIIDataEnum.IpdVideoFormat:
                        foreach (KeyValuePair<CodecManager.IpDirectorVideoFormat, CodecManager.CodecManagerIIDataItem> l_CodecManagerIIDataItem in CodecManager.CodecManagerIIData.IpdVideoFormat)
                        {
                            l_lstChoiceValues.Add(new ChoiceValue(((int)l_CodecManagerIIDataItem.Key), l_CodecManagerIIDataItem.Value.Text, (System.Drawing.Image)null, ChoiceValueDisplay.Text));
                        }
                        break;
                    case CodecManagerIIDataEnum.VideoFormat:
                        foreach (KeyValuePair<RenlaNix.CIPRemoteConstants.LsmClipVideoFormat, CodecManager.CodecManagerIIDataItem> l_CodecManagerIIDataItem in CodecManager.CodecManagerIIData.VideoFormat)
                        {
                            l_lstChoiceValues.Add(new ChoiceValue(((int)l_CodecManagerIIDataItem.Key), l_CodecManagerIIDataItem.Value.Text, (System.Drawing.Image)null, ChoiceValueDisplay.Text));
                        }
                        break;
                    case CodecManagerIIDataEnum.VideoBitRate:
                        // VideoBitRate is keyed directly by int, so the cast here leaves the key
                        // unchanged.
                        foreach (KeyValuePair<int, CodecManager.CodecManagerIIDataItem> l_CodecManagerIIDataItem in CodecManager.CodecManagerIIData.VideoBitRate)
                        {
                            l_lstChoiceValues.Add(new ChoiceValue(((int)l_CodecManagerIIDataItem.Key), l_CodecManagerIIDataItem.Value.Text, (System.Drawing.Image)null, ChoiceValueDisplay.Text));
                        }
                        break;
                    case CodecManagerIIDataEnum.VideoCodec:
                        foreach (KeyValuePair<CodecManager.IpDirectorVideoCodec, CodecManager.CodecManagerIIDataItem> l_CodecManagerIIDataItem in CodecManager.CodecManagerIIData.VideoCodec)
                        {
                            l_lstChoiceValues.Add(new ChoiceValue(((int)l_CodecManagerIIDataItem.Key), l_CodecManagerIIDataItem.Value.Text, (System.Drawing.Image)null, ChoiceValueDisplay.Text));
                        }
                        break;
                    case CodecManagerIIDataEnum.VideoWrapper:
                        foreach (KeyValuePair<CodecManager.IpDirectorVideoWrapper, CodecManager.CodecManagerIIDataItem> l_CodecManagerIIDataItem in CodecManager.CodecManagerIIData.VideoWrapper)
                        {
                            l_lstChoiceValues.Add(new ChoiceValue(((int)l_CodecManagerIIDataItem.Key), l_CodecManagerIIDataItem.Value.Text, (System.Drawing.Image)null, ChoiceValueDisplay.Text));
                        }
                        break;
                    case CodecManagerIIDataEnum.VideoFrequency:
                        foreach (KeyValuePair<CodecManager.IpDirectorVideoFrequency, CodecManager.CodecManagerIIDataItem> l_CodecManagerIIDataItem in CodecManager.CodecManagerIIData.VideoVideoFrequency)
                        {
                            l_lstChoiceValues.Add(new ChoiceValue(((int)l_CodecManagerIIDataItem.Key), l_CodecManagerIIDataItem.Value.Text, (System.Drawing.Image)null, ChoiceValueDisplay.Text));
                        }
                        break;
                    case CodecManagerIIDataEnum.VideoMode:
                        foreach (KeyValuePair<CodecManager.IpDirectorVideoMode, CodecManager.CodecManagerIIDataItem> l_CodecManagerIIDataItem in CodecManager.CodecManagerIIData.VideoMode)
                        {
                            l_lstChoiceValues.Add(new ChoiceValue(((int)l_CodecManagerIIDataItem.Key), l_CodecManagerIIDataItem.Value.Text, (System.Drawing.Image)null, ChoiceValueDisplay.Text));
                        }
                        break;
                    case CodecManagerIIDataEnum.AudioType:
                        foreach (KeyValuePair<CodecManager.IpDirectorAudioType, CodecManager.CodecManagerIIDataItem> l_CodecManagerIIDataItem in CodecManager.CodecManagerIIData.AudioType)
                        {
                            l_lstChoiceValues.Add(new ChoiceValue(((int)l_CodecManagerIIDataItem.Key), l_CodecManagerIIDataItem.Value.Text, (System.Drawing.Image)null, ChoiceValueDisplay.Text));
                        }
                        break;

                }

            }
            catch (Exception l_Exc)
            {
                // An exception part way through a loop returns the choices added before the
                // failure, not an empty list.
                Log.CLog.Log.AddException(Column.s_LogType, l_Exc);
            }
            return l_lstChoiceValues;
        }
        #endregion
        #region Public Properties (override)
        /// <summary>
        /// Renvoi les valeurs possibles pour un filtre Combobox/Multiselect dans un filtre static
        /// </summary>
        public override List<ChoiceValue> FilterChoiceValues
        {
            get
            {
                // GetValues builds a new list on every read, so callers that change the returned
                // list do not affect later reads.
                return GetValues();
            }
        }


        #endregion
    }
    #endregion
}
