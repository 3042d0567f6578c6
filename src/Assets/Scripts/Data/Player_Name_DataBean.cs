using Framework;

// Token: 0x02000107 RID: 263
public class Player_Name_DataBean : IDataBean
{
	// Token: 0x17000063 RID: 99
	// (get) Token: 0x060006BF RID: 1727 RVA: 0x00C1E3D0 File Offset: 0x00C1E3D0
	// (set) Token: 0x060006C0 RID: 1728 RVA: 0x00C1E3D8 File Offset: 0x00C1E3D8
	public int Id { get; set; }

	// Token: 0x17000064 RID: 100
	// (get) Token: 0x060006C1 RID: 1729 RVA: 0x00C1E3E0 File Offset: 0x00C1E3E0
	// (set) Token: 0x060006C2 RID: 1730 RVA: 0x00C1E3E8 File Offset: 0x00C1E3E8
	public string Name { get; set; }

	// Token: 0x04000519 RID: 1305
	private int id;

	// Token: 0x0400051A RID: 1306
	private string name;
}
