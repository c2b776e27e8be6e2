/*
 * Defines a fixed set of named text entries for a grid view. Each public static field pairs a key
 * string with a default English text and hands both to the JallaDexDefinition base constructor.
 * The outer class holds column headers, the "No ..." texts and the column organizer's captions.
 * The nested Menu, InfoMsg and ErrorMsg classes hold menu, information and error texts in the same
 * shape. Callers reach an entry through its field, such as GridControl.COLUMN_NAME or
 * GridControl.ErrorMsg.MOVINGCOLUMN, and C# static field initializers build each class's fields in
 * the order written, before any of them is first used.
 */
using System;

namespace JallaDex
{
	/// <summary>
	/// The Serializable attribute applies to this class alone, which is why each nested class below
	/// carries its own: attributes on a containing type do not carry over to nested types.
	/// </summary>
	[Serializable]
	public class GridControl : JallaDexDefinition
	{
#region -------------------------Constructors--------- (JallaDexDefinition)
		/// <summary>
		/// Being private, this constructor lets only the field initializers below create
		/// GridControl instances, so a new column text means a new field here. Both strings go to
		/// the base class as given: the first is the key, and every key in this file starts with
		/// GRIDCTRL_, while the second is the default text.
		/// </summary>
		private GridControl(string _ID_Rsx,string _DefaultString)
			: base(_ID_Rsx,_DefaultString)
		{
		}
		
		/// <summary>
		/// The NO_ entries use a GRIDCTRL_NO_ key prefix apart from the COLUMN_ entries. For
		/// example, NO_TCIN ("No TC IN") and COLUMN_TCIN ("T/C IN") are separate keys, so changing
		/// the text behind one leaves the other as it is.
		/// </summary>
		public static GridControl NO_TCIN				= new GridControl("GRIDCTRL_NO_TCIN","No TC IN");
		public static GridControl NO_DURATION			= new GridControl("GRIDCTRL_NO_DURATION","No Duration");
		public static GridControl NO_STATUS				= new GridControl("GRIDCTRL_NO_STATUS","No status");
		public static GridControl NO_LSMID				= new GridControl("GRIDCTRL_NO_LSMID","No LSM ID");

		/// <summary>
		/// These three keys carry no COLUMN_ part. Going by their default texts, they caption a
		/// columns organizer with a column-name header and a visibility header.
		/// </summary>
		public static GridControl ORGCAPTION			= new GridControl("GRIDCTRL_ORGCAPTION","Columns organizer");
		public static GridControl COLUMNNAME			= new GridControl("GRIDCTRL_COLUMNNAME","Column name");
		public static GridControl VISIBLE				= new GridControl("GRIDCTRL_VISIBLE","Visible");

		//*** Columns Name
		public static GridControl COLUMN_THUMBNAIL		= new GridControl("GRIDCTRL_COLUMN_THUMBNAIL","Thumbnail");
		public static GridControl COLUMN_KEYTTHUMBNAIL  = new GridControl("GRIDCTRL_COLUMN_KEYTTHUMBNAIL","Key Thumbnail");
		public static GridControl COLUMN_NAME			= new GridControl("GRIDCTRL_COLUMN_NAME","Name");
		public static GridControl COLUMN_LSMID			= new GridControl("GRIDCTRL_COLUMN_LSMID","LSM ID");
        public static GridControl COLUMN_IDMATERIAL = new GridControl("GRIDCTRL_COLUMN_IDMATERIAL", "Material ID");
        /// <summary>
        /// The field name and key differ here: the field is COLUMN_IDLOUTH but the key is
        /// GRIDCTRL_COLUMN_UMID, so a search for the key by field name misses it. COLUMN_KEYLOUTHID
        /// and COLUMN_SOURCELOUTHID follow the same pattern, with keys ending KEYUMID and
        /// SOURCEUMID.
        /// </summary>
        public static GridControl COLUMN_IDLOUTH		   = new GridControl("GRIDCTRL_COLUMN_UMID","UmID");
        public static GridControl COLUMN_VARID          = new GridControl("GRIDCTRL_COLUMN_VARID","Var ID");
        public static GridControl COLUMN_CAMPREF		= new GridControl("GRIDCTRL_COLUMN_CAMPREF","Cam Pref");
		public static GridControl COLUMN_STATUS			= new GridControl("GRIDCTRL_COLUMN_STATUS","Status");
        public static GridControl COLUMN_STORAGE        = new GridControl("GRIDCTRL_COLUMN_STORAGE","Storage");
        public static GridControl COLUMN_LEVEL			= new GridControl("GRIDCTRL_COLUMN_LEVEL","Level");
		public static GridControl COLUMN_DURATION		= new GridControl("GRIDCTRL_COLUMN_DURATION","Duration");
		public static GridControl COLUMN_TCIN			= new GridControl("GRIDCTRL_COLUMN_TCIN","T/C IN");
		public static GridControl COLUMN_TCOUT			= new GridControl("GRIDCTRL_COLUMN_TCOUT","T/C OUT");
		public static GridControl COLUMN_LIMITIN		= new GridControl("GRIDCTRL_COLUMN_LIMITIN","Limit IN");
		public static GridControl COLUMN_LIMITOUT		= new GridControl("GRIDCTRL_COLUMN_LIMITOUT","Limit OUT");
		/// <summary>
		/// Limit Duration completes the Limit IN and Limit OUT pair just as COLUMN_DURATION does
		/// for T/C IN and T/C OUT. Each of the five has its own key, so their texts can change one
		/// at a time.
		/// </summary>
		public static GridControl COLUMN_LIMITDURATION	= new GridControl("GRIDCTRL_COLUMN_LIMITDURATION","Limit Duration");
		public static GridControl COLUMN_CLIPLIST		= new GridControl("GRIDCTRL_COLUMN_CLIPLIST","Clip List");
		public static GridControl COLUMN_SOURCENAME		= new GridControl("GRIDCTRL_COLUMN_SOURCENAME","Source Name");
		public static GridControl COLUMN_TYPE			= new GridControl("GRIDCTRL_COLUMN_TYPE","Type");
		public static GridControl COLUMN_KW				= new GridControl("GRIDCTRL_COLUMN_KW","Keywords");
		public static GridControl COLUMN_CREATIONDATE	= new GridControl("GRIDCTRL_COLUMN_CREATIONDATE","Creation Date");
		public static GridControl COLUMN_ASPECTRATIO	= new GridControl("GRIDCTRL_COLUMN_ASPECTRATIO","Aspect Ratio");
		public static GridControl COLUMN_VIDEOFORMAT	= new GridControl("GRIDCTRL_COLUMN_VIDEOFORMAT","Video Format");
		public static GridControl COLUMN_VIDEOCOMPRESSTYPE	= new GridControl("GRIDCTRL_COLUMN_VIDEOCOMPRESSTYPE","Video Codec");
		public static GridControl COLUMN_VIDEOCOMPRESSRATE	= new GridControl("GRIDCTRL_COLUMN_VIDEOCOMPRESSRATE","Video Bitrate");
        public static GridControl COLUMN_AUDIOTYPE = new GridControl("GRIDCTRL_COLUMN_AUDIOTYPE", "Audio Type");
        public static GridControl COLUMN_AUDIONFREQ = new GridControl("GRIDCTRL_COLUMN_AUDIONFREQ", "Audio Frequency");
		public static GridControl COLUMN_AUDIOCOMPRESS	= new GridControl("GRIDCTRL_COLUMN_AUDIOCOMPRESS","Audio Codec");
		public static GridControl COLUMN_SESSIONNAME	= new GridControl("GRIDCTRL_COLUMN_SESSIONNAME","Session Name");
		public static GridControl COLUMN_SESSIONDESC	= new GridControl("GRIDCTRL_COLUMN_SESSIONDESC","Session Description");
		public static GridControl COLUMN_SESSIONDATE	= new GridControl("GRIDCTRL_COLUMN_SESSIONDATE","Session Date");
		public static GridControl COLUMN_SESSIONKW		= new GridControl("GRIDCTRL_COLUMN_SESSIONKW","Session Keywords");
		public static GridControl COLUMN_KEYLOUTHID	= new GridControl("GRIDCTRL_COLUMN_KEYUMID","Key UmID");
		public static GridControl COLUMN_OWNER			= new GridControl("GRIDCTRL_COLUMN_OWNER","Owner");
		public static GridControl COLUMN_PUBLISHED		= new GridControl("GRIDCTRL_COLUMN_PUBLISHED","Published");
		public static GridControl COLUMN_XFILE			= new GridControl("GRIDCTRL_COLUMN_XFILE","X-File Status");
		public static GridControl COLUMN_MODE			= new GridControl("GRIDCTRL_COLUMN_MODE","Hi-Lo");
		public static GridControl COLUMN_ROLE			= new GridControl("GRIDCTRL_COLUMN_ROLE","Main/Backup");
		public static GridControl COLUMN_SOURCEDESC		= new GridControl("GRIDCTRL_COLUMN_SOURCEDESC","Source Description");
		/// <summary>
		/// COLUMN_TC and COLUMN_LOGTC further down both default to "T/C" yet have distinct keys.
		/// Two columns can show the same header while remaining distinct objects that code compares
		/// by field.
		/// </summary>
		public static GridControl COLUMN_TC				= new GridControl("GRIDCTRL_COLUMN_TC","T/C");
		public static GridControl COLUMN_CHRONO			= new GridControl("GRIDCTRL_COLUMN_CHRONO","Chrono");
		public static GridControl COLUMN_DESC			= new GridControl("GRIDCTRL_COLUMN_DESC","Description");
		/// <summary>
		/// This entry and COLUMN_LOG_ASSOCIATEDCLIPS further down have default texts that differ
		/// only in capitalization, "Associated clips" against "Associated Clips", and they have
		/// separate keys.
		/// </summary>
		public static GridControl COLUMN_ASSCLIP		= new GridControl("GRIDCTRL_COLUMN_ASSCLIP","Associated clips");
		public static GridControl COLUMN_COMMENTFLAG    = new GridControl("GRIDCTRL_COLUMN_COMMENTFLAG","Comment flag");
		public static GridControl COLUMN_VIDEOFORMATTC  = new GridControl("GRIDCTRL_COLUMN_VIDEOFORMATTC","VideoFormatTc");
		public static GridControl COLUMN_INBINS			= new GridControl("GRIDCTRL_COLUMN_INBINS","In Bins");
		public static GridControl COLUMN_NBAUDIOTRACKS	= new GridControl("GRIDCTRL_COLUMN_NBAUDIOTRACKS","Nb Audio Tracks");
		public static GridControl COLUMN_SLSM			= new GridControl("GRIDCTRL_COLUMN_SLSM","SLSM");
		public static GridControl COLUMN_PURGEDATE		= new GridControl("GRIDCTRL_COLUMN_PURGEDATE","Purge Date");
		public static GridControl COLUMN_LSM_SN			= new GridControl("GRIDCTRL_COLUMN_LSM_SN","LSM Serial Number");
		public static GridControl COLUMN_LSM_PLNUMBER	= new GridControl("GRIDCTRL_COLUMN_LSM_PLNUMBER","LSM Playlist Number");
		public static GridControl COLUMN_CLIP_COUNT		= new GridControl("GRIDCTRL_COLUMN_CLIP_COUNT","Nbr of Elements");
		public static GridControl COLUMN_PLELEMENTID	= new GridControl("GRIDCTRL_COLUMN_PLELEMENTID","StatPlaylist Element ID Typeus");
		public static GridControl COLUMN_AUXTRACKID		= new GridControl("GRIDCTRL_COLUMN_AUXTRACKID","Aux Clip");
		public static GridControl COLUMN_NBRTRACKS		= new GridControl("GRIDCTRL_COLUMN_NBRTRACKS","Nbr of Tracks");
		public static GridControl COLUMN_DATE				= new GridControl("GRIDCTRL_COLUMN_DATE","Date");
		/// <summary>
		/// COLUMN_PARENTKEYWORDS ("Parent keywords") and COLUMN_KWEXTENDED ("Parent Keywords")
		/// differ in their default text only by letter case. Their keys are separate, so pick the
		/// field you mean rather than matching on text.
		/// </summary>
		public static GridControl COLUMN_PARENTKEYWORDS			= new GridControl("GRIDCTRL_COLUMN_PARENTKEYWORDS","Parent keywords");
		public static GridControl COLUMN_PARENTPARTICIPANTS		= new GridControl("GRIDCTRL_COLUMN_PARENTPARTICIPANTS","Parent participants");
		public static GridControl COLUMN_EVENTDATE				= new GridControl("GRIDCTRL_COLUMN_EVENTDATE","Event Date");
		public static GridControl COLUMN_EVENTDESCRIPTION		= new GridControl("GRIDCTRL_COLUMN_EVENTDESCRIPTION","Event Description");
		public static GridControl COLUMN_EVENT			= new GridControl("GRIDCTRL_COLUMN_EVENT","Event");
		public static GridControl COLUMN_LOGDATE				= new GridControl("GRIDCTRL_COLUMN_LOGDATE","Log Date");
		public static GridControl COLUMN_LOGTC					= new GridControl("GRIDCTRL_COLUMN_LOGTC","T/C");
		public static GridControl COLUMN_KWEXTENDED				= new GridControl("GRIDCTRL_COLUMN_KWEXTENDED","Parent Keywords");
		public static GridControl COLUMN_PARTICIPANTS			= new GridControl("GRIDCTRL_COLUMN_PARTICIPANTS","Participants");
		public static GridControl COLUMN_RELEVANT_RECORDERS		= new GridControl("GRIDCTRL_COLUMN_RELEVANT_RECORDERS","Event Relevant Recorders");
		public static GridControl COLUMN_ELEMENT						= new GridControl("GRIDCTRL_COLUMN_ELEMENT","Element");
		/// <summary>
		/// The default text ends with a trailing space, and that space is part of the string handed
		/// to the base constructor.
		/// </summary>
		public static GridControl COLUMN_LOGUSERTC						= new GridControl("GRIDCTRL_COLUMN_LOGUSERTC","Log USER T/C ");
		public static GridControl COLUMN_LOGUSERTCDATE					= new GridControl("GRIDCTRL_COLUMN_LOGUSERTCDATE","Log USER T/C Date");
		public static GridControl COLUMN_LOGTODTC						= new GridControl("GRIDCTRL_COLUMN_LOGTODTC","Log LTC");
		public static GridControl COLUMN_LOGTODTCDATE					= new GridControl("GRIDCTRL_COLUMN_LOGTODTCDATE","Log LTC Date");
		public static GridControl COLUMN_PROFILE						= new GridControl("GRIDCTRL_COLUMN_PROFILE","Profile");
		/// <summary>
		/// Each _DATE key here is the plain column's key with _DATE appended. For example,
		/// GRIDCTRL_COLUMN_TCIN becomes GRIDCTRL_COLUMN_TCIN_DATE, and the same holds for TCOUT,
		/// LIMITIN and LIMITOUT.
		/// </summary>
		public static GridControl COLUMN_TCIN_DATE						= new GridControl("GRIDCTRL_COLUMN_TCIN_DATE","T/C IN Date");
	    public static GridControl COLUMN_TCOUT_DATE						= new GridControl("GRIDCTRL_COLUMN_TCOUT_DATE","T/C OUT Date");
		public static GridControl COLUMN_LIMITIN_DATE					= new GridControl("GRIDCTRL_COLUMN_LIMITIN_DATE","Limit IN Date");
        public static GridControl COLUMN_LIMITOUT_DATE					= new GridControl("GRIDCTRL_COLUMN_LIMITOUT_DATE","Limit OUT Date");
		
		public static GridControl COLUMN_VBI							= new GridControl("GRIDCTRL_COLUMN_VBI","VBI");
	    public static GridControl COLUMN_TAPEID							= new GridControl("GRIDCTRL_COLUMN_TAPEID","Tape ID");
		public static GridControl COLUMN_PROTECTED						= new GridControl("GRIDCTRL_COLUMN_PROTECTED","Protected");
		public static GridControl COLUMN_GANGED							= new GridControl("GRIDCTRL_COLUMN_GANGED","Ganged");
		public static GridControl COLUMN_CODEC							= new GridControl("GRIDCTRL_COLUMN_CODEC","Codec");
		public static GridControl COLUMN_FILENAME						= new GridControl("GRIDCTRL_COLUMN_FILENAME","File name");
		public static GridControl COLUMN_FULLPATH						= new GridControl("GRIDCTRL_COLUMN_FULLPATH","Full path");
		public static GridControl COLUMN_FILESIZE						= new GridControl("GRIDCTRL_COLUMN_FILESIZE","File size");
		public static GridControl COLUMN_USER							= new GridControl("GRIDCTRL_COLUMN_USER","User");
		public static GridControl COLUMN_ERRORMESSAGE					= new GridControl("GRIDCTRL_COLUMN_ERRORMESSAGE","Error Message");
		/// <summary>
		/// The field name reads FILERAPPER while the default text reads "File wrapper". The key
		/// follows the field name, not the text.
		/// </summary>
		public static GridControl COLUMN_FILERAPPER					= new GridControl("GRIDCTRL_COLUMN_FILERAPPER","File wrapper");
        public static GridControl COLUMN_IMPORTSTATUS = new GridControl("GRIDCTRL_COLUMN_IMPORTSTATUS", "Import Status");
		public static GridControl COLUMN_METADATASOURCE = new GridControl("GRIDCTRL_COLUMN_METADATASOURCE", "Metadata Source");
        public static GridControl COLUMN_CATEGORY = new GridControl("GRIDCTRL_COLUMN_CATEGORY", "Category");

		//*** ImportPending Ltc columns
		public static GridControl COLUMN_TODTCIN						= new GridControl("GRIDCTRL_COLUMN_TODTCIN","LTC IN");
		/// <summary>
		/// The LTC group follows one layout: IN, OUT, Limit IN and Limit OUT, each with a Date
		/// partner. Unlike COLUMN_TCIN_DATE above, the Date partner's key adds DATE with no
		/// underscore, as in TODTCIN becoming TODTCINDATE.
		/// </summary>
		public static GridControl COLUMN_TODTCINDATE					= new GridControl("GRIDCTRL_COLUMN_TODTCINDATE","LTC IN Date");
		public static GridControl COLUMN_TODTCOUT						= new GridControl("GRIDCTRL_COLUMN_TODTCOUT","LTC OUT");
		public static GridControl COLUMN_TODTCOUTDATE					= new GridControl("GRIDCTRL_COLUMN_TODTCOUTDATE","LTC OUT Date");
		public static GridControl COLUMN_TODLIMITIN						= new GridControl("GRIDCTRL_COLUMN_TODLIMITIN","LTC Limit IN");
		public static GridControl COLUMN_TODLIMITINDATE					= new GridControl("GRIDCTRL_COLUMN_TODLIMITINDATE","LTC Limit IN Date");
		public static GridControl COLUMN_TODLIMITOUT					= new GridControl("GRIDCTRL_COLUMN_TODLIMITOUT","LTC Limit OUT");
		public static GridControl COLUMN_TODLIMITOUTDATE				= new GridControl("GRIDCTRL_COLUMN_TODLIMITOUTDATE","LTC Limit OUT Date");
	
		
		//*** ImportPending User columns
		public static GridControl COLUMN_USERTCIN						= new GridControl("GRIDCTRL_COLUMN_USERTCIN","USER T/C IN");
		/// <summary>
		/// The USER group repeats the LTC group's eight-entry layout with USER in its keys and
		/// texts, and again joins DATE to the key with no underscore.
		/// </summary>
		public static GridControl COLUMN_USERTCINDATE					= new GridControl("GRIDCTRL_COLUMN_USERTCINDATE","USER T/C IN Date");
		public static GridControl COLUMN_USERTCOUT						= new GridControl("GRIDCTRL_COLUMN_USERTCOUT","USER T/C OUT");
		public static GridControl COLUMN_USERTCOUTDATE					= new GridControl("GRIDCTRL_COLUMN_USERTCOUTDATE","USER T/C OUT Date");
		public static GridControl COLUMN_USERLIMITIN					= new GridControl("GRIDCTRL_COLUMN_USERLIMITIN","USER Limit IN");
		public static GridControl COLUMN_USERLIMITINDATE				= new GridControl("GRIDCTRL_COLUMN_USERLIMITINDATE","USER Limit IN Date");
		public static GridControl COLUMN_USERLIMITOUT					= new GridControl("GRIDCTRL_COLUMN_USERLIMITOUT","USER Limit OUT");
		public static GridControl COLUMN_USERLIMITOUTDATE				= new GridControl("GRIDCTRL_COLUMN_USERLIMITOUTDATE","USER Limit OUT Date");

        public static GridControl COLUMN_TRANSFERTSTATUS = new GridControl("GRIDCTRL_COLUMN_TRANSFERTSTATUS", "Transfer Status");
        public static GridControl COLUMN_MESSAGE = new GridControl("GRIDCTRL_COLUMN_MESSAGE", "Message");
        public static GridControl COLUMN_MESSAGE_DESC = new GridControl("GRIDCTRL_COLUMN_MESSAGE_DESC", "Message description");
		
		public static GridControl COLUMN_TARGETTYPE						= new GridControl("GRIDCTRL_COLUMN_TARGETTYPE","Target Type");
		public static GridControl COLUMN_TARGETNAME						= new GridControl("GRIDCTRL_COLUMN_TARGETNAME","Target Name");

		public static GridControl COLUMN_TRANSFERTTYPE					= new GridControl("GRIDCTRL_COLUMN_TRANSFERTTYPE","transfer type");
		public static GridControl COLUMN_SOURCETYPE						= new GridControl("GRIDCTRL_COLUMN_SOURCETYPE","Source Type");
		public static GridControl COLUMN_SOURCE							= new GridControl("GRIDCTRL_COLUMN_SOURCE","Source");
		public static GridControl COLUMN_DESTINATION					= new GridControl("GRIDCTRL_COLUMN_DESTINATION","Destination");

		public static GridControl COLUMN_DESTINATIONSERIALNUM			= new GridControl("GRIDCTRL_COLUMN_DESTINATIONSERIALNUM","Destination Serial Num");
		public static GridControl COLUMN_DESTINATIONNUMUSER				= new GridControl("GRIDCTRL_COLUMN_DESTINATIONNUMUSER","Destination Num User");
		public static GridControl COLUMN_DESTINATIONCAMERA				= new GridControl("GRIDCTRL_COLUMN_DESTINATIONCAMERA","Destination Camera");
		public static GridControl COLUMN_DESTINATIONLSMID				= new GridControl("GRIDCTRL_COLUMN_DESTINATIONLSMID","Destination Lsm ID");
		public static GridControl COLUMN_STARTDATE					    = new GridControl("GRIDCTRL_COLUMN_STARTDATE","Start Date");
		/// <summary>
		/// Start Date and Start Time are separate entries with separate keys, so a grid can show
		/// the date and the time of a start as two columns.
		/// </summary>
		public static GridControl COLUMN_STARTTIME						= new GridControl("GRIDCTRL_COLUMN_STARTTIME","Start Time");
		public static GridControl COLUMN_TRANSFERTDURATION				= new GridControl("GRIDCTRL_COLUMN_TRANSFERTDURATION","Transfert Duration");
		public static GridControl COLUMN_SOURCENUMUSER					= new GridControl("GRIDCTRL_COLUMN_SOURCENUMUSER","Source Num User");
		/// <summary>
		/// The key here is GRIDCTRL_COLUMN_SOURCENCAMERA, which has an N that the field name lacks.
		/// Only the string passed here decides the key, so the field name cannot stand in for it.
		/// </summary>
		public static GridControl COLUMN_SOURCECAMERA					= new GridControl("GRIDCTRL_COLUMN_SOURCENCAMERA","Source Camera");
		public static GridControl COLUMN_SOURCELSMID					= new GridControl("GRIDCTRL_COLUMN_SOURCELSMID","Source Lsm ID");
		public static GridControl COLUMN_SOURCELOUTHID					= new GridControl("GRIDCTRL_COLUMN_SOURCEUMID","Source UmID");
		/// <summary>
		/// The default text differs from COLUMN_SOURCECAMERA, and so does the key. A
		/// translation for either key affects only its own column.
		/// </summary>
		public static GridControl COLUMN_SOURCEMATERIALID				= new GridControl("GRIDCTRL_COLUMN_SOURCEMATERIALID","Source Material ID");

		public static GridControl COLUMN_LASTUPDATE						= new GridControl("GRIDCTRL_COLUMN_LASTUPDATE","Last Update");
		public static GridControl COLUMN_ENDTIME						= new GridControl("GRIDCTRL_COLUMN_ENDTIME","End Time");
		/// <summary>
		/// The key ends in PROGRESS while the default text is "Progression". Because text and key
		/// are set apart, either can change without the other.
		/// </summary>
		public static GridControl COLUMN_PROGRESS						= new GridControl("GRIDCTRL_COLUMN_PROGRESS","Progression");
		public static GridControl COLUMN_XMLFILESENT					= new GridControl("GRIDCTRL_COLUMN_XMLFILESENT","XML File Sent");
		public static GridControl COLUMN_XMLFILERECEIVED			    = new GridControl("GRIDCTRL_COLUMN_XMLFILERECEIVED","XML File Received");
		public static GridControl COLUMN_PROCESSINGDEVICE				= new GridControl("GRIDCTRL_COLUMN_PROCESSINGDEVICE","Processing Device");
		
		public static GridControl COLUMN_LOG_PROFILEAK=new GridControl("GRIDCTRL_COLUMN_LOG_PROFILEAK","Log Profile AK");
		public static GridControl COLUMN_LOG_ASSOCIATEDCLIPS=new GridControl("GRIDCTRL_COLUMN_LOG_ASSOCIATEDCLIPS","Associated Clips");
		
		public static GridControl COLUMN_EVENT_PROFILEUF=new GridControl("GRIDCTRL_COLUMN_EVENT_PROFILEUF","Logsheet Profile UF");
		public static GridControl COLUMN_POSITION = new GridControl("GRIDCTRL_COLUMN_POSITION","Position");
		public static GridControl COLUMN_ASSETITEM = new GridControl("GRIDCTRL_COLUMN_ASSETITEM","Clip Elements");
		public static GridControl COLUMN_CREATEDINIPEDIT = new GridControl("GRIDCTRL_COLUMN_CREATEDINIPEDIT", "Created in IP Edit");
		public static GridControl COLUMN_AUDIOCONFIGURATION = new GridControl("GRIDCTRL_COLUMN_AUDIOCONFIGURATION", "Audio Configuration");
		public static GridControl COLUMN_XMLUNIT = new GridControl("GRIDCTRL_COLUMN_XMLUNIT", "Xml Unit");
		public static GridControl COLUMN_MASTERAI = new GridControl("GRIDCTRL_COLUMN_MASTERAI", "Master");
		public static GridControl COLUMN_COLOR = new GridControl("GRIDCTRL_COLUMN_COLOR", "Color");
		#endregion

		#region ------------------------Menus---------------- (JallaDexDefinition)
		/// <summary>
		/// Menu derives from JallaDexDefinition, not from GridControl, so a GridControl.Menu value
		/// cannot be passed where a GridControl is expected. The same holds for InfoMsg and
		/// ErrorMsg below.
		/// </summary>
		[Serializable]
		public class Menu : JallaDexDefinition
		{
			/// <summary>
			/// The enclosing GridControl cannot reach a nested class's private members, so only
			/// Menu's own field initializers can create Menu instances.
			/// </summary>
			private Menu(string _ID_Rsx,string _DefaultString)
				: base(_ID_Rsx,_DefaultString)
			{
			}

			/// <summary>
			/// Menu is a separate type with its own static initialization. Reading a GridControl
			/// column field does not require this field to exist yet, and reading this field does
			/// not require the column fields.
			/// </summary>
			public static GridControl.Menu OPENWITH			= new GridControl.Menu("GRIDCTRL_MENU_OPENWITH","Open With");
		}
		#endregion //Menus --------------- (JallaDexDefinition)

		#region ------------------------InfoMsg---------------- (JallaDexDefinition)
		/// <summary>
		/// InfoMsg follows the same pattern as Menu, with its one key under the GRIDCTRL_INFOMSG_
		/// prefix.
		/// </summary>
		[Serializable]
		public class InfoMsg : JallaDexDefinition
		{
			private InfoMsg(string _ID_Rsx,string _DefaultString)
				: base(_ID_Rsx,_DefaultString)
			{
			}

			public static GridControl.InfoMsg KWFILES			= new GridControl.InfoMsg("GRIDCTRL_INFOMSG_KWFILES","Keyword files");
		}
		#endregion //InfoMsg--------------- (JallaDexDefinition)

		#region -------------------------ErrorMsg--------- (JallaDexDefinition)
		/// <summary>
		/// ErrorMsg follows the same pattern, with keys under GRIDCTRL_ERRORMSG_. That prefix keeps
		/// them apart from column keys even where words overlap, as in MOVINGCOLUMN.
		/// </summary>
		[Serializable]
		public class ErrorMsg : JallaDexDefinition
		{
			private ErrorMsg(string _ID_Rsx,string _DefaultString)
				: base(_ID_Rsx,_DefaultString)
			{
			}

			/// <summary>
			/// Each default text names the step that failed, starting a column drag or moving a
			/// column. Neither text contains format placeholders, so the string carries no detail
			/// about the failure.
			/// </summary>
			public static GridControl.ErrorMsg COLUMNDRAG			= new GridControl.ErrorMsg("GRIDCTRL_ERRORMSG_COLUMNDRAG","Error starting column drag");
			public static GridControl.ErrorMsg MOVINGCOLUMN			= new GridControl.ErrorMsg("GRIDCTRL_ERRORMSG_MOVINGCOLUMN","Error moving column");
		}
		#endregion //ErrorMsg --------------(JallaDexDefinition)
	}
}
