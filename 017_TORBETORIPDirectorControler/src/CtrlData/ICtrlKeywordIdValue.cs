/*
 * Public pair of an integer ID and a keyword string value, both settable.
 */
using System;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
	public interface ICtrlKeywordIdValue 
	{
        int ID  { get; set; }
		String Value { get; set; }
	}
}
