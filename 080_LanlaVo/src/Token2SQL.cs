/*
 * Turns the filter tokens a user has attached to a column into SQL fragment strings.
 * GenerateRequestFromColumn walks the child tokens of the column's filter token and keeps the
 * current and the previous operator. It hands each value token to a builder for the column's type
 * (number, duration, date, timecode-date, timecode, send status, asset item summary), joins the
 * returned fragments and stores the parenthesised result in the column's FilterData.SQLRequest.
 * Range filters span two builder calls: the From value opens the range and the To value closes it,
 * so token order matters. Text search takes its own path: FilterText chooses a column expression,
 * escapes the value for LIKE through FilterProtectValue, picks equality, LIKE patterns or CONTAINS
 * from the wildcard options and ContainsMagicChaf, and can append a complete subquery built by
 * FilterQuickTextSearchColumn. Each public method catches exceptions and logs them with m_LogType
 * rather than throwing.
 */
using TimeCode = TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode;
using System;
using System.Collections.Generic;
using IpdDataObject;

namespace LanlaVo
{
    /// <summary>
    /// Cette classe a pour but de traduire les filtres mis en place par l'utilisateur en requête SQL.
    /// En fait, cette classe prend en compte les champs de type userfield et vient rajouter aux requêtes déjà mises en place par les classes <see langword="AssetFilter"/>, <see langword="LogFilter" />
    /// </summary>
    public class Token2SQL
    {
        #region Constante

        /// <summary>
        /// Liste des caractères pouvant être :
        ///  - ambigus pour le fulltext, 
        ///  - provoquer un plantage du filtre (à cause de l'analyse syntaxique de SQL-Server) 
        ///  - ou tout simplement n'apporter rien à la recherche
        /// </summary>
        protected readonly static char[] s_NoiseCharacter =
        {
            '&', '|', '@', '#', '$', '%', '€', '^', '&', '*', '(', ')', '_', '-', '+', '=', '{', '}',
            '[', ']', '|', '/', '\\', ':', ';', '*', '\'', '<', '>', '.', '"', '§', '!', '$', '%', '£', 
            'µ', '?', '~', ','
        };
        #endregion

        #region Constructeur

        /// <summary>
        /// Met en place le constructeur
        /// </summary>
        private Token2SQL()
        {
        }
        #endregion

        #region Traductions

        /// <summary>
        /// Type de message d'erreur du LOG
        /// </summary>
        private static int m_LogType = 121;

        /// <summary>
        /// Permet de générèer une requete partielle SQL en lisant les filtres attachés à une colonne.
        /// Stocke la requête obtenue dans les données de filtre de la colonne
        /// </summary>
        /// <param name="_Column">Colonne pour laquelle on génère la requete</param>
        public static void GenerateRequestFromColumn(Column _Column)
        {
            // Index into the children of the filter token. It is declared before the loop, which
            // starts from zero.
            int             i               = 0;
            // Accumulates the whole fragment. For userfield columns it begins with " (" and the
            // subquery header. It is stored only when it is non-empty and the filter token has
            // children.
            string          ResultTrad      = "";           

            Token           SelectedToken   = null;

            // Tmp is the column's root filter token. Its Sons are the operator and value tokens,
            // in the order the user entered them.
            Token           Tmp              = null;
            // Last value token seen. It is passed to the timecode builder so that a To value can
            // read the From value that came before it.
            Token           Word             = null;

            // Operator in force for the next value token. It is not reset after a value, so one
            // operator applies to every following value until another operator token arrives.
            TokenOperator   Operator        = TokenOperator.None;
            // Operator that was in force before the latest operator token. For tokens [From, d1,
            // To, d2], d1 is built with From and d2 is built with To, with From as its previous
            // operator.
            TokenOperator   PreviousOperator= TokenOperator.None;


            // And and Or are accepted whatever the column type.
            TokenOperator s_OperatorAllowedCombinaison = TokenOperator.Or | TokenOperator.And;
            // Number columns accept Not and the four comparisons. Duration columns accept the
            // comparisons but not Not. Timecode and date columns accept From, To and Not.
            TokenOperator s_OperatorAllowedNumber = TokenOperator.Not | TokenOperator.Smaller | TokenOperator.SmallerEqual | TokenOperator.Largest | TokenOperator.LargestEqual;
            TokenOperator s_OperatorAllowedDuration = TokenOperator.Smaller | TokenOperator.SmallerEqual | TokenOperator.Largest | TokenOperator.LargestEqual ;
            TokenOperator s_OperatorAllowedTimecode = TokenOperator.From | TokenOperator.To | TokenOperator.Not;
            TokenOperator s_OperatorAllowedDate = TokenOperator.From | TokenOperator.To | TokenOperator.Not;

            // Stays None for types the switch below doesn't list (Status, AssetItem and others).
            // For those columns only And and Or pass the operator check.
            TokenOperator s_OperatorAllowed = TokenOperator.None;
            

            try
            {
                // Selects which comparison operators are accepted for this column's type. Other
                // types leave the set at None.
                switch ( _Column.ColumnType )
                {
                    case ColumnType.Number:
                        s_OperatorAllowed = s_OperatorAllowedNumber;
                        break;

                    case ColumnType.Duration:
                        s_OperatorAllowed = s_OperatorAllowedDuration;
                        break;

                    case ColumnType.Timecode:
                        s_OperatorAllowed = s_OperatorAllowedTimecode;
                        break;

                    case ColumnType.Date:
                    case ColumnType.TimecodeDate:
                        s_OperatorAllowed = s_OperatorAllowedDate;
                        break;
                }

                // A userfield column wraps its whole fragment in an IN subquery on the userfield
                // table named by Field[0].Table. The matching closing " ))" is added after the
                // token loop.
                if ( _Column is UserfieldColumn )
                {
                    string sTypeItem = "";
                    ResultTrad = " (";
                    // A source item filters AssetItem.AssetID by the AssetID values of matching
                    // userfield rows.
                    if ( ((UserfieldColumn)_Column).Type == RenlaNix.CIPRemoteConstants.GridElementType.ITEM_SOURCE )
                    {
                        ResultTrad = ResultTrad + "AssetItem.AssetID IN (SELECT " + ((UserfieldColumn)_Column).Field[0].Table + ".AssetID FROM " + ((UserfieldColumn)_Column).Field[0].Table + " WHERE ";
                    }
                    else
                    {
                        // For other item types the header reads "<Type>.ID IN (SELECT
                        // table.<Type>ID FROM table WHERE". For example, ITEM_LOG on table UF
                        // gives " (Log.ID IN (SELECT UF.LogID FROM UF WHERE ". An unlisted type
                        // leaves sTypeItem empty, which gives ".ID IN (SELECT UF.ID ...".
                        switch ( ((UserfieldColumn)_Column).Type )
                        {
                            case RenlaNix.CIPRemoteConstants.GridElementType.ITEM_ASSET:
                                sTypeItem = "Asset";
                                break;

                            case RenlaNix.CIPRemoteConstants.GridElementType.ITEM_LOG:
                                sTypeItem = "Log";
                                break;

                            case RenlaNix.CIPRemoteConstants.GridElementType.ITEM_LOGSHEET:
                                sTypeItem = "Logsheet";
                                break;

                            case RenlaNix.CIPRemoteConstants.GridElementType.ITEM_PLAYLIST:
                                sTypeItem = "PlayList";
                                break;
                            case RenlaNix.CIPRemoteConstants.GridElementType.ITEM_TIMELINE:
                                sTypeItem = "Timeline";
                                break;
                        }
                        ResultTrad = ResultTrad + sTypeItem + ".ID IN (SELECT " + ((UserfieldColumn)_Column).Field[0].Table + "." + sTypeItem + "ID FROM " + ((UserfieldColumn)_Column).Field[0].Table + " WHERE ";
                    }
                }

                //On parcourt la liste des tokens possédés par la colonne
                Tmp = _Column.FilterData.FilterToken;
                // With no child tokens nothing is stored, not even the userfield header already
                // built in ResultTrad.
                if (Tmp.Sons.Count > 0)
                {
                for (; i < Tmp.Sons.Count; i++)
                {
                    SelectedToken = Tmp.Sons[i];
                    // Operator tokens update the operator state and may write AND, OR or NOT.
                    // Every other token is treated as a value.
                    if (SelectedToken.Type == DetectFormatType.Operator)
                    {
                        // The previous operator is saved before the permission check, so a
                        // rejected operator still moves the current one into PreviousOperator.
                        PreviousOperator = Operator;
                        // An operator is accepted when all of its bits lie inside the And/Or set
                        // or inside the set allowed for this type. For example, Smaller on a Date
                        // column fits neither, so Operator becomes None and the next date uses the
                        // default day range.
                        if (((TokenOperator)SelectedToken.Value & s_OperatorAllowedCombinaison) == (TokenOperator)SelectedToken.Value || ((TokenOperator)SelectedToken.Value & s_OperatorAllowed) == (TokenOperator)SelectedToken.Value)
                            {
                                Operator = (TokenOperator)SelectedToken.Value;
                                // Only And, Or and Not write text here. Comparisons, From and To
                                // are passed through Operator to the builders, which shape the
                                // comparison themselves.
                                switch ( (TokenOperator)SelectedToken.Value )
                                {
                                    case TokenOperator.And:
                                        ResultTrad = ResultTrad + " AND ";
                                        break;

                                    case TokenOperator.Or:
                                        ResultTrad = ResultTrad + " OR ";
                                        break;

                                    case TokenOperator.Not:
                                        //S'il y a un & le booléen sera converti dans l'autre sens dans la méthode. On évite donc ici de le mettre mal.
                                        if ( _Column.ColumnType == ColumnType.Number )
                                        {
                                            // Number columns render Not as "<>" inside
                                            // GenerateRequestFromNumberColumn, so a NOT keyword
                                            // here would invert the test a second time.
                                            break;
                                        }
                                        // For date and timecode columns the NOT keyword comes
                                        // before the fragment that the builder returns for the
                                        // next value, and it negates that whole parenthesised
                                        // test.
                                        ResultTrad = ResultTrad + " NOT ";
                                        break;

                                    default:
                                        // On ne fait rien.
                                        break;
                                }   
                            }
                            else
                            {
                                // A rejected operator makes the following values behave as if no
                                // operator had been given.
                                Operator = TokenOperator.None;
                            }
                    }
                    else
                    {
                        // Value tokens are dispatched by column type. Types not listed here add
                        // nothing to the fragment.
                        switch ( _Column.ColumnType )
                        {
                            case ColumnType.TimecodeDate:
                                // Date and TimecodeDate values may be a TimeCode, a DateTime or a
                                // DateConstant. The builder sorts them out.
                                ResultTrad += GenerateRequestFromTimeCodeDateColumn(_Column, SelectedToken.Value, Operator, PreviousOperator);
                                break;

                            case ColumnType.Date:
                                ResultTrad += GenerateRequestFromDateColumn(_Column, SelectedToken.Value, Operator, PreviousOperator);
                                break;

                            case ColumnType.Number:
                                try
                                {
                                    // The value is turned into text and parsed as an int. A
                                    // non-integer or out-of-range value throws, the empty catch
                                    // drops it, and that token adds nothing.
                                    ResultTrad += GenerateRequestFromNumberColumn(_Column, int.Parse(SelectedToken.Value.ToString()), Operator, PreviousOperator);
                                }
                                catch { }
                                break;

                            case ColumnType.Timecode:
                                // Timecode values that are not TimeCode objects are skipped
                                // without any output.
                                if ( SelectedToken.Value is TimeCode )
                                {
                                    bool _AllowNullValue = false;

                                    try
                                    {
                                        //Gestion de la valeur nulle du timecode dans la requette
                                        if ( _Column.ColumnName == ColumnName.TimeLine_InitialTC )
                                        {
                                            _AllowNullValue = true;
                                        }
                                    }
                                    catch ( Exception ex ) 
                                    {
                                        Log.CLog.Log.AddException(m_LogType,ex);
                                    }

                                    // Word, the previous value token, is passed so that a To value
                                    // can build the range from the From value.
                                    ResultTrad += GenerateRequestFromTimeCodeColumn(_Column, (TimeCode)SelectedToken.Value, Operator, PreviousOperator, Word, _AllowNullValue);
                                }
                                break;

                            case ColumnType.Duration:
                                // Duration values must be TimeCode objects. Anything else is
                                // skipped.
                                if ( SelectedToken.Value is TimeCode )
                                {
                                    ResultTrad += GenerateRequestFromDurationColumn(_Column, (TimeCode)SelectedToken.Value, Operator, PreviousOperator);
                                }
                                break;

                            case ColumnType.Status:
                                // Status values must be SendToStatus objects. Anything else is
                                // skipped.
                                if ( SelectedToken.Value is SendToStatus )
                                {
                                    ResultTrad += GenerateRequestFromSendToColumn(_Column, (SendToStatus)SelectedToken.Value);
                                }
                                break;

                            //Filtre sur les Video et/ou Audio et/ou chaine de l'AssetItem
                            case ColumnType.AssetItem:
                                // AssetItem values must be AssetItemResume objects. Anything else
                                // is skipped.
                                if ( SelectedToken.Value is AssetItemResume )
                                {
                                    ResultTrad += GenerateRequestFromAssetItemResumeColumn(_Column, (AssetItemResume)SelectedToken.Value);
                                }
                                break;
                        }
                        // Updated after every value token, even when the builder returned an empty
                        // string.
                        Word = SelectedToken;
                    }
                }
                    //Ajout des parenthèses de fin pour les userfields
                    if ( _Column is UserfieldColumn )
                    {
                        // Closes the IN subquery and the " (" opened before the header.
                        ResultTrad = ResultTrad + " ))";
                    }

                    //Stockage de la string dans le SQLRequest de la colonne
                    if ( ResultTrad != "" )
                    {
                        // The outer parentheses let the caller combine this column's fragment with
                        // others without precedence problems.
                        _Column.FilterData.SQLRequest = "(" + ResultTrad + ")";
                    }
                }
            }
            catch ( Exception ex ) 
            {
                // On any exception the error is logged and SQLRequest keeps whatever value it had
                // before.
                Log.CLog.Log.AddException(m_LogType,ex);
            }
        }

        /// <summary>
        /// Création de la requete pour une colonne de type <see cref="ColumnType.Number"/>
        /// </summary>
        /// <param name="_Column">Colonne à traduire</param>
        /// <param name="_Value">Valeur du token courant</param>
        /// <param name="_PreviousOperator">l'opérateur du token précédent</param>
        /// <returns>Chaine SQL du token</returns>
        public static string GenerateRequestFromNumberColumn(Column _Column, int _Value, TokenOperator _CurrentOperator, TokenOperator _PreviousOperator)
        {
            // Stays empty if an exception occurs before the first append, and the caller then adds
            // nothing.
            string Result = "";

            try
            {
                // A non-empty Function expression takes precedence over Table.Name. An empty
                // string means the plain table column is compared.
                if (_Column.Field[0].Function != "")
                {
                    Result = Result + " (" + _Column.Field[0].Function;
                }
                else
                {
                    Result = Result + " ("+ _Column.Field[0].Table + "." + _Column.Field[0].Name;
                }

                // Maps the operator to a SQL comparison. For example, Largest with value 5 on
                // field T.N gives " (T.N > 5) ".
                switch ( _CurrentOperator )
                {
                    case TokenOperator.Not:
                        Result += " <> ";
                        break;

                    case TokenOperator.Smaller:
                        Result += " < ";
                        break;

                    case TokenOperator.SmallerEqual:
                        Result += " <= ";
                        break;

                    case TokenOperator.Largest:
                        Result += " > ";
                        break;

                    case TokenOperator.LargestEqual:
                        Result += " >= ";
                        break;

                    // Par défaut le cas est : égal.
                    case TokenOperator.None:
                    case TokenOperator.From:
                    case TokenOperator.To:
                    default:
                        // None, From, To and every other operator, such as And or Or, compare with
                        // equality.
                        Result += " = ";
                        break;
                }

                //Ajout de la valeur de comparaison ainsi que de la fin de la requete
                Result = Result + _Value + ") ";
            }
            catch ( Exception ex ) 
            {
                Log.CLog.Log.AddException(m_LogType,ex);
            }
            return Result;
        }

        /// <summary>
        /// Création de la requete pour une colonne de type <see cref="ColumnType.Duration"/>
        /// </summary>
        /// <param name="_Column">Colonne à traduire</param>
        /// <param name="_Value">Valeur du token courant</param>
        /// <param name="_PreviousOperator">l'opérateur du token précédent</param>
        /// <returns>Chaine SQL du token</returns>
        public static string GenerateRequestFromDurationColumn(Column _Column, TimeCode _Value, TokenOperator _CurrentOperator, TokenOperator _PreviousOperator)
        {
            // Built like the number fragment, but without the Not case.
            string Result = "";

            try
            {
                if (_Column.Field[0].Function != "")
                {
                    Result = Result + " (" + _Column.Field[0].Function;
                }
                else
                {
                    Result = Result + " ("+ _Column.Field[0].Table + "." + _Column.Field[0].Name;
                }

                // Not is missing here, so it falls to the default and compares with " = ".
                switch ( _CurrentOperator )
                {
                    case TokenOperator.Smaller:
                        Result += " < ";
                        break;

                    case TokenOperator.SmallerEqual:
                        Result += " <= ";
                        break;

                    case TokenOperator.Largest:
                        Result += " > ";
                        break;

                    case TokenOperator.LargestEqual:
                        Result += " >= ";
                        break;

                    // Par défaut le cas est : égal.
                    case TokenOperator.None:
                    case TokenOperator.From:
                    case TokenOperator.To:
                    default:
                        Result += " = ";
                        break;
                }

                // The duration is compared through the TimeCode's ToIRQ() value, written as a
                // number.
                Result = Result + _Value.ToIRQ().ToString() + ") ";
            }
            catch ( Exception ex ) 
            {
                Log.CLog.Log.AddException(m_LogType,ex);
            }
            return Result;
        }

        /// <summary>
        /// Création de la requete pour une colonne de type <see cref="ColumnType.Date"/>
        /// </summary>
        /// <param name="_Column">Colonne à traduire</param>
        /// <param name="_Value">Valeur du token courant</param>
        /// <param name="_PreviousOperator">l'opérateur du token précédent</param>
        /// <returns>Chaine SQL du token</returns>
        public static string GenerateRequestFromDateColumn(Column _Column, Object _Value, TokenOperator _CurrentOperator, TokenOperator _PreviousOperator)
        {
            // Result is built by the operator switch below. Value and Value2 hold the start and
            // end bound expressions.
            string Result = "";
            string Value = "";
            string Value2 = "";

            try
            {
                //Si on récupère un TimeCode on le caste en DateTime pour plus de facilité.
                if ( _Value is TimeCode )
                {
                    // TimeCode values are converted to DateTime so that they share the DateTime
                    // branch below.
                    _Value = ((TimeCode)_Value).ToDateTime();
                }

                //On génère la date de début sur l'élément à l'aide du serveur SQL.
                if ( _Value is DateTime )
                {
                    // The time of day is kept. The range therefore runs from this instant to the
                    // same instant one day later, not from midnight.
                    DateTime DefValue = (DateTime)_Value;

                    //Format garantissant la compatibilité de la requête avec la version 2005 de sql serveur.
                    string DateFormat = "yyyy-MM-dd HH:mm:ss";
                    // The literal is converted on the server with CONVERT style 121, whose layout
                    // matches the yyyy-MM-dd HH:mm:ss string.
                    Value = Value + " CONVERT(DATETIME,'" + DefValue.ToString(DateFormat) + "', 121) ";
                    // End bound, exactly one day after the start. The operator switch uses it as
                    // an exclusive limit.
                    Value2 = Value2 + " CONVERT(DATETIME,'" + DefValue.AddDays(1).ToString(DateFormat) + "', 121) ";
                }
                else if ( _Value is DateConstant )
                {
                    // Offset and EndOffset are the arguments given to dbo.GetSDTIDate_WithOffset.
                    // A DateConstant that no case lists keeps 0 and 24.
                    int Offset              = 0;
                    int EndOffset           = 24;               // Toujours égal à (Offset + 24)
                    // int.MinValue marks "no day-based constant chosen". Any other value selects
                    // the date-only server function.
                    int PartialDateOffset   = int.MinValue;
                    // Default end for day-based constants. Today gives 0 to 1, Last3Days gives -3
                    // to 1, and Yesterday overrides the end to give -1 to 0.
                    int EndPartialDateOffset= 1;

                    switch ( (DateConstant)_Value )
                    {
                        // Hour-style constants pass a negative start and an end of 0. LastHour,
                        // for example, gives GetSDTIDate_WithOffset(-1) and
                        // GetSDTIDate_WithOffset(0).
                        case DateConstant.LastHour:
                            Offset    = -1;
                            EndOffset = 0;
                            break;

                        case DateConstant.Last2Hours:
                            Offset    = -2;
                            EndOffset = 0;
                            break;

                        case DateConstant.Last6Hours:
                            Offset    = -6;
                            EndOffset = 0;
                            break;

                        case DateConstant.Last12Hours:
                            Offset    = -12;
                            EndOffset = 0;
                            break;

                        case DateConstant.Last24Hours:
                            Offset    = -24;
                            EndOffset = 0;
                            break;
                        
                        case DateConstant.Today:
                            PartialDateOffset = 0;
                            break;
                            
                        case DateConstant.Yesterday:
                            PartialDateOffset = -1;
                            EndPartialDateOffset = 0;
                            break;

                        case DateConstant.Last2Days :
                            PartialDateOffset = -2;
                            break;

                        case DateConstant.Last3Days :
                            PartialDateOffset = -3;
                            break;

                        case DateConstant.Last4Days :
                            PartialDateOffset = -4;
                            break;

                        case DateConstant.Last5Days :
                            PartialDateOffset = -5;
                            break;

                        case DateConstant.Last6Days :
                            PartialDateOffset = -6;
                            break;

                        case DateConstant.Last7Days :
                            PartialDateOffset = -7;
                            break;
                    }
                    // The sentinel test chooses between the date-only function and the plain
                    // function.
                    if ( PartialDateOffset != int.MinValue )
                    {
                        Value = "dbo.GetSDTIDate_DateOnly_WithOffset("+ PartialDateOffset +")";
                        Value2= "dbo.GetSDTIDate_DateOnly_WithOffset("+ EndPartialDateOffset +")";
                    }
                    else
                    {
                        Value = "dbo.GetSDTIDate_WithOffset(" + Offset + ")";
                        Value2 = "dbo.GetSDTIDate_WithOffset(" + EndOffset + ")";
                    }


                }
                else
                {
                    // Value and Value2 stay empty here, and the operator switch still runs with
                    // empty bounds. A null _Value throws at GetType, and the exception is logged
                    // by the catch.
                    Log.CLog.Log.AddError(m_LogType,"GenerateRequestFromDateColumn > Object de type inconnu : " + _Value.GetType().ToString());
                }

                // The operator decides the shape of the fragment. From and To work as a pair
                // across two calls.
                switch ( _CurrentOperator )
                {
                    case TokenOperator.From:
                        // Opens "(col BETWEEN start " without closing it. The next call, for the
                        // To value, appends the end and the closing parenthesis.
                        Result = Result + " (" + _Column.Field[0].Table + "." + _Column.Field[0].Name + " BETWEEN " + Value + " ";
                        break;


                    case TokenOperator.Not:
                        // Not builds the same half-open day range as None. The NOT keyword was
                        // already written by GenerateRequestFromColumn, so the test is negated
                        // there.
                        Result = Result + " (" + _Column.Field[0].Table + "." + _Column.Field[0].Name + " >= " + Value + " AND " + _Column.Field[0].Table + "." + _Column.Field[0].Name + " < " + Value2 + ") ";
                        break;

                    case TokenOperator.To:
                        // Completes the From fragment. For From d1 To d2 the joined text is "(T.C
                        // BETWEEN s1 AND e2 AND T.C < e2)", where e2 is the day after d2, so the
                        // range runs from s1 up to, but not including, e2.
                        Result = Result + " AND " + Value2 + " AND " + _Column.Field[0].Table + "." + _Column.Field[0].Name + " < " + Value2 + ") ";
                        break;

                    // None and Or give the range [Value, Value2). Any other operator, such as And,
                    // adds nothing for this value.
                    case TokenOperator.None:
                    case TokenOperator.Or:
                        //Ajout de la valeur de comparaison ainsi que de la fin de la requete (jusqu'au début du jour suivant, exclu)
                        Result = Result + " (" + _Column.Field[0].Table + "." + _Column.Field[0].Name + " >= " + Value + " AND " + _Column.Field[0].Table + "." + _Column.Field[0].Name + " < " + Value2+ ") ";
                        break;
                }
            }
            catch ( Exception ex ) 
            {
                Log.CLog.Log.AddException(m_LogType,ex);
            }
            return Result;
        }

        /// <summary>
        /// Création de la requete pour une colonne de type <see cref="ColumnType.TimecodeDate"/>
        /// </summary>
        /// <param name="_Column">Colonne à traduire</param>
        /// <param name="_Value">Valeur du token courant</param>
        /// <param name="_PreviousOperator">l'opérateur du token précédent</param>
        /// <returns>Chaine SQL du token</returns>
        public static string GenerateRequestFromTimeCodeDateColumn(Column _Column, Object _Value, TokenOperator _CurrentOperator, TokenOperator _PreviousOperator)
        {
            // Works like the date builder, but the bounds are numeric database timecode values or
            // LTC server functions rather than DATETIME expressions.
            string Result = "";
            string Value = "";
            string Value2 = "";

            try
            {
                //Si on récupère un TimeCode on le caste en DateTime pour plus de facilité.
                if ( _Value is TimeCode )
                {
                    // TimeCode values are converted to DateTime so that only the date part is kept
                    // below.
                    _Value = ((TimeCode)_Value).ToDateTime();
                }

                //On génère la date de début sur l'élément sous forme de timecode de la BDD (sans les bits de poids faible).
                if ( _Value is DateTime )
                {
                    DateTime Value1 = (DateTime)_Value;

                    // Only year, month and day are set, so the bound is the start of that day in
                    // the database timecode encoding.
                    TimeCode TCValue1 = new TimeCode();
                    TCValue1.SetDate((uint)Value1.Year,(uint)Value1.Month,(uint)Value1.Day);            
                    // The AND with 0xFFFFFFFFFFFFFFF0 clears the lowest four bits. The column side
                    // of each comparison is masked the same way, so both sides match.
                    Value     = (TCValue1.ToDB() & 0xFFFFFFFFFFFFFFF0UL).ToString();
                    // A clone is made so that adding a day doesn't change TCValue1, whose value
                    // has already been taken.
                    TimeCode TCValue2 = (TimeCode)TCValue1.Clone();
                    TCValue2.AddDay(1);
                    // End bound, the next day's start, also masked.
                    Value2    = (TCValue2.ToDB() & 0xFFFFFFFFFFFFFFF0UL).ToString();
                }
                else if ( _Value is DateConstant )
                {
                    // Same constant mapping as the date builder. The values are passed to the
                    // GetSDTI_LTC functions instead.
                    int Offset              = 0;
                    int EndOffset           = 24;               // Toujours égal à (Offset + 24)
                    int PartialDateOffset   = int.MinValue;
                    int EndPartialDateOffset= 1;


                    switch ( (DateConstant)_Value )
                    {
                        case DateConstant.LastHour:
                            Offset    = -1;
                            EndOffset = 0;
                            break;

                        case DateConstant.Last2Hours:
                            Offset    = -2;
                            EndOffset = 0;
                            break;

                        case DateConstant.Last6Hours:
                            Offset    = -6;
                            EndOffset = 0;
                            break;

                        case DateConstant.Last12Hours:
                            Offset    = -12;
                            EndOffset = 0;
                            break;

                        case DateConstant.Last24Hours:
                            Offset    = -24;
                            EndOffset = 0;
                            break;
                        
                        case DateConstant.Today:
                            PartialDateOffset = 0;
                            break;
                            
                        case DateConstant.Yesterday:
                            PartialDateOffset = -1;
                            EndPartialDateOffset = 0;
                            break;

                        case DateConstant.Last2Days :
                            PartialDateOffset = -2;
                            break;

                        case DateConstant.Last3Days :
                            PartialDateOffset = -3;
                            break;

                        case DateConstant.Last4Days :
                            PartialDateOffset = -4;
                            break;

                        case DateConstant.Last5Days :
                            PartialDateOffset = -5;
                            break;

                        case DateConstant.Last6Days :
                            PartialDateOffset = -6;
                            break;

                        case DateConstant.Last7Days :
                            PartialDateOffset = -7;
                            break;
                    }
                    // The sentinel test chooses the date-only LTC function or the plain one.
                    if ( PartialDateOffset != int.MinValue )
                    {
                        Value = "dbo.GetSDTI_LTC_DateOnly_WithOffset("+ PartialDateOffset +")";
                        Value2= "dbo.GetSDTI_LTC_DateOnly_WithOffset("+ EndPartialDateOffset +")";
                    }
                    else
                    {
                        Value = "dbo.GetSDTI_LTC_WithOffset(" + Offset + ")";
                        Value2 = "dbo.GetSDTI_LTC_WithOffset(" + EndOffset + ")";
                    }
                }
                else
                {
                    // Bounds stay empty for values of any other type, and the switch below still
                    // runs.
                    Log.CLog.Log.AddError(m_LogType, "GenerateRequestFromDateColumn > Object de type inconnu : " + _Value.GetType().ToString());
                }

                // Every comparison masks the column with &0xFFFFFFFFFFFFFFF0 before comparing it
                // with the masked bounds.
                switch ( _CurrentOperator )
                {
                    case TokenOperator.From:
                        // Opens a BETWEEN that the following To value closes.
                        Result = Result + " (" + _Column.Field[0].Table + "." + _Column.Field[0].Name + "&0xFFFFFFFFFFFFFFF0 BETWEEN " + Value + " ";
                        break;

                    case TokenOperator.Not:
                        // Same day range as None. The NOT keyword comes from
                        // GenerateRequestFromColumn.
                        Result = Result + " (" + _Column.Field[0].Table + "." + _Column.Field[0].Name + "&0xFFFFFFFFFFFFFFF0 >= " + Value + " AND " + _Column.Field[0].Table + "." + _Column.Field[0].Name + "&0xFFFFFFFFFFFFFFF0 < " + Value2 + ") ";
                        break;

                    case TokenOperator.To:
                        // Closes the From fragment with the To day's next-day value. The joined
                        // text reads "(col&mask BETWEEN start AND end)".
                        Result = Result + " AND " + Value2 + ") ";
                        break;

                    case TokenOperator.None:
                    case TokenOperator.Or:
                        // Half-open day range for None and Or. Any other operator adds nothing.
                        Result = Result + " (" + _Column.Field[0].Table + "." + _Column.Field[0].Name + "&0xFFFFFFFFFFFFFFF0 >= " + Value + " AND " + _Column.Field[0].Table + "." + _Column.Field[0].Name + "&0xFFFFFFFFFFFFFFF0 < " + Value2 + ") ";
                        break;

                }
            }
            catch ( Exception ex ) 
            {
                Log.CLog.Log.AddException(m_LogType,ex);
            }
            return Result;
        }

        /// <summary>
        /// Création de la requete pour une colonne de type <see cref="ColumnType.Timecode"/>
        /// </summary>
        /// <param name="_Column">Colonne à traduire</param>
        /// <param name="_Value">Valeur du token courant</param>
        /// <param name="_PreviousOperator">l'opérateur du token précédent</param>
        /// <returns>Chaine SQL du token</returns>
        public static string GenerateRequestFromTimeCodeColumn(Column _Column, TimeCode _Value, TokenOperator _CurrentOperator, TokenOperator _PreviousOperator, Token _PreviousToken, bool _AllowNullValue)
        {
            // When true, full database timecode values (ToDB) are compared. When false, the
            // ToIRQUnit value is compared with the column divided by 16, modulo 51788160000.
            bool bUnit          = false;

            string sCmpValue= "";
            // The value is computed before the operator switch, and sCmpValue keeps it as a plain
            // number unless a case below rewrites it.
            ulong  Value    = 0;

            try
            {
                //On récupère la valeur du timecode sous forme de int64 afin de la comparer avec le TC de la BDD directement.


                if ( _Value.IsDateNull() )
                {
                    bUnit    = false;
                    Value   = _Value.ToIRQUnit();
                    sCmpValue = Value.ToString();
                }
                else
                {
                    bUnit    = true;
                    Value   = _Value.ToDB();
                    sCmpValue = Value.ToString();
                }
                
                switch ( _CurrentOperator )
                {
                    // From returns nothing. The whole range is produced by the following To value,
                    // which reads this value through _PreviousToken.
                    case TokenOperator.From:
                        sCmpValue = "";
                        break;

                    case TokenOperator.None:
                    case TokenOperator.Or:
                    // None, Or and Not all produce a one-second window starting at the value. For
                    // Not, the NOT written earlier negates that window.
                    case TokenOperator.Not:
                        string Element = "";

                        // A non-empty Function expression is used instead of Table.Name.
                        if ( _Column.Field[0].Function != string.Empty )
                        {
                            Element = _Column.Field[0].Function;
                        }
                        else
                        {
                            Element = _Column.Field[0].Table + "." + _Column.Field[0].Name;
                        }

                        //Nous avons besoin d'une amplitude d'une seconde dans le but de couvrir le cas ou l'utilisateur désire voir la totalitée de la minute
                        if (bUnit)
                        {
                            // A clone is made so that adding a second doesn't change _Value.
                            TimeCode TCEnd = (TimeCode)_Value.Clone();
                            TCEnd.AddSecond(1);
                            // With a date, the window runs from the ToDB value of the timecode to
                            // the ToDB value one second later.
                            sCmpValue = " (" + Element + " BETWEEN " + sCmpValue + " AND " + TCEnd.ToDB().ToString() + ") ";
                        }
                        else
                        {
                            if (_AllowNullValue)
                            {
                                //Nous avons besoin d'une amplitude d'une seconde dans le but de couvrir le cas où l'utilisateur désire voir la totalitée de la minute
                                sCmpValue = " ((((" + Element + " / 16) % 51788160000) BETWEEN " + sCmpValue + " AND " + (_Value.ToIRQUnit() + 1).ToString() + ") OR " + Element + " IS NULL)";
                            }
                            else
                            {
                                //Nous avons besoin d'une amplitude d'une seconde dans le but de couvrir le cas où l'utilisateur désire voir la totalitée de la minute
                                sCmpValue = " (((" + Element + " / 16) % 51788160000) BETWEEN " + sCmpValue + " AND " + (_Value.ToIRQUnit() + 1).ToString() + ")";
                            }
                        }
                        break;

                    case TokenOperator.To:
                        // tmp is the column expression, chosen the same way as Element above.
                        string tmp = string.Empty;

                        if ( _Column.Field[0].Function != string.Empty )
                        {
                            tmp = _Column.Field[0].Function;
                        }
                        else
                        {
                            tmp = _Column.Field[0].Table + "." + _Column.Field[0].Name;
                        }

                        // With no previous value token, sCmpValue stays the bare number computed
                        // before the switch.
                        if ( _PreviousToken != null )
                        {
                            string cmpBegin = "";
                            // The previous value must be a TimeCode. Any other type throws a cast
                            // exception, which is logged, and the bare number computed earlier is
                            // returned.
                            TimeCode TCValue = (TimeCode)_PreviousToken.Value;
                            // Unit comparison is used only when both ends lack a date. If either
                            // end has one, both ends are compared through ToDB.
                            if (_Value.IsDateNull() && TCValue.IsDateNull())
                            {
                                bUnit = false;
                                Value = _Value.ToIRQUnit();
                                sCmpValue = Value.ToString();
                                cmpBegin = TCValue.ToIRQUnit().ToString();
                            }
                            else
                            {
                                bUnit = true;
                                Value = _Value.ToDB();
                                sCmpValue = Value.ToString();
                                cmpBegin = TCValue.ToDB().ToString();
                            }
                            if ( bUnit )
                            {
                                // With dates the range is a plain inclusive BETWEEN from the From
                                // value to the To value.
                                sCmpValue = " (" + tmp  + " BETWEEN " + cmpBegin + "  AND " + sCmpValue + ") ";
                            }
                            else
                            {
                                // Without dates, a start later than the end means the range wraps
                                // past the end of the day. It is split into two BETWEEN tests
                                // joined by OR.
                                if (TCValue > _Value)
                                {
                                    TimeCode TCGreaterThanIterval = new TimeCode();
                                    // The split starts from a timecode set to zero. The first part
                                    // covers zero up to the To value, so for From 23:00 To 01:00
                                    // it covers 00:00 to 01:00.
                                    TCGreaterThanIterval.SetDateTime(0,0,0,0,false);
                                    sCmpValue = " (((" + tmp + " / 16) % 51788160000) BETWEEN " + TCGreaterThanIterval.ToIRQUnit() + "  AND " + sCmpValue + ") OR";
                                    TCGreaterThanIterval.AddDay(1);
                                    // AddDay(1) followed by subtracting 1 gives one step below the
                                    // next day's start, as TimeCode's subtraction defines that
                                    // step. The second part covers the From value up to this end
                                    // of day.
                                    TCGreaterThanIterval -= 1;
                                    sCmpValue = sCmpValue + " (((" + tmp + " / 16) % 51788160000) BETWEEN " + cmpBegin + "  AND " + TCGreaterThanIterval.ToIRQUnit() + ") ";
                                }
                                else
                                {
                                    // A start at or before the end needs only one BETWEEN on the
                                    // reduced column.
                                    sCmpValue = " (((" + tmp + " / 16) % 51788160000) BETWEEN " + cmpBegin + "  AND " + sCmpValue + ") ";
                                }
                                
                            }
                        }
                        break;
                }
            }
            catch ( Exception ex ) 
            {
                Log.CLog.Log.AddException(m_LogType,ex);
            }
            return sCmpValue;
        }

        /// <summary>
        /// Création de la requete pour une colonne de type <see cref="ColumnType.Status"/>
        /// </summary>
        /// <param name="_Column">Colonne à traduire</param>
        /// <param name="_Value">Valeur du token courant</param>
        /// <returns>Chaine SQL du token</returns>
        public static string GenerateRequestFromSendToColumn(Column _Column, SendToStatus _Value)
        {
            // TableTmp holds the closing parentheses that match the wrapper opened for the
            // column's name.
            string Result = "";
            string TableTmp = "";

            try
            {
                // On test si il ne s'agit pas de la requete la plus basique possible
                switch ( _Column.Name )
                {
                    case "Asset_Status":
                        Result += "Asset.ID IN (SELECT AssetItem.AssetID FROM AssetItem WHERE AssetItem.ID IN (";
                        TableTmp = "))";
                        break;

                    case "AssetItem_Status":
                        Result += "AssetItem.ID IN (";
                        TableTmp = ")";
                        break;
                    default:
                        Log.CLog.Log.AddError(m_LogType, "GenerateRequestFromSendToColumn> Table non reconnue (" + _Column.Field[0].Table + ")!!!");
                        break;
                }

                // On test tous les status possibles
                foreach ( eSendToStatus Statut in Enum.GetValues(typeof(eSendToStatus)) )
                {
                    // On test si le status est bien sélectionné
                    if ( ( _Value.ESendToStatus & Statut ) == Statut )
                    {
                        // On test si on est pas dans le cas Tous les serveurs
                        if ( _Value.TargetId == 0 )
                        {
                            // On test le statut StatusSending
                            switch ( Statut )
                            {
                                case eSendToStatus.In_Progress:
                                    // In progress and succeeded test bits 1 and 2 of XFileStatus.
                                    // Not sent means the field is NULL or zero.
                                    Result += "(SELECT ID FROM AssetItem WHERE OnLine = 1 AND ((XFileStatus & 1) != 0)) UNION ";
                                    break;

                                case eSendToStatus.Succeed:
                                    Result += "(SELECT ID FROM AssetItem WHERE OnLine = 1 AND ((XFileStatus & 2) != 0)) UNION ";
                                    break;

                                case eSendToStatus.Not_Sent:
                                    Result += "(SELECT ID FROM AssetItem WHERE OnLine = 1 AND (XFileStatus IS NULL OR XFileStatus = 0)) UNION ";
                                    break;
                            }
                        }

                        else
                        {
                            // Si l'on ne recherche pas le statut Non envoyé 
                            // On test si on est pas dans le cas tous les medias
                            if ( Statut != eSendToStatus.Not_Sent && (uint)Statut != 0 )
                            {
                                // On test si l'on recherche sur un serveur en particulier
                                if ( _Value.TargetId > 0 )
                                {
                                    Result += "SELECT TargetHistoryJob.ElementID FROM TargetHistoryJob WHERE TargetHistoryJob.ElementType IN (0, 9) AND TargetHistoryJob.TargetID = " + _Value.TargetId.ToString() + " AND (";
                                }

                                // On test si l'on recherche sur un storage en particulier
                                else if ( _Value.StorageID > 0 )
                                {
                                    Result += "SELECT TargetHistoryJob.ElementID FROM TargetHistoryJob WHERE TargetHistoryJob.ElementType IN (0, 9) AND TargetHistoryJob.DestinationStorageID = " + _Value.StorageID.ToString() + " AND (";
                                }

                                // Serveur gigabit seul
                                else
                                {
                                    Result += "SELECT TargetHistoryJob.ElementID FROM TargetHistoryJob WHERE TargetHistoryJob.ElementType IN (0, 9) AND TargetHistoryJob.DestinationStorageID = " + _Value.GigabitID.ToString() + " AND (";
                                }
                            }

                            switch ( Statut )
                            {
                                //Cas de recherche ET de non recherche
                                case eSendToStatus.Not_Sent | eSendToStatus.In_Progress:
                                    break;

                                case eSendToStatus.In_Progress: // non envoyé
                                    // In progress matches three job statuses joined by OR. Each
                                    // status case closes its header with " ) UNION " so the next
                                    // subquery can follow.
                                    Result += "TargetHistoryJob.Status = " + ( (int)StatusSending.BDD.Creation ).ToString() + " OR ";
                                    Result += "TargetHistoryJob.Status = " + ( (int)StatusSending.BDD.Processing ).ToString() + " OR ";
                                    Result += "TargetHistoryJob.Status = " + ( (int)StatusSending.BDD.ProcessingConfirm ).ToString() + " ) UNION ";
                                    break;

                                case eSendToStatus.Failled:
                                    // A failed job matches either of the two error statuses.
                                    Result += "TargetHistoryJob.Status = " + ( (int)StatusSending.BDD.CreationError ).ToString() + " OR ";
                                    Result += "TargetHistoryJob.Status = " + ( (int)StatusSending.BDD.ProcessingError ).ToString() + " ) UNION ";
                                    break;

                                case eSendToStatus.Succeed:
                                    // A succeeded job matches only the Ok status.
                                    Result += "TargetHistoryJob.Status = " + ( (int)StatusSending.BDD.Ok ).ToString() + " ) UNION ";
                                    break;

                                case eSendToStatus.Not_Sent:
                                    //Pour inverser la requête de sélection des cas voulus, on ajoute le code suivant avant la requête
                                    switch ( _Column.Name )
                                    {
                                        case "Asset_Status":
                                            Result = "Asset.ID NOT IN (SELECT AssetItem.AssetID FROM AssetItem WHERE AssetItem.ID IN (";
                                            break;

                                        case "AssetItem_Status":
                                            Result = "AssetItem.ID NOT IN (";
                                            break;
                                        default:
                                            Log.CLog.Log.AddError(m_LogType, "GenerateRequestFromSendToColumn> Table non reconnue (" + _Column.Field[0].Table + ")!!!");
                                            break;
                                    }

                                    //Première Requête : tous les éléments qui ont fait l'objet d'au moins d'une demande d'envoi
                                    if ( _Value.TargetId > 0 )
                                    {
                                        Result += "SELECT AssetItem.ID FROM AssetItem WHERE ID IN (SELECT DISTINCT ElementID FROM  TargetHistoryJob WHERE ElementID IS NOT NULL AND TargetID = " + _Value.TargetId.ToString() + ") UNION ";
                                    }
                                    else
                                    {
                                        Result += "SELECT AssetItem.ID FROM AssetItem WHERE ID IN (SELECT DISTINCT ElementID FROM  TargetHistoryJob WHERE ElementID IS NOT NULL AND DestinationStorageID = " + _Value.StorageID.ToString() + ") UNION ";
                                    }


                                    break;
                            }
                        }
                    }
                }

                // On supprime le dernier " UNION "
                Result = Result.Remove(Result.Length - 6, 6) + TableTmp;
            }
            catch ( Exception ex ) 
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }

            return Result;
        }

        /// <summary>
        /// Création de la requete pour une colonne de type <see cref="ColumnType.AssetItem"/>
        /// </summary>
        /// <param name="_Column">Colonne à traduire</param>
        /// <param name="_Value">Valeur du token courant</param>
        /// <returns>Chaine SQL du token</returns>
        public static string GenerateRequestFromAssetItemResumeColumn(Column _Column, AssetItemResume _Value)
        {
            // An empty result means the AssetItemResume filter adds no condition.
            string Result = "";

            try
            {
                // On test si il ne s'agit pas de la requête la plus basique possible
                if ( _Value.AssetItemResumeStatus != AssetItemResumeStatus.None )
                {
                    Result += _Column.Field[0].Table + ".ID IN (SELECT ID FROM Asset WHERE AssetItemResume & " + (int)_Value.Type;
                    if ( _Value.AssetItemResumeStatus == AssetItemResumeStatus.With )
                    {
                        // With requires every bit of Type to be set. For example, Type 3 gives
                        // "T.ID IN (SELECT ID FROM Asset WHERE AssetItemResume & 3 = 3)". Any
                        // other status uses "<>", which matches when at least one of those bits is
                        // missing.
                        Result += " = " + (int)_Value.Type + ")";
                    }
                    else
                    {
                        Result += " <> " + (int)_Value.Type + ")";
                    }
                }
            }
            catch ( Exception ex ) 
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }

            return Result;
        }

        /// <summary>
        /// Détermines if text contains magic characters bad for fulltext searching 
        /// </summary>
        /// <param name="_Value">Texte cible</param>
        /// <returns>Vrai s'il existe des caractères "problématiques"</returns>
        public static bool ContainsMagicChaf(string _Value)
        {
            bool bResult = false;
            try
            {
                // Returns true when the text holds any character of s_NoiseCharacter, or is
                // exactly "n", "nn", "d", "dd" or "~". A null value throws, is logged, and gives
                // false.
                if ( _Value.IndexOfAny( s_NoiseCharacter ) >= 0 
                    || _Value == "n" ||  _Value ==  "nn" || _Value ==  "d" || _Value ==  "dd"
                    || _Value == "~" )
                {
                    bResult = true;
                }
            }
            catch ( Exception ex ) 
            {
                Log.CLog.Log.AddException(m_LogType,ex);
            }

            return bResult;
        }

        /// <summary>
        /// "Protects" the value for a LIKE clause, escaping the ampersand ('&') which is used as escape char
        /// </summary>
        /// <param name="_Value">Value to be cleaned !</param>
        /// <returns>Filtered value</returns>
        public static string FilterProtectValue(string _Value)
        {
            // A null input makes Replace throw. The exception is logged and the input is returned
            // unchanged.
            string sValueFilter = _Value;
            try
            {
                // Modification de chaque '&' en '&&'
                sValueFilter = sValueFilter.Replace("&", "&&");
                // Protection de l'underscore contre un joker de type caractère unique
                sValueFilter = sValueFilter.Replace("_", "&_");
                // Protection du '%' contre un joker de type caractère multiple
                sValueFilter = sValueFilter.Replace("%", "&%");
                // Protection du '[' contre un classe de caractères
                sValueFilter = sValueFilter.Replace("[", "&[");
            }
            catch ( Exception ex ) 
            {
                Log.CLog.Log.AddException(m_LogType,ex);
            }

            return sValueFilter;
        }

        /// <summary>
        /// Builds "(SELECT main.pk FROM &lt;tables&gt; WHERE &lt;condition&gt; )". The table list
        /// starts with the main table, and ColumnFactory.GetJointuresColumn adds to it for this
        /// column. For example, main table Asset, key ID and condition C give "(SELECT Asset.ID
        /// FROM Asset ... WHERE C )".
        /// </summary>
        public static string FilterQuickTextSearchColumn(string _MainTableName, string _MainTablePKName, Column _Column, string _Condition)
        {
            string _SQLResult = "";
            List<string> _RequestList = new List<string>();
            List<string> _UnionList = new List<string>();

            try
            {
                // Only _Condition is placed in _UnionList, so the loop below writes one condition
                // and no AND.
                _UnionList.Add(_Condition);
                _RequestList.Add(_MainTableName);
                ColumnFactory.GetJointuresColumn(_MainTableName, _Column, _RequestList, false);

                _SQLResult += "(SELECT "+_MainTableName+"."+_MainTablePKName+" FROM ";
                // List entries are joined with single spaces, in the order they were added.
                foreach (string _TableName in _RequestList)
                {
                    _SQLResult += _TableName + " ";
                }
                _SQLResult = _SQLResult.TrimEnd(',') + " WHERE ";

                for (int i = 0; i < _UnionList.Count; i++)
                {
                    _SQLResult += _UnionList[i] + " ";
                    // An AND is written between conditions but not after the last one.
                    if (i < (_UnionList.Count - 1)) _SQLResult += "AND ";
                }
                _SQLResult += ")";
            }
            catch ( Exception ex )
            {
                // On failure the partial string built so far is returned.
                Log.CLog.Log.AddException(m_LogType, ex);
            }

            return _SQLResult;
        }

        /// <summary>
        /// Generates source code for a free search by text criteria over assets and their metadata for purpose of the Logger
        /// </summary>
        /// <param name="_Column">Column (metadata) where the research is made</param>
        /// <param name="_Value">Token value</param>
        /// <returns>SQL source code</returns>
        public static SQLTokenDetail FilterText(string _MainTableName, string _MainTablePKName, Column _Column, string _Value, List<string> _RequestListUnion, Token _Elem)
        {
            // _Colonne is the SQL expression that is compared. _TokenDetail records the table,
            // column, operator, value and SQL text for the caller.
            string _Colonne             = "";
            string _NonFiltereValue     = "";
            SQLTokenDetail _TokenDetail = null;
            try
            {
                // Created before any other step so that the catch can replace it with null.
                // Callers must therefore expect a null result on failure.
                _TokenDetail = new SQLTokenDetail();
                // Exceptions
                if ( _Column.ColumnName == ColumnName.Logsheet_Description )
                {
                    _Colonne = "Logsheet.Description";
                    _TokenDetail.Table = "Logsheet";
                    _TokenDetail.Colonne = "Description";
                }
                else if ( _Column.ColumnName == ColumnName.AssetItem_Storage )
                {
                    _Colonne = "Storage.Name";
                    _TokenDetail.Table = "Storage";
                    _TokenDetail.Colonne = "Name";
                }
                else if ( !_Column.Field[0].SearchFullText && _Column.Field[0].Function != "" )
                {
                    ColumnField _ColumnField = null;

                    if ( _Column.ColumnName == ColumnName.Asset_Storage && _Column.IsFieldOffline )
                    {
                        _ColumnField = _Column.FieldOffline[0];
                    }
                    else
                    {
                        _ColumnField = _Column.Field[0];
                    }

                    _Colonne = _ColumnField.Function;
                    _TokenDetail.Colonne = _ColumnField.Function;
                }
                else
                {
                    // Default case: the table-qualified column name, with Table and Colonne
                    // recorded separately.
                    _Colonne = _Column.Field[0].Table + "." + _Column.Field[0].Name;
                    _TokenDetail.Table = _Column.Field[0].Table;
                    _TokenDetail.Colonne = _Column.Field[0].Name;
                }

                // Surrounding double and single quotes are trimmed and inner single quotes are
                // doubled for the SQL literal. This unescaped copy is used for "=" comparisons.
                _NonFiltereValue = _Value.Trim('"', '\'').Replace("'", "''");
                // The same text is also escaped with FilterProtectValue for LIKE ... ESCAPE '&'.
                // For example, "\"a_b\"" gives a_b here and a&_b for LIKE.
                _Value = FilterProtectValue(_Value.Trim('"', '\'').Replace("'", "''"));

                if (_Column.ColumnName == ColumnName.AssetItem_ClipLouthID
                    || _Column.ColumnName == ColumnName.AssetItem_ClipMaterialID
                    || _Column.ColumnName == ColumnName.AssetItem_VarID
                    || _Column.ColumnName == ColumnName.PlaylistItem_UmID
                    || _Column.ColumnName == ColumnName.PlaylistItem_VarID
                    )
                {
                    // These identifier columns are matched without regard to case, by lowering the
                    // column expression and both forms of the value.
                    _Colonne = "LOWER(" + _Colonne + ")";
                    _Value = _Value.ToLower();
                    _NonFiltereValue = _NonFiltereValue.ToLower();
                }

                // Pas de jokers sur la recherche, mais recherche d'un mot exact
                if ( _Elem.Prefix == StringOption.Equals && _Elem.Prefix != StringOption.Wildcart && _Elem.Suffix != StringOption.Wildcart )
                {
                    // Exact match: prefix Equals with no wildcard. The trimmed column must equal
                    // the unescaped value.
                    _TokenDetail.Operator = eSQLTokenDetailOperator.Other;
                    _TokenDetail.Value = _NonFiltereValue;
                    _TokenDetail.SQL = "(RTRIM(" + _Colonne + ") = '" + _NonFiltereValue + "')";
                    // Each branch adds its own complete subquery to _RequestListUnion when the
                    // caller supplied a list.
                    if (_RequestListUnion!=null) _RequestListUnion.Add(FilterQuickTextSearchColumn(_MainTableName, _MainTablePKName, _Column, _TokenDetail.SQL ));
                }

                //
                // Jokers sur la première sélection
                //
                else if ( _Elem.Prefix != StringOption.Equals && _Elem.Prefix != StringOption.Wildcart && _Elem.Suffix != StringOption.Wildcart )
                {
                    if ( _Column.Field[0].SearchFullText )
                    {
                        // "Caractères parasites": il ne faut pas faire appel à la fonction candidate de FTS : CONTAINS()
                        //  Ceci est du à un problème de indexing server ...
                        //  Pour rappel : IS n'est pas répertorié ...
                        // Au lieu de cela, on communique avec le vieux LIKE pour quelque chose de plus sur ...
                        if ( ContainsMagicChaf( _Value ) )
                        {
                            _TokenDetail.Operator = eSQLTokenDetailOperator.Other;
                            // Matches the whole value, or the word with spaces around it, at the
                            // end after a space, or at the start before a space. For "news": col =
                            // 'news' OR LIKE '% news %' OR LIKE '% news' OR LIKE 'news %'.
                            _TokenDetail.SQL = "(" + _Colonne + " = '" + _NonFiltereValue + "' OR " + _Colonne + " LIKE '% " + _Value + " %' ESCAPE '&' OR " + _Colonne + " LIKE '% " + _Value + "' ESCAPE '&' OR " + _Colonne + " LIKE '" + _Value + " %' ESCAPE '&')";
                            if ( _RequestListUnion != null ) _RequestListUnion.Add( FilterQuickTextSearchColumn( _MainTableName, _MainTablePKName, _Column, _TokenDetail.SQL ) );
                        }
                        else
                        {
                            _TokenDetail.Operator = eSQLTokenDetailOperator.Contains;
                            // The value is quoted as a CONTAINS phrase, '"value"'. It is stored in
                            // Value so the caller can reuse it.
                            _TokenDetail.Value = "'\"" + _Value + "\"'";
                            _TokenDetail.SQL = "(contains (" + _Colonne + ", " + _TokenDetail.Value + "))";
                            if ( _RequestListUnion != null ) _RequestListUnion.Add( FilterQuickTextSearchColumn( _MainTableName, _MainTablePKName, _Column, _TokenDetail.SQL ) );
                        }
                    }
                    else
                    {
                        _TokenDetail.Operator = eSQLTokenDetailOperator.Other;
                        // Columns that are not full-text always use the LIKE word set.
                        _TokenDetail.SQL = "(" + _Colonne + " = '" + _NonFiltereValue + "' OR " + _Colonne + " LIKE '% " + _Value + " %' ESCAPE '&' OR " + _Colonne + " LIKE '% " + _Value + "' ESCAPE '&' OR " + _Colonne + " LIKE '" + _Value + " %' ESCAPE '&')";
                        if ( _RequestListUnion != null ) _RequestListUnion.Add( FilterQuickTextSearchColumn( _MainTableName, _MainTablePKName, _Column, _TokenDetail.SQL ) );
                    }
                }

                //
                //Jokers sur la deuxième sélection
                //
                else if ( _Elem.Prefix != StringOption.Equals && _Elem.Prefix != StringOption.Wildcart && _Elem.Suffix == StringOption.Wildcart )
                {
                    if ( _Column.Field[0].SearchFullText )
                    {
                        // "Caractères parasites": il ne faut pas faire appel à la fonction candidate de FTS : CONTAINS()
                        //  Ceci est du à un problème de indexing server ...
                        //  Pour rappel : IS n'est pas répertorié ...
                        // Au lieu de cela, on communique avec le vieux LIKE pour quelque chose de plus sur ...
                        if ( ContainsMagicChaf( _Value ) )
                        {
                            _TokenDetail.Operator = eSQLTokenDetailOperator.Other;
                            _TokenDetail.Value = _Value;
                            // Matches the value exactly or any text starting with it. Both sides
                            // use the escaped value here.
                            _TokenDetail.SQL = "(" + _Colonne + " = '" + _Value + "' OR " + _Colonne + " LIKE '" + _Value + "%' ESCAPE '&')";
                            if ( _RequestListUnion != null ) _RequestListUnion.Add( FilterQuickTextSearchColumn( _MainTableName, _MainTablePKName, _Column, _TokenDetail.SQL ) );
                        }
                        else
                        {
                            _TokenDetail.Operator = eSQLTokenDetailOperator.Contains;
                            // "value*" is a full-text prefix term inside the quoted CONTAINS
                            // argument.
                            _TokenDetail.Value = "'" + '"' + _Value + "*\"'";
                            _TokenDetail.SQL = "(contains (" + _Colonne + ", '" + '"' + _Value + "*\"'))";
                            if ( _RequestListUnion != null ) _RequestListUnion.Add( FilterQuickTextSearchColumn( _MainTableName, _MainTablePKName, _Column, _TokenDetail.SQL ) );
                        }
                    }
                    else
                    {
                        _TokenDetail.Operator = eSQLTokenDetailOperator.Other;
                        _TokenDetail.Value = _Value;
                        // Columns that are not full-text only check that the text starts with the
                        // value.
                        _TokenDetail.SQL = "(" + _Colonne + " LIKE '" + _Value + "%' ESCAPE '&')";
                        if ( _RequestListUnion != null ) _RequestListUnion.Add( FilterQuickTextSearchColumn( _MainTableName, _MainTablePKName, _Column, _TokenDetail.SQL ) );
                    }
                }
                //
                //Jokers sur un mot trouvé (~)
                //
                else
                {
                    // The trimmed column is matched with '%' added on each side that has a
                    // wildcard. For example, both wildcards with "ab" give "(RTRIM(col) LIKE
                    // '%ab%' ESCAPE '&')".
                    string strRequete = "(RTRIM(" + _Colonne + ") LIKE '";

                    if ( _Elem.Prefix == StringOption.Wildcart )
                    {
                        strRequete += "%";
                    }

                    strRequete += _Value;

                    if ( _Elem.Suffix == StringOption.Wildcart )
                    {
                        strRequete += "%";
                    }
                    _TokenDetail.Operator = eSQLTokenDetailOperator.Other;
                    _TokenDetail.Value = _Value;
                    _TokenDetail.SQL = strRequete + "' ESCAPE '&')";
                    if ( _RequestListUnion != null ) _RequestListUnion.Add( FilterQuickTextSearchColumn( _MainTableName, _MainTablePKName, _Column, _TokenDetail.SQL ) );
                }
            }
            catch ( Exception ex ) 
            {
                Log.CLog.Log.AddException(m_LogType,ex);
                // Null tells the caller that no token detail could be built. Any subquery already
                // added to _RequestListUnion stays there.
                _TokenDetail = null;
            }

            return _TokenDetail;
        }
        #endregion
    }
}
