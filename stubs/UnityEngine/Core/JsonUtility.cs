// Stand-in for UnityEngine.JsonUtility: System.Text.Json over the public fields, as Unity's serializer reads them.
using System.Text.Json;

namespace UnityEngine
{
	public static class JsonUtility
	{
		public static T FromJson<T>(string json) => JsonSerializer.Deserialize<T>(json, new JsonSerializerOptions { IncludeFields = true });
	}
}
