namespace TORBETOR.IPDirector.DataAccess.DAFilter.DAExpression
{
    using TORBETOR.IPDirector.DataAccess;
    using TORBETOR.IPDirector.DataAccess.DAExpression;
    using TORBETOR.IPDirector.DataAccess.DAFilter;
    using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
    using System;
    using System.Collections.Generic;
    using System.Linq;

    internal class LogsheetLogColumnToProperty : ColumnToProperty
    {
        public static readonly string LOG_METADATA_PREFIX = "Log.Metadata.".ToLower();
        public static readonly string LOGSHEET_METADATA_PREFIX = "Logsheet.Metadata.".ToLower();

        internal static Dictionary<string, ColumnProperty> Dic { get; private set; }

        static LogsheetLogColumnToProperty()
        {
            Dic = new Dictionary<string, ColumnProperty>();
            ParamExpr param = new ParamExpr { Name = "lsl", Type = typeof(LogsheetLog) };

            Dic.Add("logsheet.name", new ColumnProperty("Logsheet.Name", param));
            Dic.Add("logsheet.description", new ColumnProperty("Logsheet.Description", param));
            Dic.Add("logsheet.date", new ColumnProperty("Logsheet.Date", param));

            Dic.Add("primarytc", new TCColumnProperty("Log.TimeCodePrimary", param));
            Dic.Add("color", new EnumColumnProperty("Log.HighlightColor", param, typeof(CIPRemoteConstants.LogColor)));
            Dic.Add("description", new ColumnProperty("Log.Description", param));
            Dic.Add("level", new ColumnProperty("Log.InterestLevel", param));
            Dic.Add("primarytcdate", new TCDateColumnProperty("Log.TimeCodePrimary", param));
            Dic.Add("tctod", new TCColumnProperty("Log.TimeCodeTod", param));
            Dic.Add("tctoddate", new TCDateColumnProperty("Log.TimeCodeTod", param));
            Dic.Add("tcuser", new TCColumnProperty("Log.TimeCodeUser", param));
            Dic.Add("tcuserdate", new TCDateColumnProperty("Log.TimeCodeUser", param));
            Dic.Add("kw", GetLogKW());
            Dic.Add("participants", GetLogParticipant());
            Dic.Add("kwparticipants", GetLogKWParticipant());
            Dic.Add("logsheet.kw", GetLogsheetKW());
            Dic.Add("logsheet.participants", GetLogsheetParticipant());
            Dic.Add("logsheet.kwparticipants", GetLogsheetKWParticipant());
            Dic.Add("associatedclips", GetAssociatedClips());
            Dic.Add("published", GetPublished());
            Dic.Add("owner", GetOwner());
            Dic.Add("tapeid", new ColumnProperty("Log.TapeID", param));
            Dic.Add("profileak", GetProfileAK());
            Dic.Add("logsheet.profileuf", GetProfileUF());
            Dic.Add("logsheet.profilename", new ColumnProperty("Logsheet.MetaProfileName", param));
            Dic.Add("profilename", GetLogProfileName());  
        }
        
        public override bool IsUFColumn(string _name)
        {
            if(_name == null)
            {
                return false;
            }
            if(_name.ToLower().StartsWith(LOG_METADATA_PREFIX))
            {
                return true;
            }
            if(_name.ToLower().StartsWith(LOGSHEET_METADATA_PREFIX))
            {
                return true;
            }
            return false;
        }

        public override ColumnProperty GetByName(string _name)
        {
            if(_name == null)
            {
                throw new ArgumentNullException("Column name may not be null");
            }

            string lowerName = _name.ToLower();

            if(!Dic.ContainsKey(lowerName))
            {
                return base.GetByName(lowerName);
            }

            return Dic[lowerName];
        }

        public static ComplexColumnProperty GetLogKW()
        {
            return new ComplexColumnProperty("Keyword",
                "value",
                "LEFT JOIN [>LogKeyWord<] ON #table#.id=[>LogKeyWord<].kwid AND #table#.Type = " + (byte)CIPRemoteConstants.DictKWType.KeyWord + " AND [>LogKeyWord<].LogID = [Log].id",
                string.Format("[>dbo<].[>TorbetorFct_GetLogKWsConcat<]([Log].id,{0})", (byte)CIPRemoteConstants.DictKWType.KeyWord),
                "id");
        }

        public static ComplexColumnProperty GetLogParticipant()
        {
            return new ComplexColumnProperty(
                            "Keyword",
                            "value",
                            "LEFT JOIN [>LogKeyWord<] ON #table#.id=[>LogKeyWord<].kwid AND #table#.Type = " + (byte)CIPRemoteConstants.DictKWType.Participants + " AND [>LogKeyWord<].LogID = [Log].id",
                            string.Format("[>dbo<].[>TorbetorFct_GetLogKWsConcat<]([Log].id,{0})", (byte)CIPRemoteConstants.DictKWType.Participants),
                            "id");
        }

        public static ComplexColumnProperty GetLogKWParticipant()
        {
            return new ComplexColumnProperty(
                            "Keyword",
                            "value",
                            "LEFT JOIN [>LogKeyWord<] ON #table#.id=[>LogKeyWord<].kwid AND [>LogKeyWord<].LogID = [Log].id",
                            string.Format("[>dbo<].[>TorbetorFct_GetLogKWsConcat<]([Log].id,{0})", (byte)CIPRemoteConstants.DictKWType.Participants),
                            "id");
        }

        public static ComplexColumnProperty GetLogsheetKW()
        {
            return new ComplexColumnProperty(
                            "Keyword",
                            "value",
                            "LEFT JOIN [>LogsheetKeyWord<] ON #table#.id=[>LogsheetKeyWord<].kwid AND #table#.Type = " + (byte)CIPRemoteConstants.DictKWType.KeyWord + " AND [>LogsheetKeyWord<].LogsheetID = [Logsheet].id",
                            string.Format("[>dbo<].[>TorbetorFct_GetLogsheetKWsConcat<]([Logsheet].id,{0})", (byte)CIPRemoteConstants.DictKWType.KeyWord),
                            "id");
        }

        public static ComplexColumnProperty GetLogsheetParticipant()
        {
            return new ComplexColumnProperty(
                            "Keyword",
                            "value",
                            "LEFT JOIN [>LogsheetKeyWord<] ON #table#.id=[>LogsheetKeyWord<].kwid AND #table#.Type = " + (byte)CIPRemoteConstants.DictKWType.Participants + " AND [>LogsheetKeyWord<].LogsheetID = [Logsheet].id",
                            string.Format("[>dbo<].[>TorbetorFct_GetLogsheetKWsConcat<]([Logsheet].id,{0})", (byte)CIPRemoteConstants.DictKWType.Participants),
                            "id");
        }

        public static ComplexColumnProperty GetLogsheetKWParticipant()
        {
            return new ComplexColumnProperty(
                            "Keyword",
                            "value",
                            "LEFT JOIN [>LogsheetKeyWord<] ON #table#.id=[>LogsheetKeyWord<].kwid AND [>LogsheetKeyWord<].LogsheetID = [Logsheet].id",
                            string.Format("[>dbo<].[>TorbetorFct_GetLogsheetKWsConcat<]([Logsheet].id,{0})", (byte)CIPRemoteConstants.DictKWType.Participants),
                            "id");
        }

        public static ComplexColumnProperty GetAssociatedClips()
        {
            string expr = "dbo.TorbetorFct_NbLogAssociatedClips([Log].Id)";
            return new ComplexColumnProperty(
                null,
                null,
                expr,
                expr,
                "id");
        }

        public static ComplexColumnProperty GetPublished()
        {
            return new ComplexColumnProperty(
                "VLogsheetPublished",
                "Published",
                "INNER JOIN [>Logsheet<] ON #table#.LogsheetID = [Logsheet].Id",
                null,
                "id");
        }

        public static ComplexColumnProperty GetOwner()
        {
            return new ComplexColumnProperty(
                "Users",
                "Login",
                "INNER JOIN [>LogAccess<] ON #table#.Id = UserId WHERE [>LogAccess<].LogId = [Log].Id AND [>LogAccess<].IsProprio = 1",
                null,
                "id");
        }

        public static ComplexColumnProperty GetProfileAK()
        {
            return new ComplexColumnProperty(
                "Profile",
                "Name",
                "INNER JOIN [>Logsheet<] l ON #table#.Id = l.AKProfileId WHERE l.ID = [Logsheet].Id ",
                null,
                "id");
        }

        public static ComplexColumnPropertyList GetProfileUF()
        {
            return new ComplexColumnPropertyList { List = new List<ComplexColumnProperty> { GetProfileName(), GetProfileAK() } };
        }

        public static ComplexColumnProperty GetProfileName()
        {
            return new ComplexColumnProperty(
                "Profile",
                "Name",
                "INNER JOIN [>Logsheet<] l ON #table#.Id = l.ProfileId WHERE l.ID = [Logsheet].Id ",
                null,
                "id");
        }

        public static ComplexColumnProperty GetLogProfileName()
        {
            return new ComplexColumnProperty(
                "Profile",
                "Name",
                "INNER JOIN [>Log<] l ON #table#.Id = l.ProfileId WHERE l.ID = [Log].Id ",
                null,
                "id");
        }

        public override List<TwinColumn> TwinColumns { get { return new  List<TwinColumn>() ; } }
        public override Func<string, List<IDAColumn>> GetIPDColumnForWSColumn { get { return (x) => DAStatic.Instance.FilterColumnsList.GetIPDColumnForWSLogColumn_TE(new List<string>{x}); } }
        public override List<string> FTSColumnOptimize(List<string> _columns)
        {
            List<string> res = base.FTSColumnOptimize(_columns);

            if (res.Select(c => c.ToLower()).Contains("logsheet.kw") && res.Select(c => c.ToLower()).Contains("logsheet.participants"))
            {
                res.RemoveAll(x => string.Compare(x, "logsheet.kw", true) == 0 || string.Compare(x, "logsheet.participants", true) == 0);
                res.Add("logsheet.kwparticipants");
            }

            if (res.Select(c => c.ToLower()).Contains("kw") && res.Select(c => c.ToLower()).Contains("participants"))
            {
                res.RemoveAll(x => string.Compare(x, "kw", true) == 0 || string.Compare(x, "participants", true) == 0);
                res.Add("kwparticipants");
            }
            return res;
        }
    }
}
