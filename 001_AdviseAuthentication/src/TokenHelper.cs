/*
 * Removes every "xst:" occurrence from a token, returning null for null.
 */
using System;
namespace Advise.Authentication
{
	public class TokenHelper
	{
		public static string RemovePrefix(string token)
		{
			if (token == null)
			{
				return null;
			}
			return token.Replace("xst:", string.Empty);
		}
	}
}
