using UnityEngine;
using System.Collections;

/// <summary>
/// Sends the player's points to the world ranking. Sits on the main camera of the MainMenu,
/// HighScore and WinScreen scenes, whose scripts send it "UploadToDatabase".
/// </summary>
public class DatabaseUploader : MonoBehaviour
{
	string uploadURL = "scores.example/upload.php?";

	public void UploadToDatabase()
	{
		VarAllAlong PlayerProg = GameObject.Find("ObjectAllAlong").GetComponent<VarAllAlong>();
		// The world ranking takes players with at least 1000 points only, as HSScreenContr shows.
		if (PlayerProg.scorePts >= 1000 && !PlayerProg.IsUploading)
		{
			StartCoroutine(Upload(PlayerProg));
		}
	}

	IEnumerator Upload(VarAllAlong PlayerProg)
	{
		PlayerProg.IsUploading = true;
		WWW www = new WWW("http://" + uploadURL + "code=" + PlayerProg.PlayerCodeForNet + "&name=" + WWW.EscapeURL(PlayerProg.PlayerName) + "&score=" + PlayerProg.scorePts);

		yield return www;

		// The reply is the server's code for this player, so the next upload updates the same entry.
		if (www.error == null)
		{
			PlayerProg.PlayerCodeForNet = www.text;
			PlayerProg.Save();
		}
		PlayerProg.IsUploading = false;
	}
}
