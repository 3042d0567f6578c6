using UnityEngine;

public class Launcher : MonoBehaviour
{
    private void Awake()
    {
        // On the first run no saved key exists, so the flag is set to true and saved.
        if (!YandexSaver.Exists(StaticData.FirstGameStart))
        {
            PlayerPrefab.FirstGameStart = true;
            YandexSaver.Save(StaticData.FirstGameStart,PlayerPrefab.FirstGameStart);
        }
        else
        {
            PlayerPrefab.FirstGameStart =YandexSaver.Load<bool>(StaticData.FirstGameStart);
        }
        
    }
}
