namespace LanlaVo
{
	// Token: 0x02000637 RID: 1591
	public enum eSQLTokenDetailOperator
	{
		// Token: 0x040011AA RID: 4522
		Condition,
		// Token: 0x040011AB RID: 4523
		Contains,
		// Token: 0x040011AC RID: 4524
		Other,
		// Token: 0x040011AD RID: 4525
		None,
		EQUAL, AND, OR, LIKE, eSQLTokenDetailOperator_Union, NONE = None, NA = None, eSQLTokenDetailOperator_Contains = Contains
	}
}
