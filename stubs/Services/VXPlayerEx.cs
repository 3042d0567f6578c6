// Plain stand-in (not rebuilt) for the match server client: an offline room holding the local player only.
using System.Collections.Generic;

public enum RoleType { RolePlayer, RoleGhost }

public class VXPlayerEx
{
	public class User { public string Name; }

	public class Room
	{
		public RoleType Role = RoleType.RolePlayer;
		readonly List<User> users = new List<User> { new User { Name = "Player" } };
		public User GetUser(int index) => users[index];
		public int GetUserCount() => users.Count;
	}

	public static VXPlayerEx Instance = new VXPlayerEx();
	public Room curRoom = new Room();
}
