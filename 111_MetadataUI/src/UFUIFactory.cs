/*
 * Builds the editor row that matches a user field's declared type. Each supported type maps to one
 * row class; every other input yields null.
 */
using System;
using IpdDataObject;
using CLog = Log.CLog;

namespace MetadataUI
{
	public static class UFUIFactory
	{
		private static int m_LogType = 101;

		public static UFAbstractRow NewUFUIRow(ProfileUFs _ProfileUFs)
		{
			UFAbstractRow result = null;
			try
			{
				// A null profile field, a missing definition or a null field type skips the switch
				// and returns null.
				if (_ProfileUFs != null && _ProfileUFs.UFProfileDefinition != null && !_ProfileUFs.UFProfileDefinition.FieldType.IsNull)
				{
					// A field type that matches no case here also falls through and returns null.
					switch ((RenlaNix.CIPRemoteConstants.UFType)_ProfileUFs.UFProfileDefinition.FieldType.Value)
					{
						case RenlaNix.CIPRemoteConstants.UFType.eCombo:
							result = new UFComboRow(_ProfileUFs);
							return result;
						case RenlaNix.CIPRemoteConstants.UFType.eDateTime:
							result = new UFDateRow(_ProfileUFs);
							return result;
						case RenlaNix.CIPRemoteConstants.UFType.eMemo:
							result = new UFMemoRow(_ProfileUFs);
							return result;
						case RenlaNix.CIPRemoteConstants.UFType.eNumber:
							result = new UFNumberRow(_ProfileUFs);
							return result;
						case RenlaNix.CIPRemoteConstants.UFType.eTimeCode:
							result = new UFTCRow(_ProfileUFs);
							return result;
						case RenlaNix.CIPRemoteConstants.UFType.eString:
							result = new UFTextRow(_ProfileUFs);
							return result;
					}
				}
			}
			catch (System.Exception e)
			{
				// An exception thrown while building a row is logged and the method returns null.
				CLog.Log.AddException(MetadataUI.UFUIFactory.m_LogType, e);
			}
			return result;
		}
	}
}
