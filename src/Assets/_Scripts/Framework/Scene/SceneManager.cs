/// <summary>
/// Wraps Unity's scene manager: reads the active scene's name and loads a named scene in single
/// mode.
/// </summary>
public class SceneManager
{
    public static readonly SceneManager Instance = new SceneManager();

    public string CurrentSceneName => UnityEngine.SceneManagement.SceneManager.GetActiveScene().name;

    public void ChangeScene(string name)
    {
        UnityEngine.SceneManagement.SceneManager.LoadScene(name);
    }
}
