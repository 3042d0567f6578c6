using System.Threading.Tasks;
using UnityEngine;

public partial class MatchLauncher : MonoBehaviour
{
    
    /// <summary>
    /// Polls every 100 ms until Firebase reports it is ready, then calls InitializeFirebase.
    /// </summary>
    private async void Awake()
    {
        while (!FirebaseInitialization.IsFireBaseInitialized)
        {
            await Task.Delay(100);
        }
        InitializeFirebase();
    }
}
