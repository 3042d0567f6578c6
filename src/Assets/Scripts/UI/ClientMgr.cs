using System.Threading.Tasks;
using UnityEngine;

// The level transition: a curtain shown while the next level loads.
public class ClientMgr
{
    public static readonly ClientMgr Instance = new ClientMgr();
    public bool exitingLevel;
    public GameObject playerModel;
    private GameObject transScene;

    public Task<GameObject> ShowTransScene()
    {
        // Marks the level as exiting until NextLevel clears the flag after loading.
        exitingLevel = true;
        transScene = new GameObject("TransScene");
        // Completes at once and returns the current player model, which may be null.
        return Task.FromResult(playerModel);
    }

    public Task HideTransScene()
    {
        Object.Destroy(transScene);
        return Task.CompletedTask;
    }
}
