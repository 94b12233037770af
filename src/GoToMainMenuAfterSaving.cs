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
        // GetKey is true on every frame the key is held, so this can fire more than once.
        if (Application.platform == RuntimePlatform.Android && Input.GetKey(KeyCode.Escape))
        {
            SaveResumeNGo();
        }
    }
}
