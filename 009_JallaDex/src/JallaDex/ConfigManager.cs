/*
 * Defines the fixed localizable texts used when editing a configuration. Each entry is a static
 * instance that pairs a resource key with default English text and passes both to the
 * JallaDexDefinition base. Private constructors mean the declared fields are the only instances,
 * and the nested InfoMsg and ErrorMsg types group message and error texts under their own key
 * prefixes.
 */
using System;

namespace JallaDex
{
	[Serializable]
	public class ConfigManager : JallaDexDefinition
	{
		/// <summary>
		/// Private, so only ConfigManager itself can create entries. Both arguments go to the base
		/// constructor unchanged.
		/// </summary>
		private ConfigManager(string _ID_Rsx, string _DefaultString) : base(_ID_Rsx, _DefaultString)
		{
		}

		public static ConfigManager EDITCONFIG = new ConfigManager("CONFIGMANAGER_EDITCONFIG", "Edit config");

		public static ConfigManager MACHINETOCONFIG = new ConfigManager("CONFIGMANAGER_MACHINETOCONFIG", "Machine to configure");

		[Serializable]
		public class InfoMsg : JallaDexDefinition
		{
			private InfoMsg(string _ID_Rsx, string _DefaultString) : base(_ID_Rsx, _DefaultString)
			{
			}

			public static ConfigManager.InfoMsg OVERWRITECONFIG = new ConfigManager.InfoMsg("CONFIGMANAGER_INFOMSG_OVERWRITECONFIG", "Do you want to overwrite the XT configuration ?");

			public static ConfigManager.InfoMsg WARNING = new ConfigManager.InfoMsg("CONFIGMANAGER_INFOMSG_WARNING", "Warning");

		}

		[Serializable]
		public class ErrorMsg : JallaDexDefinition
		{
			private ErrorMsg(string _ID_Rsx, string _DefaultString) : base(_ID_Rsx, _DefaultString)
			{
			}

			public static ConfigManager.ErrorMsg GETCONFIG = new ConfigManager.ErrorMsg("CONFIGMANAGER_ERRORMSG_GETCONFIG", "Cound not get config");

			public static ConfigManager.ErrorMsg NOROUTE = new ConfigManager.ErrorMsg("CONFIGMANAGER_ERRORMSG_NOROUTE", "No route to host");

			public static ConfigManager.ErrorMsg WINCFGRUNNING = new ConfigManager.ErrorMsg("CONFIGMANAGER_ERRORMSG_WINCFGRUNNING", "WinCfg is already running!");

			public static ConfigManager.ErrorMsg ERROR = new ConfigManager.ErrorMsg("CONFIGMANAGER_ERRORMSG_ERROR", "Error");

		}

	}
}
