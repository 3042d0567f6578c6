using Framework;

// Token: 0x02000106 RID: 262
public class Player_DataBean : IDataBean
{
	// Token: 0x17000058 RID: 88
	// (get) Token: 0x060006A8 RID: 1704 RVA: 0x00C1E1E4 File Offset: 0x00C1E1E4
	// (set) Token: 0x060006A9 RID: 1705 RVA: 0x00C1E1EC File Offset: 0x00C1E1EC
	public int Id { get; set; }

	// Token: 0x17000059 RID: 89
	// (get) Token: 0x060006AA RID: 1706 RVA: 0x00C1E1F4 File Offset: 0x00C1E1F4
	// (set) Token: 0x060006AB RID: 1707 RVA: 0x00C1E1FC File Offset: 0x00C1E1FC
	public string Name { get; set; }

	// Token: 0x1700005A RID: 90
	// (get) Token: 0x060006AC RID: 1708 RVA: 0x00C1E204 File Offset: 0x00C1E204
	// (set) Token: 0x060006AD RID: 1709 RVA: 0x00C1E20C File Offset: 0x00C1E20C
	public string Path { get; set; }

	// Token: 0x1700005B RID: 91
	// (get) Token: 0x060006AE RID: 1710 RVA: 0x00C1E214 File Offset: 0x00C1E214
	// (set) Token: 0x060006AF RID: 1711 RVA: 0x00C1E21C File Offset: 0x00C1E21C
	public string Icon { get; set; }

	// Token: 0x1700005C RID: 92
	// (get) Token: 0x060006B0 RID: 1712 RVA: 0x00C1E224 File Offset: 0x00C1E224
	// (set) Token: 0x060006B1 RID: 1713 RVA: 0x00C1E22C File Offset: 0x00C1E22C
	public int Price { get; set; }

	// Token: 0x1700005D RID: 93
	// (get) Token: 0x060006B2 RID: 1714 RVA: 0x00C1E234 File Offset: 0x00C1E234
	// (set) Token: 0x060006B3 RID: 1715 RVA: 0x00C1E23C File Offset: 0x00C1E23C
	public float Blood { get; set; }

	// Token: 0x1700005E RID: 94
	// (get) Token: 0x060006B4 RID: 1716 RVA: 0x00C1E244 File Offset: 0x00C1E244
	// (set) Token: 0x060006B5 RID: 1717 RVA: 0x00C1E24C File Offset: 0x00C1E24C
	public float Attack { get; set; }

	// Token: 0x1700005F RID: 95
	// (get) Token: 0x060006B6 RID: 1718 RVA: 0x00C1E254 File Offset: 0x00C1E254
	// (set) Token: 0x060006B7 RID: 1719 RVA: 0x00C1E25C File Offset: 0x00C1E25C
	public float Crit { get; set; }

	// Token: 0x17000060 RID: 96
	// (get) Token: 0x060006B8 RID: 1720 RVA: 0x00C1E264 File Offset: 0x00C1E264
	// (set) Token: 0x060006B9 RID: 1721 RVA: 0x00C1E26C File Offset: 0x00C1E26C
	public float HeadButt { get; set; }

	// Token: 0x17000061 RID: 97
	// (get) Token: 0x060006BA RID: 1722 RVA: 0x00C1E274 File Offset: 0x00C1E274
	// (set) Token: 0x060006BB RID: 1723 RVA: 0x00C1E27C File Offset: 0x00C1E27C
	public float Kick { get; set; }

	// Token: 0x17000062 RID: 98
	// (get) Token: 0x060006BC RID: 1724 RVA: 0x00C1E284 File Offset: 0x00C1E284
	// (set) Token: 0x060006BD RID: 1725 RVA: 0x00C1E28C File Offset: 0x00C1E28C
	public float CritChance { get; set; }

	// Token: 0x0400050E RID: 1294
	private int id;

	// Token: 0x0400050F RID: 1295
	private string name;

	// Token: 0x04000510 RID: 1296
	private string path;

	// Token: 0x04000511 RID: 1297
	private string icon;

	// Token: 0x04000512 RID: 1298
	private int price;

	// Token: 0x04000513 RID: 1299
	private float blood;

	// Token: 0x04000514 RID: 1300
	private float attack;

	// Token: 0x04000515 RID: 1301
	private float crit;

	// Token: 0x04000516 RID: 1302
	private float headButt;

	// Token: 0x04000517 RID: 1303
	private float kick;

	// Token: 0x04000518 RID: 1304
	private float critChance;
}
