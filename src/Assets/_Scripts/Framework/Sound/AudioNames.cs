/// <summary>
/// Static readonly name keys for the menu and fight background music and single effect clips, plus
/// clipNameArray listing five effect clip names.
/// </summary>
public struct AudioNames
{
    public static readonly string mainBGM = "Audio_kuaishi";
    public static readonly string fightBGM = "bg_game_play";


    public static readonly string attackClip = "attack_clip";
    public static readonly string button = "button";
    public static readonly string game_win = "game_win";
    public static readonly string jump_kick = "jump_kick";

    public static readonly string[] clipNameArray = { "Punch1", "Punch2", "HeavyPunch", "Whoosh1", "Whoosh2" };
}
