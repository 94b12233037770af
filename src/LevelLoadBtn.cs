/*
 * Loads the scene named in BackLevelName, set separately on each button.
 */
using UnityEngine;

public class LevelLoadBtn : MonoBehaviour
{
    public string BackLevelName;

    public void BackButtonClick()
    {
        Application.LoadLevel(BackLevelName);
    }
}
