/*
 * Defines the return codes of the AVSP encoder layer as static TorvoLinCode instances. Each one
 * carries a message text looked up from the JallaDex resource manager by an error key. The static
 * constructor fills all fourteen on first use. ChangeLanguage can be called again to rebuild them
 * with whatever texts the resource manager then returns.
 */
using System;

namespace TorvoLinReturnCode.IpRemoteCom
{
	[Serializable]
	public class AVSP : TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode
	{
		/// <summary>
		/// Public and writable so ChangeLanguage can reassign them; read them at the point of use
		/// rather than caching them if a later rebuild must be seen.
		/// </summary>
		public static AVSP BAD_PARAMETER;
		public static AVSP NOT_ENOUGH_PARAMETER;
		public static AVSP TOO_MUCH_PARAMETER;
		public static AVSP ERROR_NO_FIELD_SELECTOR;
		public static AVSP ERROR_BAD_STRUCT_DB_VERSION;
		public static AVSP ERROR_BAD_STRUCT_PLAYLIST_VERSION;
		public static AVSP ERROR_BAD_STRUCT_ELEM_PL_VERSION;
		public static AVSP ERROR_BAD_STRUCT_TAG_VERSION;
		public static AVSP ERROR_CLIP_ID_NOT_FOUND;
		public static AVSP ERROR_WHILE_ENCODING;
		public static AVSP ERROR_WHILE_DECODING;
		public static AVSP BAD_REPLY_PARAM_NBR;
		public static AVSP BAD_REPLY_MSG_SIZE;
		public static AVSP UNKNOWN_REPLY_TYPE;

		/// <summary>
		/// Private, so the fourteen static fields are the only instances. Level_1 and Level_2
		/// become the namespace and class name, TorvoLinReturnCode.IpRemoteCom and AVSP.
		/// </summary>
		private AVSP(string strMessage)
			: base(strMessage)
		{
			base.Level_1 = base.GetType().Namespace;
			base.Level_2 = base.GetType().Name;
		}

		static AVSP()
		{
			ChangeLanguage();
		}

		/// <summary>
		/// Each call replaces every field with a new instance, and objects already handed out keep
		/// their old text.
		/// </summary>
		public static void ChangeLanguage()
		{
			BAD_PARAMETER = new AVSP(JallaDex.JallaDex.RessourceManager.GetError("AVSP_ERROR_BAD_PARAMETER").Text);
			NOT_ENOUGH_PARAMETER = new AVSP(JallaDex.JallaDex.RessourceManager.GetError("AVSP_ERROR_NOT_ENOUGH_PARAMETER").Text);
			TOO_MUCH_PARAMETER = new AVSP(JallaDex.JallaDex.RessourceManager.GetError("AVSP_ERROR_TOO_MUCH_PARAMETER").Text);
			ERROR_NO_FIELD_SELECTOR = new AVSP(JallaDex.JallaDex.RessourceManager.GetError("AVSP_ERROR_ERROR_NO_FIELD_SELECTOR").Text);
			ERROR_BAD_STRUCT_DB_VERSION = new AVSP(JallaDex.JallaDex.RessourceManager.GetError("AVSP_ERROR_ERROR_BAD_STRUCT_DB_VERSION").Text);
			ERROR_BAD_STRUCT_PLAYLIST_VERSION = new AVSP(JallaDex.JallaDex.RessourceManager.GetError("AVSP_ERROR_ERROR_BAD_STRUCT_PLAYLIST_VERSION").Text);
			ERROR_BAD_STRUCT_ELEM_PL_VERSION = new AVSP(JallaDex.JallaDex.RessourceManager.GetError("AVSP_ERROR_ERROR_BAD_STRUCT_ELEM_PL_VERSION").Text);
			ERROR_BAD_STRUCT_TAG_VERSION = new AVSP(JallaDex.JallaDex.RessourceManager.GetError("AVSP_ERROR_ERROR_BAD_STRUCT_TAG_VERSION").Text);
			ERROR_CLIP_ID_NOT_FOUND = new AVSP(JallaDex.JallaDex.RessourceManager.GetError("AVSP_ERROR_ERROR_CLIP_ID_NOT_FOUND").Text);
			ERROR_WHILE_ENCODING = new AVSP(JallaDex.JallaDex.RessourceManager.GetError("AVSP_ERROR_ERROR_WHILE_ENCODING").Text);
			ERROR_WHILE_DECODING = new AVSP(JallaDex.JallaDex.RessourceManager.GetError("AVSP_ERROR_ERROR_WHILE_DECODING").Text);
			BAD_REPLY_PARAM_NBR = new AVSP(JallaDex.JallaDex.RessourceManager.GetError("AVSP_ERROR_BAD_REPLY_PARAM_NBR").Text);
			BAD_REPLY_MSG_SIZE = new AVSP(JallaDex.JallaDex.RessourceManager.GetError("AVSP_ERROR_BAD_REPLY_MSG_SIZE").Text);
			UNKNOWN_REPLY_TYPE = new AVSP(JallaDex.JallaDex.RessourceManager.GetError("AVSP_ERROR_UNKNOWN_REPLY_TYPE").Text);
		}
	}
}
