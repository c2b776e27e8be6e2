using System;
using System.Collections.Generic;
using TORBETOR.IPDirector.DataAccess.DAFilter.DAExpression;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

using TORBETOR.IPDirector.Infrastructure;
namespace TORBETOR.IPDirector.DataAccess.DAFilter
{
    /// <summary>
    /// Classe permettant de générer les requêtes SQL pour le filtre à partir des tokens
    /// </summary>
    class Token2SQL : IDAToken2SQL
    {
        private string m_LogType = "DAFilter";   // Type de log pour la DAFilter
        

        //element qu'on ne doit pas rechercher en texte multilingue Decomposed dans la colonne SQL_Variant
        protected readonly char[] s_NoiseCharacter = new char[] {'&', '|', '@', '#', '$', '%', '€', '^', '&', '*', '(', ')', '_', '-', '+', '=', '{', '}', '[', ']', '|', '/', '\\', ':', ';', '*', '\'', '<', '>', '.', '"', '§', '!', '$', '%', '£', 'µ', '?', '~',','};

        //DATokenOperator    
        private DATokenOperator s_CombinaisonOperator=DATokenOperator.OP_AND|DATokenOperator.OP_OR;
        private DATokenOperator s_NumberOperator = DATokenOperator.OP_NOT | DATokenOperator.DA_OP_LOWER_THAN | DATokenOperator.DA_OP_LOWER_THAN_OR_EQUAL | DATokenOperator.DA_OP_GREATER_THAN | DATokenOperator.DA_OP_GREATER_THAN_OR_EQUAL;
        private DATokenOperator s_DurationOperator = DATokenOperator.DA_OP_LOWER_THAN | DATokenOperator.DA_OP_LOWER_THAN_OR_EQUAL | DATokenOperator.DA_OP_GREATER_THAN | DATokenOperator.DA_OP_GREATER_THAN_OR_EQUAL;
        private DATokenOperator s_TimecodeOperator =  DATokenOperator.DA_OP_BETWEEN | DATokenOperator.DA_OP_BETWEEN_AND | DATokenOperator.OP_NOT;
        private DATokenOperator s_DateOperator = DATokenOperator.DA_OP_BETWEEN | DATokenOperator.DA_OP_BETWEEN_AND | DATokenOperator.OP_NOT;
        
        #region Public Methods

        /// <summary>
        /// Génère une requette sql pour un filtre sur une colonne
        /// </summary>
        /// <param name="_Column">Colonne concerné</param>
        public void GenerateRequestFromColumn(IDAColumn _Column)
        {
            int i = 0;

            IDAToken token = null;
            IDAToken token2 = null;

            string sqlRequest = String.Empty;

            IDAToken elem = null;
            DATokenOperator previousOperator = DATokenOperator.OP_NONE;
            DATokenOperator operat = DATokenOperator.OP_NONE;
            DATokenOperator operat2 = DATokenOperator.OP_NONE;


            try
            {
                // Sélectionner les opérateurs valides en fonction du type de colonne
                switch (_Column.ColumnType)
                {
                    case DAColumnType.DA_COLUMN_TYPE_DATE:
                    case DAColumnType.DA_COLUMN_TYPE_TIMECODE_DATE:
                        operat = s_DateOperator;
                        break;
                    case DAColumnType.DA_COLUMN_TYPE_NUMBER:    // Nombre 
                        operat = s_NumberOperator;
                        break;
                    case DAColumnType.DA_COLUMN_TYPE_TIMECODE:
                        operat = s_TimecodeOperator;
                        break;
                    case DAColumnType.DA_COLUMN_TYPE_DURATION:// Durée
                        operat = s_DurationOperator;
                        break;
                }

                string elemTable; // table de l'élément USERdField uniquemnt
                bool filterOnThisColonne;

                if (_Column is IDAUserfieldColumn)
                {
                    elemTable = String.Empty;

                    sqlRequest = " (";

                    if (((IDAUserfieldColumn)_Column).Type == DAElementType.DA_ELEMENT_TYPE_ASSETITEM)
                    {
                        sqlRequest += "AssetItem.AssetID IN (SELECT " + ((IDAUserfieldColumn)_Column).Field[0].Table + ".AssetID FROM " + ((IDAUserfieldColumn)_Column).Field[0].Table + " WHERE ";

                    }
                    else
                    {
                        switch (((IDAUserfieldColumn)_Column).Type)
                        {
                            case DAElementType.DA_ELEMENT_TYPE_ASSET:
                                elemTable = "Asset";
                                break;
                            case DAElementType.DA_ELEMENT_TYPE_LOG:
                                elemTable = "Log";
                                break;
                            case DAElementType.DA_ELEMENT_TYPE_LOGSHEET:
                                elemTable = "Logsheet";
                                break;
                            case DAElementType.DA_ELEMENT_TYPE_BASIC_PLAYLIST:
                                elemTable = "IpdBasedPlayList";
                                break;
                            case DAElementType.DA_ELEMENT_TYPE_BASIC_SEQUENCE:
                                elemTable = "Timeline";
                                break;
                            case DAElementType.DA_ELEMENT_TYPE_EDIT:
                                elemTable = "Edit";
                                break;
                        }
                        sqlRequest += elemTable + ".ID IN (SELECT " + ((IDAUserfieldColumn)_Column).Field[0].Table + "." + elemTable + "ID FROM " + ((IDAUserfieldColumn)_Column).Field[0].Table + " WHERE ";
                    }

                }


                token = _Column.FilterData.FilterToken;
                if (token.Sons.Count > 0)
                {
                    for (i = 0; i < token.Sons.Count; i++)
                    {
                        token2 = (IDAToken)token.Sons[i];
                        if (token2.Type == DADetectFormatType.DA_FORMAT_TYPE_OPERATOR)
                        {
                            previousOperator = operat2;
                            if (((DATokenOperator)token2.Value & s_CombinaisonOperator) == ((DATokenOperator)token2.Value) || (((DATokenOperator)token2.Value & operat) == ((DATokenOperator)token2.Value)))
                            {
                                operat2 = ((DATokenOperator)token2.Value);
                                switch (((DATokenOperator)token2.Value))
                                {
                                    case DATokenOperator.OP_AND:
                                        sqlRequest += " AND ";
                                        break;
                                    case DATokenOperator.OP_OR:
                                        sqlRequest += " OR ";
                                        break;
                                    case DATokenOperator.OP_NOT:
                                        if (_Column.ColumnType != DAColumnType.DA_COLUMN_TYPE_NUMBER)
                                        {
                                            sqlRequest += " NOT ";
                                        }
                                        break;    
                                }
                            }
                            else
                            {
                                operat2 = DATokenOperator.OP_NONE;

                            }
                        }
                        else
                        {

                            switch (_Column.ColumnType)
                            {
                                case DAColumnType.DA_COLUMN_TYPE_TIMECODE_DATE:
                                    sqlRequest += GenerateRequestFromTimeCodeDateColumn(_Column, token2.Value, operat2, previousOperator);
                                    break;
                                case DAColumnType.DA_COLUMN_TYPE_DATE:
                                    sqlRequest += GenerateRequestFromDateColumn(_Column, token2.Value, operat2, previousOperator);
                                    break;
                                case DAColumnType.DA_COLUMN_TYPE_NUMBER:    // Nombre 
                                    try
                                    {
                                        sqlRequest += GenerateRequestFromNumberColumn(_Column, int.Parse(token2.Value.ToString()), operat2, previousOperator);
                                    }
                                    catch { }
                                    break;
                                case DAColumnType.DA_COLUMN_TYPE_TIMECODE:    // TimeCode
                                    if (token2.Value is TimeCode)
                                    {
                                        filterOnThisColonne = false;
                                        try
                                        {
                                            if (_Column.ColumnName == DAColumnName.DA_COLUMN_NAME_ASSET_BREAK_IN)
                                            {
                                                filterOnThisColonne = true;
                                            }

                                        }
                                        catch (Exception ex)
                                        {
                                            InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);

                                        }

                                        sqlRequest += GenerateRequestFromTimeCodeColumn(_Column, ((TimeCode)token2.Value), operat2, previousOperator, elem, filterOnThisColonne);
                                    }
                                    break;
                                case DAColumnType.DA_COLUMN_TYPE_DURATION:// Durée
                                    // Générer la requête pour la durée
                                    if (token2.Value is TimeCode)
                                    {
                                        sqlRequest += GenerateRequestFromDurationColumn(_Column, ((TimeCode)token2.Value), operat2, previousOperator);
                                    }
                                    break;
                                case DAColumnType.DA_COLUMN_TYPE_SENDTO:  // Vers, de, ... 
                                    if (token2.Value is IDASendToStatus)
                                    {
                                        sqlRequest += GenerateRequestFromSendToColumn(_Column, (IDASendToStatus)token2.Value);
                                    }
                                    break;
                                case DAColumnType.DA_COLUMN_TYPE_ASSET_ITEM_RESUME:  // Site Propriétaire
                                    if (token2.Value is IDAAssetItemResume)
                                    {
                                        sqlRequest += GenerateRequestFromAssetItemResumeColumn(_Column, (IDAAssetItemResume)token2.Value);
                                    }
                                    break;

                            }
                            elem = token2;
                        }
                    }




                    if (_Column is IDAUserfieldColumn)
                    {
                        sqlRequest += " ))";
                    }

                    if (sqlRequest != string.Empty)
                    {
                        _Column.FilterData.SQLRequest = "(" + sqlRequest + ")";
                    }
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);

            }
        }

        /// <summary>
        /// Cette fonction génère le filtre SQL pour un filtre sur un champ numérique
        /// </summary>
        /// <param name="_Column">La colonne que l'on filtre</param>
        /// <param name="_Value">La valeur du token de filtre</param>
        /// <param name="_CurrentOperator">L'opérateur du token de filtre</param>
        /// <param name="_PreviousOperator">L'opérateur précédant celui du token de filtre</param>
        /// <returns>La requête SQL pour le token passé en paramètre</returns>
        public string GenerateRequestFromNumberColumn(IDAColumn _Column, int _Value, DATokenOperator _CurrentOperator, DATokenOperator _PreviousOperator)
        {
            string sqlReq = string.Empty;
            try
            {
                if (_Column.Field[0].Function != string.Empty)
                {
                    sqlReq += " (" + _Column.Field[0].Function;
                }
                else
                {
                    sqlReq += " (" + _Column.Field[0].Table + "." + _Column.Field[0].Name;
                }

                 switch (_CurrentOperator)
                {
                    case DATokenOperator.OP_NOT:
                        sqlReq += " <> ";
                        break;
                    case DATokenOperator.DA_OP_LOWER_THAN:
                        sqlReq += " < ";
                        break;
                    case DATokenOperator.DA_OP_LOWER_THAN_OR_EQUAL:
                        sqlReq += " <= ";
                        break;
                    case DATokenOperator.DA_OP_GREATER_THAN:
                        sqlReq += " > ";
                        break;
                    case DATokenOperator.DA_OP_GREATER_THAN_OR_EQUAL:
                        sqlReq += " >= ";
                        break;
                  default:
                        sqlReq += " = ";
                        break;

                }
                sqlReq = sqlReq + _Value + ") ";

            }
            catch (Exception ex)
            {
                
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }

            return sqlReq;
        }

         /// <summary>
        /// Cette fonction génère le filtre SQL pour une colonne Durée
        /// </summary>
        /// <param name="_Column">La colonne que l'on filtre</param>
        /// <param name="_Value">La valeur du token de filtre</param>
        /// <param name="_CurrentOperator">L'opérateur du token de filtre</param>
        /// <param name="_PreviousOperator">L'opérateur précédant celui du token de filtre</param>
        /// <returns>La requête SQL pour le token passé en paramètre</returns>
        public string GenerateRequestFromDurationColumn(IDAColumn _Column, TimeCode _Value, DATokenOperator _CurrentOperator, DATokenOperator _PreviousOperator)
        {
            string sqlReq = string.Empty;
            try
            {
               if (_Column.Field[0].Function != string.Empty)
                {
                    sqlReq += " (" + _Column.Field[0].Function;
                }
                else
                {
                    sqlReq += " (" + _Column.Field[0].Table + "." + _Column.Field[0].Name;
                }

                  switch (_CurrentOperator)
                {
                    case DATokenOperator.DA_OP_LOWER_THAN:
                        sqlReq += " < ";
                        break;
                    case DATokenOperator.DA_OP_LOWER_THAN_OR_EQUAL:
                        sqlReq += " <= ";
                        break;
                    case DATokenOperator.DA_OP_GREATER_THAN:
                        sqlReq += " > ";
                        break;
                    case DATokenOperator.DA_OP_GREATER_THAN_OR_EQUAL:
                        sqlReq += " >= ";
                        break;
                  default:
                        sqlReq += " = ";
                        break;

                }

               
                      
                        sqlReq = sqlReq + _Value.ToIRQ().ToString() + ") ";

            }
            catch (Exception ex)
            {
                
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }

            return sqlReq;
        }

        /// <summary>
        /// Cette fonction génère le filtre SQL pour une colonne Date
        /// </summary>
        /// <param name="_Column">La colonne que l'on filtre</param>
        /// <param name="_Value">La valeur du token de filtre</param>
        /// <param name="_CurrentOperator">L'opérateur du token de filtre</param>
        /// <param name="_PreviousOperator">L'opérateur précédant celui du token de filtre</param>
        /// <returns>La requête SQL pour le token passé en paramètre</returns>
        public string GenerateRequestFromDateColumn(IDAColumn _Column, object _Value, DATokenOperator _CurrentOperator, DATokenOperator _PreviousOperator)
        {
            string sqlReq = string.Empty;
            string begin = string.Empty;
            string end = string.Empty;
            string endExcluded = null;
            try
            {
                

                if (_Value is TimeCode)
                {
                    _Value = ((TimeCode)_Value).ToDateTime();
                }


                if (_Value is DateTime) // si l'element est de type datetime, on récupère la chaine
                {
                    DateTime valueAsDate = (DateTime)_Value;
                    string format = "yyyy-MM-dd HH:mm:ss";
                    // Requête de début
                    begin += " CONVERT(DATETIME,'" + valueAsDate.ToString(format) + "', 121) ";
                    // Requête de fin : on prend la date du jour, plus un jour = minuit
                    // le filtre non inclut n'est pas pris en compte, mais c'est accepté
                    end += " CONVERT(DATETIME,'" + valueAsDate.AddDays(1).Subtract(new TimeSpan(0, 0, 1)).ToString(format) + "', 121) ";
                    // Borne exclue du filtre sur un jour : minuit du jour suivant, la dernière seconde est incluse
                    endExcluded = " CONVERT(DATETIME,'" + valueAsDate.AddDays(1).ToString(format) + "', 121) ";

                }
                else if (_Value is DADateConstant) // sinon on converti en fonction des constantes données
                {
                        int value_begin = 00;
                        int value_end = 24;
                        int value = int.MinValue;
                        int value_next = 1;
                        switch ((DADateConstant)_Value)
                        {
                            case DADateConstant.DA_DATE_TODAY_AND_PAST_HOUR:    // La dernière heure
                                value_begin = -1;
                                value_end = 0;
                                break;
                            case DADateConstant.DA_DATE_TODAY_AND_PAST_2_HOURS: // Les dernières 2 heures
                                value_begin = -2;
                                value_end = 0;
                                break;
                            case DADateConstant.DA_DATE_TODAY_AND_PAST_6_HOURS: // Les dernières 6 heures
                                value_begin = -6;
                                value_end = 0;
                                break;
                            case DADateConstant.DA_DATE_TODAY_AND_PAST_12_HOURS:    // Les dernières 12 heures
                                value_begin = -12;
                                value_end = 0;
                                break;
                            case DADateConstant.DA_DATE_TODAY_AND_PAST_24_HOURS:    // Les dernières 24 heures
                                value_begin = -24;
                                value_end = 0;
                                break;
                            case DADateConstant.DA_DATE_TODAY:  // Aujourd'hui
                                value = 0;  // Jour en cours
                                break;
                            case DADateConstant.DA_DATE_YESTERDAY:  // Hier
                                value = -1;
                                value_next = 0;// jour N+0
                                break;
                            case DADateConstant.DA_DATE_SINCE_1_DAY:    // 1 jour
                                value = -2;
                                break;
                            case DADateConstant.DA_DATE_SINCE_2_DAYS:    // 2 jours
                                value = -3;
                                break;
                            case DADateConstant.DA_DATE_SINCE_1_WEEK:   // 1 semaine
                                value = -4;
                                break;
                            case DADateConstant.DA_DATE_SINCE_2_WEEKS:  // 2 semaines
                                value = -5;
                                break;
                            case DADateConstant.DA_DATE_SINCE_1_MONTH:  // 1 mois
                                value = -6;
                                break;
                            case DADateConstant.DA_DATE_SINCE_2_MONTHS: // 2 mois
                                value = -7;
                                break;
                        }

                        if (value != int.MinValue)
                        {
                            begin = "dbo.GetSDTIDate_DateOnly_WithOffset(" + (value).ToString() + ")";
                            end = "dbo.GetSDTIDate_DateOnly_WithOffset(" + (value_next).ToString() + ")";
                        }
                        else
                        {
                            begin = "dbo.GetSDTIDate_WithOffset(" + (value_begin).ToString() + ")";
                            end = "dbo.GetSDTIDate_WithOffset(" + (value_end).ToString() + ")";
                        }

                }
                else
                {
                    InfraStaticPublic.Instance.Log.AddError(m_LogType, "GenerateRequestFromDateColumn > Object de type inconnu : " + _Value.GetType().ToString());
                }
                
                // Suivant l'opérateur on modifie la requête du token
                switch (_CurrentOperator)
                {
                    case DATokenOperator.OP_NONE:
                    case DATokenOperator.OP_OR:
                    case DATokenOperator.OP_NOT:    // Différent de

                        sqlReq = sqlReq + " (" + _Column.Field[0].Table + "." + _Column.Field[0].Name + " >= " + begin + " AND " + _Column.Field[0].Table + "." + _Column.Field[0].Name + " < " + (endExcluded ?? end) + ") ";
                        break;
                    

                    case DATokenOperator.DA_OP_BETWEEN: // Entre 2 dates et/ou heures
                        sqlReq = sqlReq + " (" + _Column.Field[0].Table + "." + _Column.Field[0].Name + " BETWEEN " + begin + " ";
                        break;
                    case DATokenOperator.DA_OP_BETWEEN_AND:    // Fin de l'intervalle
                             sqlReq = sqlReq + " AND " + end + ") ";
                        break;

              }

            }
            catch (Exception ex)
            {

                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }

            return sqlReq;
        }

        /// <summary>
        /// Cette fonction génère le filtre SQL pour une colonne Date Pour le Timecode
        /// </summary>
        /// <param name="_Column">La colonne que l'on filtre</param>
        /// <param name="_Value">La valeur du token de filtre</param>
        /// <param name="_CurrentOperator">L'opérateur du token de filtre</param>
        /// <param name="_PreviousOperator">L'opérateur précédant celui du token de filtre</param>
        /// <returns>La requête SQL pour le token passé en paramètre</returns>
        public string GenerateRequestFromTimeCodeDateColumn(IDAColumn _Column, object _Value, DATokenOperator _CurrentOperator, DATokenOperator _PreviousOperator)
        {
            string sqlReq = string.Empty;
            string begin = string.Empty;
            string end = string.Empty;
            try
            {
                // Revenir en arrière au cas ou la valeur du filtre est un timecode
                if (_Value is TimeCode)
                {
                    _Value = ((TimeCode)_Value).ToDateTime();
                }

                // Si le champ contient une date au format .NET
                if (_Value is DateTime)
                {
                    DateTime valueAsDate = (DateTime)_Value;

                    TimeCode tcbegin = new TimeCode();
                    tcbegin.SetDate((uint)valueAsDate.Year, (uint)valueAsDate.Month, (uint)valueAsDate.Day);
                    UInt64 i_begin = (tcbegin.ToDB() & 0xFFFFFFFFFFFFFFF0);
                    begin = i_begin.ToString();

                    // la date de fin est le jour suivant
                    TimeCode tcend = (TimeCode)tcbegin.Clone();
                    tcend.AddDay(1);
                    UInt64 i_end = (tcend.ToDB() & 0xFFFFFFFFFFFFFFF0);
                    end = i_end.ToString();

                }
                else if (_Value is DADateConstant)// Sinon le champ contient une constante de date
                {
#if !DA_ALLSERVER
                     int value_begin = 0;
                            int value_end = 24;
                            int value = int.MinValue;
                            int value_next = 1;

                        switch ((DADateConstant)_Value)
                        {
                            case DADateConstant.DA_DATE_TODAY_AND_PAST_HOUR:    // La dernière heure
                                value_begin = -1;
                                value_end = 0;
                                break;
                            case DADateConstant.DA_DATE_TODAY_AND_PAST_2_HOURS: // Les dernières 2 heures
                                value_begin = -2;
                                value_end = 0;
                                break;
                            case DADateConstant.DA_DATE_TODAY_AND_PAST_6_HOURS: // Les dernières 6 heures
                                value_begin = -6;
                                value_end = 0;
                                break;
                            case DADateConstant.DA_DATE_TODAY_AND_PAST_12_HOURS:    // Les dernières 12 heures
                                value_begin = -12;
                                value_end = 0;
                                break;
                            case DADateConstant.DA_DATE_TODAY_AND_PAST_24_HOURS:    // Les dernières 24 heures
                                value_begin = -24;
                                value_end = 0;
                                break;
                            case DADateConstant.DA_DATE_TODAY:  // Aujourd'hui
                                value = 0;  // Jour en cours
                                break;
                            case DADateConstant.DA_DATE_YESTERDAY:  // Hier
                                value = -1;// jour N-1
                                value_next = 0;// jour N+0
                                break;
                            case DADateConstant.DA_DATE_SINCE_1_DAY:    // 1 jour
                                value = -2;
                                break;
                            case DADateConstant.DA_DATE_SINCE_2_DAYS:    // 2 jours
                                value = -3;
                                break;
                            case DADateConstant.DA_DATE_SINCE_1_WEEK:   // 1 semaine
                                value = -4;
                                break;
                            case DADateConstant.DA_DATE_SINCE_2_WEEKS:  // 2 semaines
                                value = -5;
                                break;
                            case DADateConstant.DA_DATE_SINCE_1_MONTH:  // 1 mois
                                value = -6;
                                break;
                            case DADateConstant.DA_DATE_SINCE_2_MONTHS: // 2 mois
                                value = -7;
                                break;
                        }

                        if (value != int.MinValue)
                        {
                            begin = "dbo.GetSDTI_LTC_DateOnly_WithOffset(" + (value).ToString() + ")";
                            end = "dbo.GetSDTI_LTC_DateOnly_WithOffset(" + (value_next).ToString() + ")";
                        }
                        else
                        {
                            begin = "dbo.GetSDTI_LTC_WithOffset(" + (value_begin).ToString() + ")";
                            end = "dbo.GetSDTI_LTC_WithOffset(" + (value_end).ToString() + ")";
                        }
#endif
                }
                else
                {
                    InfraStaticPublic.Instance.Log.AddError(m_LogType, "GenerateRequestFromDateColumn > Object de type inconnu : " + _Value.GetType().ToString());
                }

                switch (_CurrentOperator)
                {
                    case DATokenOperator.OP_NONE:
                    case DATokenOperator.OP_OR:
                    case DATokenOperator.OP_NOT:    // Différent de

                        sqlReq = sqlReq + " (" + _Column.Field[0].Table + "." + _Column.Field[0].Name + "&0xFFFFFFFFFFFFFFF0 >= " + begin + " AND " + _Column.Field[0].Table + "." + _Column.Field[0].Name + "&0xFFFFFFFFFFFFFFF0 < " + end + ") ";
                        break;

                    case DATokenOperator.DA_OP_BETWEEN: // Entre 2 dates et/ou heures
                        sqlReq = sqlReq + " (" + _Column.Field[0].Table + "." + _Column.Field[0].Name + "&0xFFFFFFFFFFFFFFF0 BETWEEN " + begin + " ";
                        break;
                    case DATokenOperator.DA_OP_BETWEEN_AND:    // Fin de l'intervalle
                            sqlReq = sqlReq + " AND " + end + ") ";
                        break;
                }

            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }

            return sqlReq;
        }

        /// <summary>
        /// Cette fonction génère le filtre SQL en Timecode
        /// </summary>
        /// <param name="_Column">La colonne que l'on filtre</param>
        /// <param name="_Value">La valeur du token de filtre</param>
        /// <param name="_CurrentOperator">L'opérateur du token de filtre</param>
        /// <param name="_PreviousOperator">L'opérateur précédant celui du token de filtre</param>
        /// <param name="_PreviousToken">Le token précédant</param>
        /// <returns>La requête SQL pour le token passé en paramètre</returns>
        public string GenerateRequestFromTimeCodeColumn(IDAColumn _Column, TimeCode _Value, DATokenOperator _CurrentOperator, DATokenOperator _PreviousOperator, IDAToken _PreviousToken,bool _AllowNullValue)
        {

            bool isSimpleDate = false;
            string sqlReq = string.Empty;
            string configSqlReq = string.Empty;
            try
            {
             
                if (_Column.Field[0].Function != string.Empty)
                {
                    configSqlReq += _Column.Field[0].Function;
                }
                else
                {
                    configSqlReq += _Column.Field[0].Table + "." + _Column.Field[0].Name;
                }

                switch (_CurrentOperator)
                {
                    case DATokenOperator.OP_NONE:
                    case DATokenOperator.OP_OR:
                    case DATokenOperator.OP_NOT:    // Différent de

                        if (_Value.IsDateNull()) // La date est perdue
                        {
                            isSimpleDate = false;
                            sqlReq = _Value.ToIRQUnit().ToString();
                        }
                        else // On a une date valide
                        {
                            isSimpleDate = true;
                            sqlReq = _Value.ToDB().ToString();
                        }


                        if (isSimpleDate)
                        {

                           
                            TimeCode TCEnd = (TimeCode)_Value.Clone();
                            TCEnd.AddSecond(1);
                            sqlReq = " (" + configSqlReq + " BETWEEN " + sqlReq + " AND " + TCEnd.ToDB().ToString() + ") ";
                        }
                        else
                        {//on met un OR entre le value plus la date max, cela permet de recuperer également le test au minuit (DR-0004249)
                            if (_AllowNullValue)
                            {
                                sqlReq = " ((((" + configSqlReq + " / 16) % 51788160000) BETWEEN " + sqlReq + " AND " + (_Value.ToIRQUnit() + 1).ToString() + ") OR " + configSqlReq + " IS NULL)";
                            }
                            else
                            {
                                sqlReq = " (((" + configSqlReq + " / 16) % 51788160000) BETWEEN " + sqlReq + " AND " + (_Value.ToIRQUnit() + 1).ToString() + ")";
                            }
                        }



                        break;

                    case DATokenOperator.DA_OP_BETWEEN: // Entre 2 Timecodes
                    
                         sqlReq = "";
                        break;

                    case DATokenOperator.DA_OP_BETWEEN_AND:    // Fin de l'intervalle
                        if (_PreviousToken != null)
                        {
                            string endTC = string.Empty;

                            if (_Value.IsDateNull() && (((TimeCode)_PreviousToken.Value).IsDateNull()))
                            {
                                isSimpleDate = false;
                                sqlReq = _Value.ToIRQUnit().ToString();
                                endTC = ((TimeCode)_PreviousToken.Value).ToIRQUnit().ToString();
                            }
                            else
                            {
                                isSimpleDate = true;
                                sqlReq = _Value.ToDB().ToString();
                                endTC = ((TimeCode)_PreviousToken.Value).ToDB().ToString();
                            }
                            if (isSimpleDate)
                            {
                                sqlReq = " (" + configSqlReq + " BETWEEN " + endTC + "  AND " + sqlReq + ") ";
                            }
                            else
                            {
                                if(((TimeCode)_PreviousToken.Value) > _Value)//end any mid night
                                {
                                    TimeCode tmpBegin = new TimeCode();
                                    tmpBegin.SetDateTime(0, 0, 0, 0, false);
                                   
                                    sqlReq = " ((((" + configSqlReq + " / 16) % 51788160000) BETWEEN " + tmpBegin.ToIRQUnit().ToString() + "  AND " + sqlReq + ") OR";
                                    TimeCode tmpEnd = (TimeCode)tmpBegin.Clone();
                                    tmpEnd.AddDay(1);
                                    tmpEnd = tmpEnd - 1;
                                    sqlReq = sqlReq + " (((" + configSqlReq + " / 16) % 51788160000) BETWEEN " + endTC + "  AND " + tmpEnd.ToIRQUnit().ToString() + ")) ";
                                }
                                else
                                {
                                    sqlReq = " (((" + configSqlReq + " / 16) % 51788160000) BETWEEN " + endTC + "  AND " + sqlReq + ") ";
                                }
                            }
                        }

                        break;
                }

            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }

            return sqlReq;
        }

        /// <summary>
        /// Cette fonction génère le filtre SQL pour une colonne send to
        /// </summary>
        /// <param name="_Column">La colonne que l'on filtre</param>
        /// <param name="_Value">La valeur du token de filtre</param>
        /// <returns>La requête SQL pour le token passé en paramètre</returns>
        public string GenerateRequestFromSendToColumn(IDAColumn _Column, IDASendToStatus _Value)
        {
            string sqlReq = string.Empty;
            string sqlReqEnd = string.Empty;

            try
            {
                // Génération de la requête suivant la table de la colonne

                // Le debut de requete est generique
                switch (_Column.ColumnName)
                { 
                     case  DAColumnName.DA_COLUMN_NAME_ASSET_ORTHOLANGUESONLINE:
                        sqlReq = sqlReq + "Asset.ID IN (SELECT AssetItem.AssetID FROM AssetItem WHERE AssetItem.ID IN (";
                        sqlReqEnd = sqlReqEnd + "))";
                        break;

                    case  DAColumnName.DA_COLUMN_NAME_ASSETITEM_SENDTO:
                        sqlReq = sqlReq +  "AssetItem.ID IN (";
                        sqlReqEnd = sqlReqEnd + ")";

                        break;
                    case DAColumnName.DA_COLUMN_NAME_EDIT_SENDTO:
                        sqlReq = sqlReq + "Edit.ID IN (";
                        sqlReqEnd = sqlReqEnd + ")";
                        break;
                    default:
                        InfraStaticPublic.Instance.Log.AddError(m_LogType, "GenerateRequestFromSendToColumn> Table non reconnue (" + _Column.Field[0].Table + ")!!!");
                        break;
                }

                // On génère ensuite les requetes, réunies par des UNION

                foreach (DASendToStatus sendto in Enum.GetValues(typeof(DASendToStatus)))
                {
                    // Test pour chacun des status possibles s'il est contenu dans le status indiqué
                    if ((_Value.ESendToStatus & sendto) == sendto)
                    {
                        // cas d'un en ligne
                        if (_Value.TargetId == 0)//Site de base
                        {
                            switch (sendto)
                            {
                                case DASendToStatus.XFS_ERROR:
                                    sqlReq = sqlReq + "(SELECT ID FROM AssetItem WHERE OnLine = 1 AND ((XFileStatus & 1) != 0)) UNION ";
                              
                                    break;
                                case DASendToStatus.XFS_FILE_PROTECTED:
                                    sqlReq = sqlReq + "(SELECT ID FROM AssetItem WHERE OnLine = 1 AND ((XFileStatus & 2) != 0)) UNION ";
                                    break;
                                case DASendToStatus.XFS_NEW:
                                    sqlReq = sqlReq + "(SELECT ID FROM AssetItem WHERE OnLine = 1 AND (XFileStatus IS NULL OR XFileStatus = 0)) UNION ";
                                    break;
                            }                           
                        }
                        else
                        {
                            // Suivant le status on génère différentes requêtes
                            if (sendto != DASendToStatus.XFS_NEW && sendto != DASendToStatus.XFS_UNKNOWN)
                            {                            
                                if (_Value.TargetId > 0)//Site autre
                                {
                                    sqlReq = sqlReq + "SELECT TargetHistoryJob.ElementID FROM TargetHistoryJob WHERE TargetHistoryJob.ElementType IN (0, 10) AND TargetHistoryJob.TargetID = " + _Value.TargetId.ToString() + " AND (";
                                }
                                else if(_Value.StorageID>0)
                                {
                                    sqlReq = sqlReq + "SELECT TargetHistoryJob.ElementID FROM TargetHistoryJob WHERE TargetHistoryJob.ElementType IN (0, 10) AND TargetHistoryJob.DestinationStorageID = " + _Value.StorageID.ToString() + " AND (";
                                }
                                else
                                {
                                    sqlReq = sqlReq + "SELECT TargetHistoryJob.ElementID FROM TargetHistoryJob WHERE TargetHistoryJob.ElementType IN (0, 10) AND TargetHistoryJob.DestinationStorageID = " + _Value.GigabitID.ToString() + " AND (";
                                }
                            
                            }

                            switch (sendto)
                            {
                                case DASendToStatus.XFS_ERROR: // En erreur
                                    sqlReq = sqlReq + "TargetHistoryJob.Status = 1 OR ";
                                    sqlReq = sqlReq + "TargetHistoryJob.Status = 2 OR ";
                                    sqlReq = sqlReq + "TargetHistoryJob.Status = 5 ) UNION ";
                                    break;
                                case DASendToStatus.XFS_COMPLETED: // Terminé
                                    sqlReq = sqlReq + "TargetHistoryJob.Status = 4 OR ";
                                    sqlReq = sqlReq + "TargetHistoryJob.Status = 6 ) UNION ";
                                    break;
                                case DASendToStatus.XFS_FILE_PROTECTED: // Déja protégé
                                    sqlReq = sqlReq + "TargetHistoryJob.Status = 3 ) UNION ";
                                    break;
                            }

                            if (sendto == DASendToStatus.XFS_NEW)
                            {
                                // Inverser les arguments
                                // Requête à l'envers pour les Assets
                                switch (_Column.ColumnName)
                                {
                                    case DAColumnName.DA_COLUMN_NAME_ASSET_ORTHOLANGUESONLINE:
                                        sqlReq = "Asset.ID NOT IN (SELECT AssetItem.AssetID FROM AssetItem WHERE AssetItem.ID IN (";
                                        break;

                                    case DAColumnName.DA_COLUMN_NAME_ASSETITEM_SENDTO:
                                        sqlReq = "AssetItem.ID NOT IN (";
                                        break;
                                    case DAColumnName.DA_COLUMN_NAME_EDIT_SENDTO:
                                        sqlReq = "Edit.ID NOT IN (";
                                        break;

                                    default:
                                        InfraStaticPublic.Instance.Log.AddError(m_LogType, "GenerateRequestFromSendToColumn> Table non reconnue (" + _Column.Field[0].Table + ")!!!");
                                        break;
                                }

                                // ajouter le "not in"
                                if (_Value.TargetId > 0)
                                {
                                    sqlReq = sqlReq + "SELECT AssetItem.ID FROM AssetItem WHERE ID IN (SELECT DISTINCT ElementID FROM  TargetHistoryJob WHERE ElementID IS NOT NULL AND TargetID = " + _Value.TargetId.ToString() + ") UNION ";
                                }
                                else
                                {
                                    sqlReq = sqlReq + "SELECT AssetItem.ID FROM AssetItem WHERE ID IN (SELECT DISTINCT ElementID FROM  TargetHistoryJob WHERE ElementID IS NOT NULL AND DestinationStorageID = " + _Value.StorageID.ToString() + ") UNION ";
                                }
                            }
                        }

                    }
                }

                // Enlever le " UNION " du dernier UNION écrit
                sqlReq = sqlReq.Remove(sqlReq.Length - 6, 6) + sqlReqEnd;
             
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }

            return sqlReq;
        }


        /// <summary>
        /// Cette fonction génère le filtre SQL pour une colonne AssetItemResume
        /// </summary>
        /// <param name="_column">La colonne que l'on filtre</param>
        /// <param name="_value">La valeur du token de filtre</param>
        /// <returns>La requête SQL pour le token passé en paramètre</returns>
        public string GenerateRequestFromAssetItemResumeColumn(IDAColumn _column, IDAAssetItemResume _value)
        {
            string sqlReq = string.Empty;
            try
            {
                if (_value.AssetItemResumeStatus != DAAssetItemResumeStatus.DA_ASSET_ITEM_RESUME_NOT_TEST)
                {
                    sqlReq += _column.Field[0].Table + ".ID IN (SELECT ID FROM Asset WHERE AssetItemResume & " + (int)_value.Type;

                    if (_value.AssetItemResumeStatus == DAAssetItemResumeStatus.DA_ASSET_ITEM_RESUME_IS)
                    {
                    	sqlReq += " = " + (int)_value.Type + ")";
                    }
                    else
                    {
                        sqlReq += " <> " + (int)_value.Type + ")";
                    }
                    
                }

            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }

            return sqlReq;
        }

        /// <summary>
        /// contient un caractère significativa que l'on essaye de ne pas chercher dans la colonne UR SQL_variant
        /// </summary>
        /// <param name="_Value">La valeur que l'on teste</param>
        /// <returns></returns>
        public bool ContainsMagicChaf(string _Value)
        {
            bool bRetVal = false;

            try
            {

                if (_Value.IndexOfAny(s_NoiseCharacter) >= 0 || _Value == "n" || _Value == "nn" || _Value == "d" || _Value == "dd" || _Value == "t" || _Value == "tt" || _Value == "~")
                {
                    bRetVal = true;
                }

            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }

            return bRetVal;
        }

        /// <summary>
        /// FilterProtectValue permet de protéger la chaine que l'on passe en paramètre
        /// Ex : 'b%c_' devient 'b&%c&_'
        /// </summary>
        /// <param name="_Value">valeur que l'on veut protéger</param>
        /// <returns>Chaine protégée</returns>
        public string FilterProtectValue(string _Value)
        {
            string bRetVal = _Value;

            try
            {
                bRetVal = bRetVal.Replace("&", "&&");
                bRetVal = bRetVal.Replace("_", "&_");
                bRetVal = bRetVal.Replace("%", "&%");
                bRetVal = bRetVal.Replace("[", "&[");
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }

            return bRetVal;
        }

        /// <summary>
        /// FilterQuickTextSearchColumn permet de générer la requête en texte simple
        /// </summary>
        /// <param name="_MainTableName">La table principale à joindre</param>
        /// <param name="_MainTablePKName">La clé primaire de la table principale</param>
        /// <param name="_Column">La colonne ou l'on effectue le filtre</param>
        /// <param name="_Condition">La condition en SQL</param>
        /// <returns>Une chaîne SQL</returns>
        public string FilterQuickTextSearchColumn(string _MainTableName, string _MainTablePKName, IDAColumn _Column, string _Condition)
        {
            string sqlRequest = string.Empty;
            List<string> listIdentifTable = new List<string>();
            List<string> listCriteriaRequest = new List<string>();

            try
            {
                // Conditions
                listCriteriaRequest.Add(_Condition);
                // Jointures
                listIdentifTable.Add(_MainTableName);
                FactoryPrivate.Instance.ColumnFactory.GetJointuresColumn(_MainTableName, _Column, listIdentifTable,false);

                sqlRequest = "(SELECT " + _MainTableName + "." + _MainTablePKName + " FROM ";
                foreach (string join in listIdentifTable)
                {
                    sqlRequest = sqlRequest + join + " ";
                }

                sqlRequest = sqlRequest.TrimEnd(',') + " WHERE ";
                for (int i = 0; i < listCriteriaRequest.Count; i++)
                {

                    sqlRequest = sqlRequest + listCriteriaRequest[i] + " ";
                    if (i < listCriteriaRequest.Count - 1)
                    {
                        sqlRequest += "AND ";
                    }
                }

                sqlRequest += ")";

            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }

            return sqlRequest;
        }

        /// <summary>
        /// FilterText génération d'un filtre texte
        /// </summary>
        /// <param name="_mainTableName">La table principale à joindre</param>
        /// <param name="_mainTablePKName">La clé primaire de la table principale</param>
        /// <param name="_column">La colonne ou l'on effectue le filtre</param>
        /// <param name="_value">la valeur du token</param>
        /// <param name="_requestListUnion">la liste des requêtes que l'on veut réunir par des UNION</param>
        /// <param name="_elem">le token courant</param>
        /// <param name="_useThesaurus">l'utilisation du thesaurus</param>
        /// <returns>le token de filtre généré</returns>
        public IDASQLTokenDetail FilterText(string _mainTableName, string _mainTablePKName, IDAColumn _column, string _value, List<string> _requestListUnion, IDAToken _elem ,bool _useThesaurus)
        {
            string columnName = string.Empty;
            string valueToLower = string.Empty;
            IDASQLTokenDetail sqlTokenDetail = null;
            // Détail
            try
            {
                sqlTokenDetail = DAFactory.Instance.CreateFilterIDASQLTokenDetail("Token2SQL");

               // Trouver la colonne :
                if (_column.ColumnName == DAColumnName.DA_COLUMN_NAME_LOGSHEET_DESCRIPTION)
                {
                    columnName = "Logsheet.Description";
                    sqlTokenDetail.Table = "Logsheet";
                    sqlTokenDetail.Colonne = "Description";
                }
                else if ((int)_column.ColumnName == 203)
                {
                    columnName = "Storage.Name";
                    sqlTokenDetail.Table = "Storage";
                    sqlTokenDetail.Colonne = "Name";
                }
                else if (_column.Field[0].SearchFullText == false && !String.IsNullOrEmpty(_column.Field[0].Function))
                {
                    IDAColumnField field = null;

                    if (_column.ColumnName == DAColumnName.DA_COLUMN_NAME_ASSET_SPECIFIED_EDITION_TITLE && _column.IsFieldOffline)
                    {
                        field = _column.FieldOffline[0];
                    }
                    else
                    {
                        field = _column.Field[0];
                    }

                    columnName = field.Function;
                    sqlTokenDetail.Colonne = field.Function;
                    sqlTokenDetail.Table = _column.Field[0].Table;
                }

                else if (_column.Field[0].SearchFullText == true && !String.IsNullOrEmpty(_column.Field[0].FunctionFullText))
                {
                    IDAColumnField field = _column.Field[0];
                    columnName = field.FunctionTableField; 
                    sqlTokenDetail.Colonne = field.FunctionFullText;
                    sqlTokenDetail.Table = _column.Field[0].Table;
                }
                else
                {
                    columnName = _column.Field[0].Table + "." + _column.Field[0].Name;
                    sqlTokenDetail.Table = _column.Field[0].Table;
                    sqlTokenDetail.Colonne = _column.Field[0].Name;
                }

                // Protéger la chaîne
                valueToLower = _value.Trim('"', '\'').Replace("'","''");
                _value = FilterProtectValue(_value.Trim('"', '\'').Replace("'", "''"));

                // Tester si la colonne est sur le nom ou sur la description
                if (_column.ColumnName == DAColumnName.DA_COLUMN_NAME_STORAGE_NAME || _column.ColumnName == DAColumnName.DA_COLUMN_NAME_WATCHFOLDERPASS_DIRECTORY_LONG || (int)_column.ColumnName == 154 || (int)_column.ColumnName == 183 || (int)_column.ColumnName == 182)
                {
                    columnName = "LOWER(" + columnName + ")";
                    _value = _value.ToLower();
                    valueToLower = valueToLower.ToLower();
                }

                // Suivant les préfixes et suffixes, générer la requête différement
                if (_elem.Prefix == DAStringOption.DA_STRING_OPTION_SHOULD && _elem.Prefix != DAStringOption.DA_STRING_OPTION_MAYBE && _elem.Suffix != DAStringOption.DA_STRING_OPTION_MAYBE)
                { 
                    sqlTokenDetail.Operator = DASQLTokenDetailOperator.DA_SQL_TOKEN_DETAIL_OPERATOR_LIKE;
                    sqlTokenDetail.Value = valueToLower;
                    sqlTokenDetail.SQL = "(RTRIM(" + columnName + ") = N'" + valueToLower + "')";

                    if (_requestListUnion != null)
                    {
                        _requestListUnion.Add(FilterQuickTextSearchColumn(_mainTableName, _mainTablePKName, _column, sqlTokenDetail.SQL));
                    }
                }
                else if (_elem.Prefix != DAStringOption.DA_STRING_OPTION_SHOULD && _elem.Prefix != DAStringOption.DA_STRING_OPTION_MAYBE && _elem.Suffix != DAStringOption.DA_STRING_OPTION_MAYBE)
                {
                    if (_column.Field[0].SearchFullText)
                    {
                        if (FactoryPrivate.Instance.Token2SQL.ContainsMagicChaf(valueToLower))
                        {
                            string fullTextCriteria;

                            fullTextCriteria = SQLHelper.GenerateFullTextCriteriaTrick(columnName, valueToLower, _useThesaurus ,false);

                            // Si une mask est fournit, alors l'appliquer au contenu de la requête
                            if (String.IsNullOrEmpty(_column.Field[0].FunctionFullText))
                            {

                                sqlTokenDetail.Operator = DASQLTokenDetailOperator.DA_SQL_TOKEN_DETAIL_OPERATOR_LIKE;
                                sqlTokenDetail.SQL = "(" + fullTextCriteria + ")";
                            }
                            else
                            {
                                sqlTokenDetail.Operator = DASQLTokenDetailOperator.DA_SQL_TOKEN_DETAIL_OPERATOR_OTHER;
                                sqlTokenDetail.SQL = String.Format(_column.Field[0].FunctionFullText, fullTextCriteria);
                            }

                            if (_requestListUnion != null)
                            {
                                _requestListUnion.Add(FilterQuickTextSearchColumn(_mainTableName, _mainTablePKName, _column, sqlTokenDetail.SQL));
                            }
                        }
                        else
                        {
                        string strValue;

                        if (_useThesaurus)
                        {
                            strValue = "N'FORMSOF(THESAURUS,\"" + _value + "\")'";
                        }
                        else
                        {
                            strValue = "N'\"" + _value + "\"'";
                        }

                        sqlTokenDetail.Value = strValue;

                        // Si une mask est fournit, alors l'appliquer au contenu de la requête
                        if (String.IsNullOrEmpty(_column.Field[0].FunctionFullText))
                        {
                            sqlTokenDetail.Operator = DASQLTokenDetailOperator.DA_SQL_TOKEN_DETAIL_OPERATOR_FULL_TEXT;
                            sqlTokenDetail.SQL = "(contains (" + columnName + ", " + strValue + "))";
                        }
                        else
                        {
                            
                            sqlTokenDetail.Operator = DASQLTokenDetailOperator.DA_SQL_TOKEN_DETAIL_OPERATOR_OTHER;
                            sqlTokenDetail.SQL = String.Format(_column.Field[0].FunctionFullText, "contains(" + columnName + ", " + strValue + ")");
                        }

                        if (_requestListUnion != null)
                        {
                            _requestListUnion.Add(FilterQuickTextSearchColumn(_mainTableName, _mainTablePKName, _column, sqlTokenDetail.SQL));
                        }
                        }
                    }
                    else
                    {
                        sqlTokenDetail.Operator = DASQLTokenDetailOperator.DA_SQL_TOKEN_DETAIL_OPERATOR_LIKE;
                        sqlTokenDetail.SQL = "(" + columnName + " = N'" + valueToLower + "' OR " + columnName + " LIKE N'% " + _value + " %' ESCAPE '&' OR " + columnName + " LIKE N'% " + _value + "' ESCAPE '&' OR " + columnName + " LIKE N'" + _value + " %' ESCAPE '&')";

                        if (_requestListUnion != null)
                        {
                            _requestListUnion.Add(FilterQuickTextSearchColumn(_mainTableName, _mainTablePKName, _column, sqlTokenDetail.SQL));
                        }
                    }
                }
                else if (_elem.Prefix != DAStringOption.DA_STRING_OPTION_SHOULD && _elem.Prefix != DAStringOption.DA_STRING_OPTION_MAYBE && _elem.Suffix == DAStringOption.DA_STRING_OPTION_MAYBE)
                {
                    if (_column.Field[0].SearchFullText)
                    {
                        if (FactoryPrivate.Instance.Token2SQL.ContainsMagicChaf(_value))
                        {
                            string fullTextCriteria;

                            fullTextCriteria = SQLHelper.GenerateFullTextCriteriaTrick(columnName, valueToLower, _useThesaurus ,true);

                            // Si une mask est fournit, alors l'appliquer au contenu de la requête
                            if (String.IsNullOrEmpty(_column.Field[0].FunctionFullText))
                            {

                                sqlTokenDetail.Operator = DASQLTokenDetailOperator.DA_SQL_TOKEN_DETAIL_OPERATOR_LIKE;
                                sqlTokenDetail.SQL = "(" + fullTextCriteria + ")";
                            }
                            else
                            {
                                sqlTokenDetail.Operator = DASQLTokenDetailOperator.DA_SQL_TOKEN_DETAIL_OPERATOR_OTHER;
                                sqlTokenDetail.SQL = String.Format(_column.Field[0].FunctionFullText, fullTextCriteria);
                            }

                            if (_requestListUnion != null)
                            {
                                _requestListUnion.Add(FilterQuickTextSearchColumn(_mainTableName, _mainTablePKName, _column, sqlTokenDetail.SQL));
                            }

                        }
                        else
                        {
                        sqlTokenDetail.Value = "N'\"" + _value + "*\"'";

                        // Si une mask est fournit, alors l'appliquer au contenu de la requête
                        if (String.IsNullOrEmpty(_column.Field[0].FunctionFullText))
                        {

                            sqlTokenDetail.Operator = DASQLTokenDetailOperator.DA_SQL_TOKEN_DETAIL_OPERATOR_FULL_TEXT;
                            sqlTokenDetail.SQL = "(contains (" + columnName + ", " + sqlTokenDetail.Value + "))";
                        }
                        else
                        {
                            sqlTokenDetail.Operator = DASQLTokenDetailOperator.DA_SQL_TOKEN_DETAIL_OPERATOR_OTHER;
                            sqlTokenDetail.SQL = String.Format(_column.Field[0].FunctionFullText, "contains(" + columnName + ", " + sqlTokenDetail.Value + ")");
                        }

                        if (_requestListUnion != null)
                        {
                            _requestListUnion.Add(FilterQuickTextSearchColumn(_mainTableName, _mainTablePKName, _column, sqlTokenDetail.SQL));
                        }
                        }
                    }
                    else
                    {
                        sqlTokenDetail.Operator = DASQLTokenDetailOperator.DA_SQL_TOKEN_DETAIL_OPERATOR_LIKE;
                        sqlTokenDetail.Value = _value;
                        sqlTokenDetail.SQL = "(" + columnName + " LIKE N'" + _value + "%' ESCAPE '&')";

                        if (_requestListUnion != null)
                        {
                            _requestListUnion.Add(FilterQuickTextSearchColumn(_mainTableName, _mainTablePKName, _column, sqlTokenDetail.SQL));
                        }
                    }
                }
                else if (_elem.Prefix == DAStringOption.DA_STRING_OPTION_MAYBE && _elem.Suffix != DAStringOption.DA_STRING_OPTION_MAYBE && _elem.Suffix != DAStringOption.DA_STRING_OPTION_SHOULD)
                {
                    if (_column.Field[0].SearchFullText && !String.IsNullOrEmpty(_column.Field[0].FunctionFullText))
                    {
                        sqlTokenDetail.Operator = DASQLTokenDetailOperator.DA_SQL_TOKEN_DETAIL_OPERATOR_OTHER;
                        string likeCriteria = "(RTRIM(" + columnName + ") LIKE N'%" + _value + "' ESCAPE '&') OR (" + columnName + " LIKE N'%" + _value + " %' ESCAPE '&')";
                        sqlTokenDetail.SQL = String.Format(_column.Field[0].FunctionFullText, likeCriteria);
                    }
                    else
                    {
                        sqlTokenDetail.Operator = DASQLTokenDetailOperator.DA_SQL_TOKEN_DETAIL_OPERATOR_LIKE;
                        sqlTokenDetail.SQL = "(RTRIM(" + columnName + ") LIKE N'%" + _value + "' ESCAPE '&') OR (" + columnName + " LIKE N'%" + _value + " %' ESCAPE '&')";
                    }
                    if (_requestListUnion != null)
                    {
                        _requestListUnion.Add(FilterQuickTextSearchColumn(_mainTableName, _mainTablePKName, _column, sqlTokenDetail.SQL));
                    }
                }
                else
                {
                    string value = "(RTRIM(" + columnName + ") LIKE N'";
                    if (_elem.Prefix == DAStringOption.DA_STRING_OPTION_MAYBE)
                    {
                        value += "%";
                    }
                    value += _value;
                    if (_elem.Suffix == DAStringOption.DA_STRING_OPTION_MAYBE)
                    {
                        value += "%";
                    }
                    value += "' ESCAPE '&')";



                    if (String.IsNullOrEmpty(_column.Field[0].FunctionFullText))
                    {
                        sqlTokenDetail.Operator = DASQLTokenDetailOperator.DA_SQL_TOKEN_DETAIL_OPERATOR_LIKE;
                        sqlTokenDetail.Value = _value;
                        sqlTokenDetail.SQL = value;
                    }
                    else
                    {
                        sqlTokenDetail.Operator = DASQLTokenDetailOperator.DA_SQL_TOKEN_DETAIL_OPERATOR_OTHER;
                        sqlTokenDetail.SQL = String.Format(_column.Field[0].FunctionFullText, value);
                    }

                    if (_requestListUnion != null)
                    {
                        _requestListUnion.Add(FilterQuickTextSearchColumn(_mainTableName, _mainTablePKName, _column, sqlTokenDetail.SQL));
                    }

                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);

                if (sqlTokenDetail != null)
                {
                    sqlTokenDetail = null;
                }
            }

            return sqlTokenDetail;
        } 
        #endregion
    }
}
