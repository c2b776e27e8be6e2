/*
 * Edit-log modes declared as flags.
 */
using System;

namespace TORBETOR.IPDirector.Controler.CtrlLogger
{
	[Flags]
	internal enum EditLogMode
	{
		/// <summary>
		/// New is 0, so HasFlag(New) is true for every mode; MultiEdit is 3 and includes the Edit
		/// bit, so (mode &amp; Edit) != 0 holds for both Edit and MultiEdit.
		/// </summary>
		New = 0,
		Edit = 1,
		MultiEdit = 3,
	}
}
