// Stands in for Il2CppDummyDll's AddressAttribute (il2cpp dump metadata on decompiled members).
using System;

namespace Il2CppDummyDll
{
	[AttributeUsage(AttributeTargets.All)]
	public class AddressAttribute : Attribute
	{
		public string RVA { get; set; }
		public string Offset { get; set; }
		public string VA { get; set; }
		public string Slot { get; set; }
	}
}
