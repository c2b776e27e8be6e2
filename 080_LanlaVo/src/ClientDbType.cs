namespace LanlaVo
{
	// Token: 0x02000518 RID: 1304
	public enum ClientDBType
	{
		// Token: 0x04000C3F RID: 3135
		Mini,
		// Token: 0x04000C40 RID: 3136
		ClientDB,
		// Token: 0x04000C41 RID: 3137
		TimeLine,
		// Token: 0x04000C42 RID: 3138
		ABRollPlaylist,
		DBClientForTimeLine = TimeLine,
		MiniDB = Mini,
		P2,
		DanMux,
		Intraplay,
		IP_r5
	}
}
