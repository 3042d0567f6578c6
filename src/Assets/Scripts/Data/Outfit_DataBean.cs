using Framework;

// Token: 0x02000105 RID: 261
public class Outfit_DataBean : IDataBean
{
	// Token: 0x17000053 RID: 83
	// (get) Token: 0x0600069D RID: 1693 RVA: 0x00C11B7C File Offset: 0x00C11B7C
	// (set) Token: 0x0600069E RID: 1694 RVA: 0x00C11B84 File Offset: 0x00C11B84
	public int Id { get; set; }

	// Token: 0x17000054 RID: 84
	// (get) Token: 0x0600069F RID: 1695 RVA: 0x00C11B8C File Offset: 0x00C11B8C
	// (set) Token: 0x060006A0 RID: 1696 RVA: 0x00C11B94 File Offset: 0x00C11B94
	public string Name { get; set; }

	// Token: 0x17000055 RID: 85
	// (get) Token: 0x060006A1 RID: 1697 RVA: 0x00C11B9C File Offset: 0x00C11B9C
	// (set) Token: 0x060006A2 RID: 1698 RVA: 0x00C11BA4 File Offset: 0x00C11BA4
	public string Path { get; set; }

	// Token: 0x17000056 RID: 86
	// (get) Token: 0x060006A3 RID: 1699 RVA: 0x00C11BAC File Offset: 0x00C11BAC
	// (set) Token: 0x060006A4 RID: 1700 RVA: 0x00C11BB4 File Offset: 0x00C11BB4
	public int Price { get; set; }

	// Token: 0x17000057 RID: 87
	// (get) Token: 0x060006A5 RID: 1701 RVA: 0x00C11BBC File Offset: 0x00C11BBC
	// (set) Token: 0x060006A6 RID: 1702 RVA: 0x00C11BC4 File Offset: 0x00C11BC4
	public string Icon { get; set; }

	// Token: 0x04000509 RID: 1289
	private int id;

	// Token: 0x0400050A RID: 1290
	private string name;

	// Token: 0x0400050B RID: 1291
	private string path;

	// Token: 0x0400050C RID: 1292
	private int price;

	// Token: 0x0400050D RID: 1293
	private string icon;
}
