using Framework;

// Token: 0x0200010A RID: 266
public class Weapon_DataBean : IDataBean
{
	// Token: 0x17000070 RID: 112
	// (get) Token: 0x060006DC RID: 1756 RVA: 0x00D2A0C0 File Offset: 0x00D2A0C0
	// (set) Token: 0x060006DD RID: 1757 RVA: 0x00D2A0C8 File Offset: 0x00D2A0C8
	public int Id { get; set; }

	// Token: 0x17000071 RID: 113
	// (get) Token: 0x060006DE RID: 1758 RVA: 0x00D2A0D0 File Offset: 0x00D2A0D0
	// (set) Token: 0x060006DF RID: 1759 RVA: 0x00D2A0D8 File Offset: 0x00D2A0D8
	public string Name { get; set; }

	// Token: 0x17000072 RID: 114
	// (get) Token: 0x060006E0 RID: 1760 RVA: 0x00D2A0E0 File Offset: 0x00D2A0E0
	// (set) Token: 0x060006E1 RID: 1761 RVA: 0x00D2A0E8 File Offset: 0x00D2A0E8
	public string Path { get; set; }

	// Token: 0x17000073 RID: 115
	// (get) Token: 0x060006E2 RID: 1762 RVA: 0x00D2A0F0 File Offset: 0x00D2A0F0
	// (set) Token: 0x060006E3 RID: 1763 RVA: 0x00D2A0F8 File Offset: 0x00D2A0F8
	public float Attack_factor { get; set; }

	// Token: 0x17000074 RID: 116
	// (get) Token: 0x060006E4 RID: 1764 RVA: 0x00D2A100 File Offset: 0x00D2A100
	// (set) Token: 0x060006E5 RID: 1765 RVA: 0x00D2A108 File Offset: 0x00D2A108
	public int Price { get; set; }

	// Token: 0x17000075 RID: 117
	// (get) Token: 0x060006E6 RID: 1766 RVA: 0x00D2A110 File Offset: 0x00D2A110
	// (set) Token: 0x060006E7 RID: 1767 RVA: 0x00D2A118 File Offset: 0x00D2A118
	public string Icon { get; set; }

	// Token: 0x17000076 RID: 118
	// (get) Token: 0x060006E8 RID: 1768 RVA: 0x00D2A120 File Offset: 0x00D2A120
	// (set) Token: 0x060006E9 RID: 1769 RVA: 0x00D2A128 File Offset: 0x00D2A128
	public int UsageTimes { get; set; }

	// Token: 0x17000077 RID: 119
	// (get) Token: 0x060006EA RID: 1770 RVA: 0x00D2A130 File Offset: 0x00D2A130
	// (set) Token: 0x060006EB RID: 1771 RVA: 0x00D2A138 File Offset: 0x00D2A138
	public int Attack { get; set; }

	// Token: 0x04000526 RID: 1318
	private int id;

	// Token: 0x04000527 RID: 1319
	private string name;

	// Token: 0x04000528 RID: 1320
	private string path;

	// Token: 0x04000529 RID: 1321
	private float attack_factor;

	// Token: 0x0400052A RID: 1322
	private int price;

	// Token: 0x0400052B RID: 1323
	private string icon;

	// Token: 0x0400052C RID: 1324
	private int usageTimes;

	// Token: 0x0400052D RID: 1325
	private int attack;
}
