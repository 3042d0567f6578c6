/*
 * A global holder of an award table keyed by string, null until assigned.
 */
using System.Collections.Generic;

public class ActivityManager
{
    public static readonly ActivityManager Instance = new ActivityManager();
    public Dictionary<string, int> gAwards;
}
