/*
 * Defines the clip manager's return codes as shared static instances of one TorvoLinCode subclass,
 * each carrying a message read from the error resources by key. The static constructor calls
 * ChangeLanguage before any field is first used. ChangeLanguage can be called again to rebuild
 * every instance with the text of the current resource language. Because the constructor is
 * private, code outside the class obtains these codes only through the fields. Each code is tagged
 * with the type's namespace and name as its two levels.
 */
using System;
using TorvoLinReturnCode.TorvoLinReturnDefinition;

namespace TorvoLinReturnCode.IPClipManager
{
	/// <summary>
	/// Summary description for IP_CLIP_MANAGER.
	/// </summary>
	[Serializable]
	public class IP_CLIP_MANAGER : TorvoLinCode
	{
		/// <summary>
		/// Public, static and not readonly: ChangeLanguage replaces every field each time it runs,
		/// so compare a code against the field's current value, not against a copy taken before a
		/// language change.
		/// </summary>
		public static IP_CLIP_MANAGER CANCELLED_BY_USER;
		public static IP_CLIP_MANAGER LSM_NOT_MANAGED_BY_A_SYNCHRO_DB;
		public static IP_CLIP_MANAGER NO_CONNECTION_TO_SYNCHRO_DB;
		public static IP_CLIP_MANAGER ERROR_ACCESS_DB;
		public static IP_CLIP_MANAGER NO_LSM_ID;
		public static IP_CLIP_MANAGER LSM_ID_NOT_FOUND;
		public static IP_CLIP_MANAGER NO_CLIP_ID;
		public static IP_CLIP_MANAGER BAD_CLIP_ID;
		public static IP_CLIP_MANAGER CLIP_ID_NOT_FOUND;
		public static IP_CLIP_MANAGER BAD_PARAM;
		public static IP_CLIP_MANAGER INCORRECT_BORNES_IN_OUT;
		public static IP_CLIP_MANAGER INCORRECT_TC;
		public static IP_CLIP_MANAGER AN_OTHER_OP_ALREADY_PENDING;
		public static IP_CLIP_MANAGER CLIP_DURATION_TOO_LONG;
		public static IP_CLIP_MANAGER CANNOT_TRIM_PROTECT_MEDIA;

        public static IP_CLIP_MANAGER CANNOT_DELETE_FILE;
        public static IP_CLIP_MANAGER NO_RIGHTS_TO_DELETE_FILE;
        public static IP_CLIP_MANAGER CANNOT_DELETE_GROWING_FILE;
        

        
        /// <summary>
        /// Fields are declared in a different order from the assignments in ChangeLanguage; each
        /// new field still needs its own assignment there, or it stays null.
        /// </summary>
        public static IP_CLIP_MANAGER NO_STORAGE;
        public static IP_CLIP_MANAGER ACTION_NO_VALID_FOR_FILE;
        public static IP_CLIP_MANAGER INSERTED_IN_PL;
        public static IP_CLIP_MANAGER INSERTED_IN_TL;
        public static IP_CLIP_MANAGER CANNOT_LOAD_CLIP;
        public static IP_CLIP_MANAGER INCORRECT_TC_PRIMARY;

		public static IP_CLIP_MANAGER NOTHING_TO_DO;

		/// <summary>The stream was kept because jobs still run on it; deleteAssetItem counts it as done.</summary>
		public static IP_CLIP_MANAGER JOB_OPERATIONS_PREVENT_DELETING;

		/// <summary>
		/// Level_1 and Level_2 come from GetType(), so every instance is tagged with namespace
		/// TorvoLinReturnCode.IPClipManager and name IP_CLIP_MANAGER.
		/// </summary>
		private IP_CLIP_MANAGER(string strMessage):base(strMessage)
		{
            this.Level_1= this.GetType().Namespace;
            this.Level_2= this.GetType().Name;
		}

		/// <summary>
		/// Runs once, before the first access to any static member, so the fields already hold
		/// messages when code first reads them.
		/// </summary>
		static IP_CLIP_MANAGER()
		{
            ChangeLanguage();
		}

        /// <summary>
        /// Each call looks up every key again through JallaDex.JallaDex.RessourceManager.GetError
        /// and takes its Text, building new objects; instances obtained earlier keep the message
        /// they were built with.
        /// </summary>
        public static void ChangeLanguage()
        {
            // No assignment reads another field, so the order of these lines does not matter.
            NO_STORAGE = new IP_CLIP_MANAGER(JallaDex.JallaDex.RessourceManager.GetError("IPCLIPMANAGER_ERROR_NO_STORAGE").Text);
            ACTION_NO_VALID_FOR_FILE = new IP_CLIP_MANAGER(JallaDex.JallaDex.RessourceManager.GetError("IPCLIPMANAGER_ERROR_ACTIONNOVALIDFORFILE").Text);
            INSERTED_IN_PL = new IP_CLIP_MANAGER(JallaDex.JallaDex.RessourceManager.GetError("IPCLIPMANAGER_ERROR_INSERTED_IN_PL").Text);
            INSERTED_IN_TL = new IP_CLIP_MANAGER(JallaDex.JallaDex.RessourceManager.GetError("IPCLIPMANAGER_ERROR_INSERTED_IN_TL").Text);
            CANNOT_LOAD_CLIP = new IP_CLIP_MANAGER(JallaDex.JallaDex.RessourceManager.GetError("IPCLIPMANAGER_ERROR_CANNOT_LOAD_CLIP").Text);
            INCORRECT_TC_PRIMARY = new IP_CLIP_MANAGER(JallaDex.JallaDex.RessourceManager.GetError("IPCLIPMANAGER_ERROR_INCORRECT_TC_PRIMARY").Text);

            CANCELLED_BY_USER     = new IP_CLIP_MANAGER (JallaDex.JallaDex.RessourceManager.GetError("IPCLIPMANAGER_ERROR_CANCELLEDBYUSER").Text);
            LSM_NOT_MANAGED_BY_A_SYNCHRO_DB = new IP_CLIP_MANAGER(JallaDex.JallaDex.RessourceManager.GetError("IPCLIPMANAGER_ERROR_LSMNOTMANAGEDBYSYNCHRO").Text);
            NO_CONNECTION_TO_SYNCHRO_DB     = new IP_CLIP_MANAGER (JallaDex.JallaDex.RessourceManager.GetError("IPCLIPMANAGER_ERROR_NOCONNECTIONTOSYNCHRODB").Text);
            ERROR_ACCESS_DB     = new IP_CLIP_MANAGER (JallaDex.JallaDex.RessourceManager.GetError("IPCLIPMANAGER_ERROR_ERRORACCESSDB").Text);
            NO_LSM_ID     = new IP_CLIP_MANAGER (JallaDex.JallaDex.RessourceManager.GetError("IPCLIPMANAGER_ERROR_NOLSMID").Text);
            LSM_ID_NOT_FOUND     = new IP_CLIP_MANAGER (JallaDex.JallaDex.RessourceManager.GetError("IPCLIPMANAGER_ERROR_LSMIDNOTFOUND").Text);
            NO_CLIP_ID     = new IP_CLIP_MANAGER (JallaDex.JallaDex.RessourceManager.GetError("IPCLIPMANAGER_ERROR_NOCLIPD").Text);
            BAD_CLIP_ID     = new IP_CLIP_MANAGER (JallaDex.JallaDex.RessourceManager.GetError("IPCLIPMANAGER_ERROR_BADCLIPID").Text);
            CLIP_ID_NOT_FOUND     = new IP_CLIP_MANAGER (JallaDex.JallaDex.RessourceManager.GetError("IPCLIPMANAGER_ERROR_CLIPIDNOTFOUND").Text);
            BAD_PARAM     = new IP_CLIP_MANAGER (JallaDex.JallaDex.RessourceManager.GetError("IPCLIPMANAGER_ERROR_BADPARAM").Text);
            INCORRECT_BORNES_IN_OUT     = new IP_CLIP_MANAGER (JallaDex.JallaDex.RessourceManager.GetError("IPCLIPMANAGER_ERROR_BORNESIN_OUTINCORRECT").Text);
            INCORRECT_TC     = new IP_CLIP_MANAGER (JallaDex.JallaDex.RessourceManager.GetError("IPCLIPMANAGER_ERROR_INCORRECTTC").Text);
            AN_OTHER_OP_ALREADY_PENDING     = new IP_CLIP_MANAGER (JallaDex.JallaDex.RessourceManager.GetError("IPCLIPMANAGER_ERROR_OPERATIONALREADYPENDING").Text);
            CLIP_DURATION_TOO_LONG     = new IP_CLIP_MANAGER (JallaDex.JallaDex.RessourceManager.GetError("IPCLIPMANAGER_ERROR_CLIPDURATIONTOOLONG").Text);
            CANNOT_TRIM_PROTECT_MEDIA     = new IP_CLIP_MANAGER (JallaDex.JallaDex.RessourceManager.GetError("IPCLIPMANAGER_ERROR_CANNOTTRIMPROTECTMEDIA").Text);

            // Resource keys do not always follow field names. For example,
            // CANNOT_DELETE_GROWING_FILE reads a key containing STREAM_FILE_GROWING, and
            // INCORRECT_BORNES_IN_OUT reads BORNESIN_OUTINCORRECT. Read keys from these lines
            // rather than deriving them.
            CANNOT_DELETE_FILE = new IP_CLIP_MANAGER(JallaDex.JallaDex.RessourceManager.GetError("IPCLIPMANAGER_ERROR_CANNOTDELETEFILE").Text);
            NO_RIGHTS_TO_DELETE_FILE = new IP_CLIP_MANAGER(JallaDex.JallaDex.RessourceManager.GetError("IPCLIPMANAGER_ERROR_NORIGHTSTODELETEFILE").Text);
            CANNOT_DELETE_GROWING_FILE = new IP_CLIP_MANAGER(JallaDex.JallaDex.RessourceManager.GetError("IPCLIPMANAGER_ERROR_CANNOTDELETE_STREAM_FILE_GROWING").Text);

            NOTHING_TO_DO = new IP_CLIP_MANAGER(JallaDex.JallaDex.RessourceManager.GetError("IPCLIPMANAGER_ERROR_NOTHING_TO_DO").Text);
            JOB_OPERATIONS_PREVENT_DELETING = new IP_CLIP_MANAGER(JallaDex.JallaDex.RessourceManager.GetError("IPCLIPMANAGER_ERROR_JOB_OPERATIONS_PREVENT_DELETING").Text);
        }
	}
}
