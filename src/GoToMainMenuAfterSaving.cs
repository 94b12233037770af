using UnityEngine;

public class GoToMainMenuAfterSaving : MonoBehaviour
{
    public void SaveResumeNGo()
    {
        // Saves the puzzle state before leaving so it can be resumed; the Android back key takes
        // the same path.
        Camera.main.GetComponent<MovementController>().SaveForResume();
        Application.LoadLevel("MainMenu");
    }

    public void Update()
    {
        // GetKeyDown is true only in the frame the key goes down, so a held key saves and leaves once.
        if (Application.platform == RuntimePlatform.Android && Input.GetKeyDown(KeyCode.Escape))
        {
            SaveResumeNGo();
        }
    }
}
