/// <summary>
/// Process-wide static flags and a counter; the menu and lucky-draw flags start true.
/// </summary>
public static class InitData
{
    public static bool isContinueGame;
    public static bool isMenu = true;
    public static bool LuckyDrawSwitch = true;
    public static int LuckyDrawCount;
}

public static class Globals
{
    public static bool isplay;
}

public static class SelectEffect
{
    public static bool isOpen;
}
