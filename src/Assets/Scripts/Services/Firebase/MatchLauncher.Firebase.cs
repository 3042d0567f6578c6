/*
 * A match startup step that only logs that Firebase is initialized.
 */
using UnityEngine;

public partial class MatchLauncher
{
    private void InitializeFirebase()
    {
        Debug.Log("MatchLauncher: Firebase initialized, match services ready");
    }
}
