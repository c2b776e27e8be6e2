namespace LanlaVo
{
	// Token: 0x020002DF RID: 735
	public enum DateConstant : uint
	{
		// Token: 0x040005F9 RID: 1529
		None,
		// Token: 0x040005FA RID: 1530
		LastHour,
		// Token: 0x040005FB RID: 1531
		Last2Hours,
		// Token: 0x040005FC RID: 1532
		Last6Hours,
		// Token: 0x040005FD RID: 1533
		Last12Hours,
		// Token: 0x040005FE RID: 1534
		Last24Hours,
		// Token: 0x040005FF RID: 1535
		Today,
		// Token: 0x04000600 RID: 1536
		Yesterday,
		// Token: 0x04000601 RID: 1537
		Last2Days,
		// Token: 0x04000602 RID: 1538
		Last3Days,
		// Token: 0x04000603 RID: 1539
		Last4Days,
		// Token: 0x04000604 RID: 1540
		Last5Days,
		// Token: 0x04000605 RID: 1541
		Last6Days,
		// Token: 0x04000606 RID: 1542
		Last7Days
	}
}
