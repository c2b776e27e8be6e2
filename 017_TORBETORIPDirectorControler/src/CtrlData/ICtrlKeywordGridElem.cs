/*
 * One cell of a keyword grid tab: a keyword with WPF colours, a hide flag, tab ID and number, and
 * byte X and Y positions, comparable through IEquatable.
 */
using System;
using System.Windows.Media;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
	interface ICtrlKeywordGridElem : IEquatable<ICtrlKeywordGridElem>
	{
        Color BackColor  { get; set; }
        Color ForeColor  { get; set; }
        Boolean Hide  { get; set; }
        ICtrlKeyword Keyword { get; set; }
        int TabID  { get; set; }
        int Num  { get; set; }
        Byte X  { get; set; }
        Byte Y  { get; set; }
	}
}
