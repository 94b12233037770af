/*
 * Checks the high-score screen over HTTP. Proxy and ReachableOnly set http_proxy to a loopback
 * port holding a score server, nothing, or a listener that passes only the reachability check, and
 * Dispose clears it after each test; HighScore builds the screen and Rows reads the list it fills.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using AppTrackerUnitySDK;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class RankingTests : IDisposable
{
	public void Dispose()
	{
		// xUnit disposes each test's instance, so the proxy setting never carries into the next
		// test.
		Environment.SetEnvironmentVariable("http_proxy", null);
	}

	/// <summary>
	/// Points the game's requests at a loopback port, with a fresh score server there or none.
	/// </summary>
	static void Proxy(bool serverRunning)
	{
		// Port 0 gets a free port from the system; it is released, then served by a new score
		// server or left closed so connections fail.
		TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
		probe.Start();
		int port = ((IPEndPoint)probe.LocalEndpoint).Port;
		probe.Stop();
		if (serverRunning)
		{
			new ScoreServer.Server(port);
		}
		Environment.SetEnvironmentVariable("http_proxy", "http://127.0.0.1:" + port);
	}

	/// <summary>
	/// Points the game's requests at a loopback server that answers the reachability check alone and
	/// fails every other request.
	/// </summary>
	static void ReachableOnly()
	{
		TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
		listener.Start();
		// A background thread, so the endless accept loop does not keep the process alive.
		new Thread(() =>
		{
			while (true)
			{
				using TcpClient client = listener.AcceptTcpClient();
				using NetworkStream stream = client.GetStream();
				StreamReader reader = new StreamReader(stream);
				// Requests through a proxy carry the absolute URL as their target, so only the
				// bare site root gets 200 OK.
				string status = reader.ReadLine().Split(' ')[1] == "http://scores.example/" ? "200 OK" : "500 Error";
				// Reads past the headers to the blank line before answering.
				while (!string.IsNullOrEmpty(reader.ReadLine()))
				{
				}
				stream.Write(Encoding.ASCII.GetBytes("HTTP/1.1 " + status + "\r\nContent-Length: 0\r\nConnection: close\r\n\r\n"));
			}
		}) { IsBackground = true }.Start();
		Environment.SetEnvironmentVariable("http_proxy", "http://127.0.0.1:" + ((IPEndPoint)listener.LocalEndpoint).Port);
	}

	static HSScreenContr HighScore()
	{
		GameObject camera = Game.MainCamera();
		camera.AddComponent<DatabaseUploader>();
		camera.AddComponent<LeadBolt>();
		Game.Ads();
		HSScreenContr screen = Game.Add<HSScreenContr>("HighScore");
		screen.NameTextObject = Game.Text("NameText").gameObject;
		screen.ScoreTextObject = Game.Text("ScoreText").gameObject;
		screen.RankTextObject = Game.Text("RankText").gameObject;
		screen.MsgTextObject = Game.Text("MsgText").gameObject;
		screen.WorldLoadingTextObject = Game.Text("WorldLoadingText").gameObject;
		GameObject list = Game.Add<Image>("List").gameObject;
		screen.FirstRank = Game.Obj("Rank 1", Game.Obj("Content", list));
		Game.Text("TxtName", screen.FirstRank);
		Game.Text("TxtPts", screen.FirstRank);
		screen.NamePanelToMove = Game.Obj("NamePanel");
		screen.NameInputFieldText = Game.Text("NameInputText").gameObject;
		Player.Run(0.1f);
		return screen;
	}

	static string[] Rows(HSScreenContr screen)
	{
		// Each child of Content other than the Rank 1 template is a row, read as its name text
		// followed by its points text.
		return screen.FirstRank.transform.parent.Cast<Transform>().Where(row => row.gameObject.name != "Rank 1")
			.Select(row => row.Find("TxtName").GetComponent<Text>().text + row.Find("TxtPts").GetComponent<Text>().text).ToArray();
	}

	[Fact]
	public void RankingUploadsThePlayerAndListsTheWorldsScores()
	{
		Proxy(true);
		// Two scores go straight to the server first, so the list holds 3000, 1500 and 1200 and
		// the player ranks 2nd.
		new WWW("http://scores.example/upload.php?code=&name=Ann&score=3000");
		new WWW("http://scores.example/upload.php?code=&name=Bob&score=1200");
		Game.Start(data => { data.scorePts = 1500; data.PlayerName = "Cy D"; });
		HSScreenContr screen = HighScore();
		string code = Game.Saved().PlayerCodeForNet;
		Assert.NotEmpty(code);
		Assert.Equal("2", Game.TextOf("RankText"));
		Assert.Equal(new[] { "  1. Ann 3000", "  2. Cy D 1500", "  3. Bob 1200" }, Rows(screen));
		Assert.Equal("Ann", Game.Data.PicPuzzle_Master);

		// At 4000 points the reloaded screen keeps the saved code, ranks the player 1st and lists
		// the name once, so the new score replaced the old.
		Game.Data.scorePts = 4000;
		Application.LoadLevel("HighScore");
		Player.Frame();
		screen = HighScore();
		Assert.Equal(code, Game.Saved().PlayerCodeForNet);
		Assert.Equal("1", Game.TextOf("RankText"));
		Assert.Equal(new[] { "  1. Cy D 4000", "  2. Ann 3000", "  3. Bob 1200" }, Rows(screen));
	}

	[Fact]
	public void BelowAThousandPointsThePlayerIsNotRanked()
	{
		Proxy(true);
		Game.Start(data => data.scorePts = 999);
		HighScore();
		Assert.Equal(("Nil", "Minimum 1000 points are required to join world rankings."), (Game.TextOf("RankText"), Game.TextOf("MsgText")));
		// The server's list stays empty, so no score below 1000 was uploaded.
		Assert.Equal("", new WWW("http://scores.example/displayme.php").text);
	}

	[Fact]
	public void WithoutTheServerTheRankingSaysNoInternet()
	{
		Proxy(false);
		Game.Start(data => data.scorePts = 1500);
		HighScore();
		Assert.Equal(("No Internet", "No Internet"), (Game.TextOf("RankText"), Game.TextOf("WorldLoadingText")));
		Assert.False(Game.Data.IsUploading);
	}

	[Fact]
	public void AFailedScoreListLeavesTheListHiddenAndTheMasterAsSaved()
	{
		ReachableOnly();
		Game.Start(data => { data.scorePts = 1500; data.PicPuzzle_Master = "Bob"; });
		HSScreenContr screen = HighScore();
		// With the list request failing, the master stays as saved, no rows appear and the List
		// image stays disabled.
		Assert.Equal(("Bob", 0), (Game.Data.PicPuzzle_Master, Rows(screen).Length));
		Assert.False(screen.FirstRank.transform.parent.parent.GetComponent<Image>().enabled);
	}

	[Fact]
	public void ChangeNameSetsTheNameOrPlayer()
	{
		Game.Start();
		HSScreenContr screen = HighScore();
		int shown = AppTrackerAndroid.shown;
		screen.Change_Name();
		// Change_Name slides the panel to x -27 and shows one ad; OK stores and shows the typed
		// name and moves the panel to 2000, and an empty name becomes Player.
		Assert.Equal((-27f, shown + 1), (screen.NamePanelToMove.transform.localPosition.x, AppTrackerAndroid.shown));
		screen.NameInputFieldText.GetComponent<Text>().text = "Zed";
		screen.Change_Ok_Click();
		Assert.Equal(("Zed", "Zed", 2000f), (Game.Data.PlayerName, Game.TextOf("NameText"), screen.NamePanelToMove.transform.localPosition.x));
		screen.NameInputFieldText.GetComponent<Text>().text = "";
		screen.Change_Ok_Click();
		Assert.Equal("Player", Game.Data.PlayerName);
	}
}
