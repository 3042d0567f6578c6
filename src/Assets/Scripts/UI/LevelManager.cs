/*
 * Loads numbered level scenes additively through Addressables: ShowZD2Level(3) loads "ZD2_Level3",
 * and the returned task completes when the load does.
 */
using System.Threading.Tasks;
using UnityEngine.AddressableAssets;
using UnityEngine.SceneManagement;

public static class LevelManager
{
    public static Task ShowZD1Level(int level) { return ShowLevel("ZD1_Level" + level); }

    public static Task ShowZD2Level(int level) { return ShowLevel("ZD2_Level" + level); }

    public static Task ShowZD3Level(int level) { return ShowLevel("ZD3_Level" + level); }

    private static Task ShowLevel(string sceneName)
    {
        return Addressables.LoadSceneAsync(sceneName, LoadSceneMode.Additive).Task;
    }
}
