using Framework;

// Token: 0x02000108 RID: 264
public class Upgrade_DataBean : IDataBean
{
	// Token: 0x17000065 RID: 101
	// (get) Token: 0x060006C4 RID: 1732 RVA: 0x00D274E8 File Offset: 0x00D274E8
	// (set) Token: 0x060006C5 RID: 1733 RVA: 0x00D274F0 File Offset: 0x00D274F0
	public int Id { get; set; }

	// Token: 0x17000066 RID: 102
	// (get) Token: 0x060006C6 RID: 1734 RVA: 0x00D274F8 File Offset: 0x00D274F8
	// (set) Token: 0x060006C7 RID: 1735 RVA: 0x00D27500 File Offset: 0x00D27500
	public float Blood { get; set; }

	// Token: 0x17000067 RID: 103
	// (get) Token: 0x060006C8 RID: 1736 RVA: 0x00D27508 File Offset: 0x00D27508
	// (set) Token: 0x060006C9 RID: 1737 RVA: 0x00D27510 File Offset: 0x00D27510
	public float Attack { get; set; }

	// Token: 0x17000068 RID: 104
	// (get) Token: 0x060006CA RID: 1738 RVA: 0x00D27518 File Offset: 0x00D27518
	// (set) Token: 0x060006CB RID: 1739 RVA: 0x00D27520 File Offset: 0x00D27520
	public float Crit { get; set; }

	// Token: 0x17000069 RID: 105
	// (get) Token: 0x060006CC RID: 1740 RVA: 0x00D27528 File Offset: 0x00D27528
	// (set) Token: 0x060006CD RID: 1741 RVA: 0x00D27530 File Offset: 0x00D27530
	public float HeadButt { get; set; }

	// Token: 0x1700006A RID: 106
	// (get) Token: 0x060006CE RID: 1742 RVA: 0x00D27538 File Offset: 0x00D27538
	// (set) Token: 0x060006CF RID: 1743 RVA: 0x00D27540 File Offset: 0x00D27540
	public float Kick { get; set; }

	// Token: 0x1700006B RID: 107
	// (get) Token: 0x060006D0 RID: 1744 RVA: 0x00D27548 File Offset: 0x00D27548
	// (set) Token: 0x060006D1 RID: 1745 RVA: 0x00D27550 File Offset: 0x00D27550
	public float CritChance { get; set; }

	// Token: 0x1700006C RID: 108
	// (get) Token: 0x060006D2 RID: 1746 RVA: 0x00D27558 File Offset: 0x00D27558
	// (set) Token: 0x060006D3 RID: 1747 RVA: 0x00D27560 File Offset: 0x00D27560
	public int Price { get; set; }

	// Token: 0x0400051B RID: 1307
	private int id;

	// Token: 0x0400051C RID: 1308
	private float blood;

	// Token: 0x0400051D RID: 1309
	private float attack;

	// Token: 0x0400051E RID: 1310
	private float crit;

	// Token: 0x0400051F RID: 1311
	private float headButt;

	// Token: 0x04000520 RID: 1312
	private float kick;

	// Token: 0x04000521 RID: 1313
	private float critChance;

	// Token: 0x04000522 RID: 1314
	private int price;
}
