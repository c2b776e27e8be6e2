/*
 * Maps lower-case clip filter column names to column descriptions and resolves names through that
 * table. Most entries point to a column path on AssetItem or Asset, with a parent parameter named
 * "aai" of type AssetAssetItem. Some entries use subclasses for timecodes, dates, durations and
 * enums. The Get* helpers build entries whose values come from another table or from SQL text. The
 * static table is filled once and shared by every instance, while each instance keeps its own list
 * of in/out column pairs. Before full-text search, FTSColumnOptimize replaces a request for both
 * "kw" and "participants" with "kwparticipants".
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TORBETOR.IPDirector.DataAccess.DAExpression;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.DataAccess.DACodecManager;

namespace TORBETOR.IPDirector.DataAccess.DAFilter.DAExpression
{
	internal class ClipColumnToProperty : ColumnToProperty
	{
		/// <summary>
		/// Runs once, before the class is first used, and fills the shared Dic table that GetByName
		/// reads. Keys must be lower case because GetByName lowercases the name before the lookup.
		/// Dictionary.Add throws on a duplicate key, so adding the same name twice would make the
		/// type fail to initialize.
		/// </summary>
		static ClipColumnToProperty()
		{
			Dic = new Dictionary<string, ColumnProperty>();

			// Each simple entry below gets this one ParamExpr as its parent, so all of their paths
			// start from the same AssetAssetItem parameter.
			ParamExpr aai = new ParamExpr() { Name = "aai", Type = typeof(AssetAssetItem) };
			Dic.Add("id", new ColumnProperty("AssetItem.Guid", aai));
			Dic.Add("assetid", new ColumnProperty("Asset.Guid", aai));
			Dic.Add("gangid", new ColumnProperty("Asset.GangGuid", aai)); 
			Dic.Add("name", new ColumnProperty("AssetItem.Name", aai));
			Dic.Add("lsmserialnum", new ColumnProperty("AssetItem.LsmSerialNum", aai));
			Dic.Add("lsmid", new ColumnProperty("AssetItem.LsmID", aai));
			Dic.Add("umid", new ColumnProperty("AssetItem.ClipLouthID", aai));
			Dic.Add("varid", new ColumnProperty("AssetItem.VarID", aai));
			Dic.Add("materialid", new ColumnProperty("AssetItem.ClipMaterialID", aai));
			Dic.Add("camerapref", new ColumnProperty("AssetItem.CameraPref", aai));
			Dic.Add("protected", new ColumnProperty("AssetItem.ProtectedStatus", aai));
			// "tcin" and "tcindate" use the same column, Asset.TCIn, but different property
			// classes, so one stored value can be filtered both as a timecode and as a date.
			Dic.Add("tcin", new TCColumnProperty("Asset.TCIn", aai));
			Dic.Add("tcindate", new TCDateColumnProperty("Asset.TCIn", aai));
			Dic.Add("tcout", new TCColumnProperty("Asset.TCOut", aai));
			Dic.Add("tcoutdate", new TCDateColumnProperty("Asset.TCOut", aai));
			Dic.Add("duration", new TCDurationColumnProperty("Asset.TCDuration", aai));
			Dic.Add("limitin", new TCColumnProperty("AssetItem.AssetItemTodLimitIn", aai));
			Dic.Add("limitindate", new TCDateColumnProperty("AssetItem.AssetItemTodLimitIn", aai));
			Dic.Add("limitout", new TCColumnProperty("AssetItem.AssetItemTodLimitOut", aai));
			Dic.Add("limitoutdate", new TCDateColumnProperty("AssetItem.AssetItemTodLimitOut", aai));
			Dic.Add("limitduration", new TCDurationColumnProperty("Asset.LimitDuration", aai));  
            Dic.Add("creationdate", new ColumnProperty("Asset.CreationDate", aai));
            Dic.Add("ltcin", new TCColumnProperty("AssetItem.AssetItemTodTCIn", aai));
            Dic.Add("ltcindate", new TCDateColumnProperty("AssetItem.AssetItemTodTCIn", aai));
            Dic.Add("ltcout", new TCColumnProperty("AssetItem.AssetItemTodTCOut", aai));
            Dic.Add("ltcoutdate", new TCDateColumnProperty("AssetItem.AssetItemTodTCOut", aai));
            // The "ltclimit*" names use the same AssetItem columns as "limitin" and "limitout"
            // above, so both spellings select the same data.
            Dic.Add("ltclimitin", new TCColumnProperty("AssetItem.AssetItemTodLimitIn", aai));
            Dic.Add("ltclimitindate", new TCDateColumnProperty("AssetItem.AssetItemTodLimitIn", aai));
            Dic.Add("ltclimitout", new TCColumnProperty("AssetItem.AssetItemTodLimitOut", aai));
            Dic.Add("ltclimitoutdate", new TCDateColumnProperty("AssetItem.AssetItemTodLimitOut", aai));
            Dic.Add("usertcin", new TCColumnProperty("AssetItem.AssetItemUserTCIn", aai));
            Dic.Add("usertcindate", new TCDateColumnProperty("AssetItem.AssetItemUserTCIn", aai));
            Dic.Add("usertcout", new TCColumnProperty("AssetItem.AssetItemUserTCOut", aai));
            Dic.Add("usertcoutdate", new TCDateColumnProperty("AssetItem.AssetItemUserTCOut", aai));
            Dic.Add("userlimitin", new TCColumnProperty("AssetItem.AssetItemUserLimitIn", aai));
            Dic.Add("userlimitindate", new TCDateColumnProperty("AssetItem.AssetItemUserLimitIn", aai));
            Dic.Add("userlimitout", new TCColumnProperty("AssetItem.AssetItemUserLimitOut", aai)); 
            Dic.Add("userlimitoutdate", new TCDateColumnProperty("AssetItem.AssetItemUserLimitOut", aai));
            Dic.Add("level", new ColumnProperty("Asset.InterestLevel", aai));
            // EnumColumnProperty also records the enum type that belongs to the column, here
            // CIPRemoteConstants.AssetItemType.
            Dic.Add("type", new EnumColumnProperty("AssetItem.Type", aai, typeof(CIPRemoteConstants.AssetItemType)));
			Dic.Add("primarytctype", new EnumColumnProperty("Asset.PrimaryType", aai, typeof(CIPRemoteConstants.TC_PRIMARY)));
			Dic.Add("mode", new EnumColumnProperty("AssetItem.Mode", aai, typeof(CIPRemoteConstants.Mode)));
			Dic.Add("tapeid", new ColumnProperty("Asset.TapeID", aai));
			Dic.Add("sourcename", new ColumnProperty("AssetItem.SourceName", aai));
			// Each call to a Get* helper builds a new ComplexColumnProperty, which is stored under
			// its name just like the simple entries.
			Dic.Add("storagename", GetStorageName());
			Dic.Add("slsmtype", new EnumColumnProperty("AssetItem.NbChannelAV", aai, typeof(CIPRemoteConstants.AssetItemSLSMType)));
			Dic.Add("filename", new ColumnProperty("AssetItem.Filename", aai));
			Dic.Add("fillkeytype", new EnumColumnProperty("Asset.FillAndKeyType", aai, typeof(CIPRemoteConstants.FillAndKeyType)));
			Dic.Add("owner", GetOwner());
			Dic.Add("inbins", GetInBins());
			Dic.Add("createdinipedit", new ColumnProperty("AssetItem.CreatedForTimeLine", aai));
			Dic.Add("aspectratio", new ColumnProperty("AssetItem.AspectRatio", aai));
            Dic.Add("videoformat", new ColumnProperty("AssetItem.IpdVideoFormat", aai));
			Dic.Add("videocodec", new ColumnProperty("AssetItem.VideoCompressionType", aai));
			Dic.Add("videobitrate", new ColumnProperty("AssetItem.VideoCompressionRate", aai));
			Dic.Add("audiotype", new ColumnProperty("AssetItem.AudioType", aai));
			Dic.Add("vbi", new ColumnProperty("AssetItem.VBI", aai));
			Dic.Add("purgedate", new ColumnProperty("AssetItem.PurgeDate", aai));
			Dic.Add("masterasset", new ColumnProperty("AssetItem.IsMaster", aai));
			Dic.Add("kw", GetAssetKW());
			Dic.Add("participants", GetAssetParticipant());
			Dic.Add("kwparticipants", GetAssetKWParticipant());
			Dic.Add("online", new ColumnProperty("AssetItem.Online", aai));
			Dic.Add("status", new ColumnProperty("AssetItem.Status", aai));
			Dic.Add("fullfilepath", GetFullFilePath());
			Dic.Add("profilename", GetProfileName());
			Dic.Add("category", GetCategory());  
			Dic.Add("is3d", new ColumnProperty("AssetItem.Is3D", aai));
            Dic.Add("contenttype", new EnumColumnProperty("Asset.ContentType", aai, typeof(DAIpDirectorContentType)));
            Dic.Add("gangpos", new ColumnProperty("Asset.MSListPos", aai));
		}

        /// <summary>
        /// Any name that starts with this prefix, ignoring case, counts as a UF column:
        /// "Metadata.Title" gives true, and "title" gives false.
        /// </summary>
        protected static readonly string METADATAPREFIX = "metadata.";

		/// <summary>
		/// Each instance builds its own twin list that pairs lower and upper bound names: "tcin"
		/// with "tcout", and "limitin" with "limitout".
		/// </summary>
		public ClipColumnToProperty() : base()
		{
            this.twinColumns_ = new List<TwinColumn>();
            this.twinColumns_.Add(new TwinColumn() { BorneIn = "tcin", BorneOut = "tcout" });
            this.twinColumns_.Add(new TwinColumn() { BorneIn = "limitin", BorneOut = "limitout" }); 
		}

        /// <summary>
        /// A null name returns false instead of throwing.
        /// </summary>
        public override bool IsUFColumn(string _name)
        {
            if (_name == null)
                return false;
            return _name.ToLower().StartsWith(METADATAPREFIX);
        }

        /// <summary>
        /// Only the static constructor assigns this, because the setter is private.
        /// </summary>
        internal static Dictionary<string, ColumnProperty> Dic
        {
            get;
            private set;
        }

        /// <summary>
        /// Lookup ignores case. "TCIn" becomes "tcin" and returns the TCColumnProperty for
        /// Asset.TCIn. A name that is not in Dic goes to the base class with its original casing,
        /// and a null name throws before any lookup.
        /// </summary>
        public override ColumnProperty GetByName(string _name)
        {
            if (_name == null)
                throw new ArgumentNullException("Column name may not be null");

            string lowerName = _name.ToLower();
          
            if (!ClipColumnToProperty.Dic.ContainsKey(lowerName))
                return base.GetByName(_name);

            return ClipColumnToProperty.Dic[lowerName];
        }

       /// <summary>
       /// The third argument is join text that contains the #table# and [&gt;Name&lt;] markers.
       /// This class passes the text on unchanged, and the last argument is "id" for each helper in
       /// this class.
       /// </summary>
       protected static ComplexColumnProperty GetProfileName()
        {
            return new ComplexColumnProperty("Profile", "Name", "INNER JOIN [>Asset<] a ON #table#.Id = a.ProfileId WHERE a.id = [Asset].Id", null, "id");
        }

        protected static ComplexColumnProperty GetStorageName()
        {
            return new ComplexColumnProperty("Storage", "Name", "INNER JOIN [>AssetItem<] ai ON #table#.Id = ai.StorageId WHERE ai.id = [AssetItem].Id ", null, "id");
        }


		/// <summary>
		/// Owner has no table or column name and gives the same GetAssetItemOwner call in both SQL
		/// arguments.
		/// </summary>
		protected static ComplexColumnProperty GetOwner()
		{
            return new ComplexColumnProperty(null, null, @"[dbo].[GetAssetItemOwner]([AssetItem].Id)", @"[dbo].[GetAssetItemOwner]([AssetItem].Id)", "id");
		}

        /// <summary>
        /// The join finds every bin that holds the asset through BinElem rows with ElemType 0. The
        /// second query returns only one of them, the bin name that comes first in sort order.
        /// </summary>
        protected static ComplexColumnProperty GetInBins()
        {
            return new ComplexColumnProperty("Bin", "name", "INNER JOIN [>BinElem<] be on #table#.id = be.BinId AND be.ElemType = 0 WHERE be.ElemId = [Asset].id ", "SELECT top 1 [Bin].name FROM Bin INNER JOIN [BinElem] be on [Bin].id = be.BinId AND be.ElemType = 0 WHERE be.ElemId = [Asset].id order by [Bin].name", "id");
        }

        /// <summary>
        /// The KW enum value is cast to byte and written into the SQL as a number. It both filters
        /// Keyword.Type and is passed to the concat function together with the asset id and 100.
        /// </summary>
        protected static ComplexColumnProperty GetAssetKW()
        {
            return new ComplexColumnProperty("Keyword", "value", "INNER JOIN [>AssetKeyword<] on #table#.id = [>AssetKeyword<].KeywordID WHERE #table#.Type = " + (byte)CIPRemoteConstants.KeywordType.KW + " AND [>AssetKeyword<].AssetID = [Asset].id ", @"[dbo].[TorbetorFct_GetAssetKWsConcat]([Asset].id," + (byte)CIPRemoteConstants.KeywordType.KW + ",100)", "id");
        }

        protected static ComplexColumnProperty GetAssetParticipant()
        {
            return new ComplexColumnProperty("Keyword", "value", "INNER JOIN [>AssetKeyword<] on #table#.id = [>AssetKeyword<].KeywordID WHERE #table#.Type = " + (byte)CIPRemoteConstants.KeywordType.PARTICIPANTS + " AND [>AssetKeyword<].AssetID = [Asset].id ", @"[dbo].[TorbetorFct_GetAssetKWsConcat]([Asset].id," + (byte)CIPRemoteConstants.KeywordType.PARTICIPANTS + ",100)", "id");
        }

        /// <summary>
        /// Unlike "kw" and "participants", this join has no Keyword.Type condition. The concat
        /// expression passes the KW type value.
        /// </summary>
        protected static ComplexColumnProperty GetAssetKWParticipant()
        {
            return new ComplexColumnProperty("Keyword", "value", "INNER JOIN [>AssetKeyword<] on #table#.id = [>AssetKeyword<].KeywordID WHERE [>AssetKeyword<].AssetID = [Asset].id ", @"[dbo].[TorbetorFct_GetAssetKWsConcat]([Asset].id," + (byte)CIPRemoteConstants.KeywordType.KW + ",100)", "id");
        }

        /// <summary>
        /// Full path and category use the three-argument constructor, which takes only a table, a
        /// column and a condition or join.
        /// </summary>
        protected static ComplexColumnProperty GetFullFilePath()
		{
            return new ComplexColumnProperty("MediaItem", "FullPath", "WHERE [AssetItem].MediaItemId = [MediaItem].id");
 		}
        protected static ComplexColumnProperty GetCategory()
        {
            return new ComplexColumnProperty("Category", "Name", "INNER JOIN [>Asset<] a on #table#.Id = a.Category WHERE a.id = [Asset].id");
        }

        public override List<TwinColumn> TwinColumns
        {
            get
            {
                return this.twinColumns_;
            }
        }
        /// <summary>
        /// Each read of this property returns a new delegate. Calling it fills a new list through
        /// DAStatic.Instance.FilterColumnsList. A message that is not blank is thrown as an
        /// Exception; otherwise the list is returned, possibly empty.
        /// </summary>
        public override Func<string, List<IDAColumn>> GetIPDColumnForWSColumn
        {
            get
            {
                return new Func<string, List<IDAColumn>>(
                    delegate(string x)
                    {
                        List<IDAColumn> Lc = new List<IDAColumn>();
                        string xmsg = DAStatic.Instance.FilterColumnsList.GetIPDColumnForWSClipColumn(x, Lc);
                        if (!string.IsNullOrWhiteSpace(xmsg))
                            throw new Exception(xmsg);
                        return Lc;
                    }
                    );
            }
        }
        /// <summary>
        /// Set in the constructor. TwinColumns returns this same list object rather than a copy, so
        /// a caller that changes it changes it for this instance.
        /// </summary>
        protected List<TwinColumn> twinColumns_;

        /// <summary>
        /// Takes the base result and changes that list in place. For example, ["KW",
        /// "Participants", "name"] first has both keyword names removed, ignoring case, and then
        /// "kwparticipants" is added, giving ["name", "kwparticipants"]. If only one of the two
        /// names is present, the list is returned unchanged.
        /// </summary>
        public override List<string> FTSColumnOptimize(List<string> _columns)
        {
            List<string> _rCols = base.FTSColumnOptimize(_columns);
            if (_rCols.Select(x => x.ToLower()).Contains("kw"))
            {
                if (_rCols.Select(x => x.ToLower()).Contains("participants"))
                {
                    _rCols.RemoveAll(x => String.Compare(x, "kw", true) == 0 || String.Compare(x, "participants", true) == 0);
                    _rCols.Add("kwparticipants");
                }
            }
            return _rCols;
        }
	}
}
