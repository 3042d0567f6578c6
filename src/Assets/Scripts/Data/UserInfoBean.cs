using Framework;

// Token: 0x02000109 RID: 265
public class UserInfoBean : IDataBean
{
	// Token: 0x1700006D RID: 109
	// (get) Token: 0x060006D5 RID: 1749 RVA: 0x00D27FC4 File Offset: 0x00D27FC4
	// (set) Token: 0x060006D6 RID: 1750 RVA: 0x00D27FCC File Offset: 0x00D27FCC
	public int Id { get; set; }

	// Token: 0x1700006E RID: 110
	// (get) Token: 0x060006D7 RID: 1751 RVA: 0x00D27FD4 File Offset: 0x00D27FD4
	// (set) Token: 0x060006D8 RID: 1752 RVA: 0x00D27FDC File Offset: 0x00D27FDC
	public string Name { get; set; }

	// Token: 0x1700006F RID: 111
	// (get) Token: 0x060006D9 RID: 1753 RVA: 0x00D27FE4 File Offset: 0x00D27FE4
	// (set) Token: 0x060006DA RID: 1754 RVA: 0x00D27FEC File Offset: 0x00D27FEC
	public int Sex { get; set; }

	// Token: 0x04000523 RID: 1315
	private int id;

	// Token: 0x04000524 RID: 1316
	private string name;

	// Token: 0x04000525 RID: 1317
	private int sex;
}
