/*
 * Public header data for a playlist: a name, two list references each given as ID, position and
 * type, a tape ID, a metadata profile and keywords.
 */
using System;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
    public interface ICtrlIpdBasedPlaylist
	{
		String Name { get; set; }
		int MSListID { get; set; }
		Byte MSListPos { get; set; }
		Byte MSListType { get; set; }
        int FillKeyID { get; set; }
        Byte FillKeyPos { get; set; }
        CIPRemoteConstants.FillAndKeyType FillKeyType { get; set; }
        /// <summary>
        /// KWID1 to KWID5 sit beside the Keywords array, and the interface does not tie them
        /// together, so implementers decide whether the two stay in step.
        /// </summary>
        ICtrlKeyword KWID1 { get; set; }
        ICtrlKeyword KWID2 { get; set; }
        ICtrlKeyword KWID3 { get; set; }
        ICtrlKeyword KWID4 { get; set; }
        ICtrlKeyword KWID5 { get; set; }
		String TapeID { get; set; }
		ICtrlMetaDataProfile Profile { get; set; }
		ICtrlKeyword[] Keywords { get; set; }
	}
}
