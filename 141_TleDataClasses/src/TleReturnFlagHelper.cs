/*
 * Turns a TleReturnFlag bit set into message text fetched by key from the error manager, and tests
 * the Success and Failed bits. GetReasonStrings maps each set flag to a message, and
 * GetReasonString removes duplicates and joins the messages with commas.
 */
using System;
using System.Collections.Generic;

namespace TleDataClasses
{
	public class TleReturnFlagHelper
	{
		/// <summary>
		/// Substituted for %1 in the clip-too-short message; public and static, so a change affects
		/// every later call.
		/// </summary>
		public static int s_MinClipLength = 999;

		public static string GetReasonString(TleReturnFlag _returnValue)
		{
			try
			{
				string[] reasons = GetReasonStrings(_returnValue);

				List<string> tempList = TleUtil.ToList(reasons);
				List<string> tempList2 = new List<string>();
				// InvalidSizeLeft and InvalidSizeRight produce the same text, so when both are set
				// that message appears only once.
				foreach (string s in tempList)
				{
					if (!tempList2.Contains(s))
						tempList2.Add(s);
				}
				string retVal = "";
				foreach (string s in tempList2)
				{
					retVal += s + ", ";
				}
				// For reasons A and B the loop builds "A, B, "; Trim drops the trailing space and
				// TrimEnd drops the comma, giving "A, B".
				retVal = retVal.Trim().TrimEnd((new char[] { ',' }));
				return retVal;
			}
			catch
			{
				return "general error";
			}
		}

		public static string[] GetReasonStrings(TleReturnFlag _returnValue)
		{
			try
			{
				List<string> retVal = new List<string>();

				if ((_returnValue & TleReturnFlag.BadIndex) == TleReturnFlag.BadIndex)
					retVal.Add(ErrorManager.CErrorManager.ErrorManager.GetMessage("TIMELINE_ERROR_BADINDEX"));
				if ((_returnValue & TleReturnFlag.NotInitialized) == TleReturnFlag.NotInitialized)
					retVal.Add(ErrorManager.CErrorManager.ErrorManager.GetMessage("TIMELINE_ERROR_NOTINIT"));
				if ((_returnValue & TleReturnFlag.InvalidSizeLeft) == TleReturnFlag.InvalidSizeLeft)
					retVal.Add(ErrorManager.CErrorManager.ErrorManager.GetMessage("TIMELINE_ERROR_LESSTHAN10FRAME").Replace("%1", s_MinClipLength.ToString()));
				if ((_returnValue & TleReturnFlag.InvalidSizeRight) == TleReturnFlag.InvalidSizeRight)
					retVal.Add(ErrorManager.CErrorManager.ErrorManager.GetMessage("TIMELINE_ERROR_LESSTHAN10FRAME").Replace("%1", s_MinClipLength.ToString()));
				if ((_returnValue & TleReturnFlag.InvalidOperation) == TleReturnFlag.InvalidOperation)
					retVal.Add(ErrorManager.CErrorManager.ErrorManager.GetMessage("TIMELINE_ERROR_INVALIDOP"));
				if ((_returnValue & TleReturnFlag.NoChange) == TleReturnFlag.NoChange)
					retVal.Add(ErrorManager.CErrorManager.ErrorManager.GetMessage("TIMELINE_ERROR_NOCHANGE"));
				// The success and unspecified texts are fallbacks, added only when no earlier flag
				// produced a message; once the success text is added, Failed adds nothing.
				if ((_returnValue & TleReturnFlag.Success) == TleReturnFlag.Success)
				{
					if (retVal.Count == 0)
						retVal.Add(ErrorManager.CErrorManager.ErrorManager.GetMessage("TIMELINE_ERROR_SUCCESS"));
				}
				if ((_returnValue & TleReturnFlag.Failed) == TleReturnFlag.Failed)
				{
					if (retVal.Count == 0)
						retVal.Add(ErrorManager.CErrorManager.ErrorManager.GetMessage("TIMELINE_ERROR_UNSPECIFIED"));
				}

				return retVal.ToArray();
			}
			catch
			{
				// Any failure, such as the error manager throwing, yields a single "general error"
				// entry.
				string[] message = { "general error" };
				return message;
			}
		}

		public static bool IsSuccess(TleReturnFlag _returnValue)
		{
			return (_returnValue & TleReturnFlag.Success) == TleReturnFlag.Success;
		}

		public static bool IsFailed(TleReturnFlag _returnValue)
		{
			return (_returnValue & TleReturnFlag.Failed) == TleReturnFlag.Failed;
		}
	}
}
