// Stand-in for the game's score server (scores.example): "/", upload.php, count.php and
// displayme.php on entries kept in memory. It takes requests in proxy form, as the game sends them
// through the setting http_proxy=http://127.0.0.1:PORT.
// Usage: dotnet run --project stubs/ScoreServer -- PORT
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace ScoreServer
{
	public class Server
	{
		class Entry
		{
			public string name;
			public int score;
		}

		readonly Dictionary<string, Entry> entries = new Dictionary<string, Entry>();
		readonly TcpListener listener;

		/// <summary>
		/// Listens on 127.0.0.1:port and answers on a thread of its own.
		/// </summary>
		public Server(int port)
		{
			listener = new TcpListener(IPAddress.Loopback, port);
			listener.Start();
			new Thread(Serve) { IsBackground = true }.Start();
		}

		public static void Main(string[] args)
		{
			new Server(int.Parse(args[0]));
			Console.WriteLine("Score server ready on 127.0.0.1:" + args[0]);
			Thread.Sleep(Timeout.Infinite);
		}

		void Serve()
		{
			while (true)
			{
				using TcpClient client = listener.AcceptTcpClient();
				using NetworkStream stream = client.GetStream();
				StreamReader reader = new StreamReader(stream);
				string[] requestLine = (reader.ReadLine() ?? "").Split(' ');
				while (!string.IsNullOrEmpty(reader.ReadLine()))
				{
				}
				(int status, string body) = (400, "Bad Request");
				try
				{
					(status, body) = Answer(new Uri(new Uri("http://scores.example"), requestLine[1]));
				}
				catch (Exception)
				{
				}
				byte[] content = Encoding.UTF8.GetBytes(body);
				stream.Write(Encoding.ASCII.GetBytes("HTTP/1.1 " + status + " " + (status == 200 ? "OK" : body) + "\r\nContent-Type: text/plain\r\nContent-Length: " + content.Length + "\r\nConnection: close\r\n\r\n"));
				stream.Write(content);
			}
		}

		(int, string) Answer(Uri uri)
		{
			Dictionary<string, string> query = uri.Query.TrimStart('?').Split('&', StringSplitOptions.RemoveEmptyEntries).Select(p => p.Split('=', 2)).ToDictionary(p => WebUtility.UrlDecode(p[0]), p => WebUtility.UrlDecode(p.Length > 1 ? p[1] : ""));
			switch (uri.AbsolutePath)
			{
				case "/":
					return (200, "OK");
				case "/upload.php":
					// An empty or unknown code adds an entry under a new code; a known one updates it.
					string code = query.GetValueOrDefault("code", "");
					if (!entries.ContainsKey(code))
					{
						code = Guid.NewGuid().ToString("N");
					}
					entries[code] = new Entry { name = query["name"], score = int.Parse(query["score"]) };
					return (200, code);
				case "/count.php":
					return (200, entries.Values.Count(e => e.score > int.Parse(query["playerscore"])).ToString());
				case "/displayme.php":
					return (200, string.Concat(entries.Values.OrderByDescending(e => e.score).Take(100).Select(e => e.name + ";" + e.score + ";")));
				default:
					return (404, "Not Found");
			}
		}
	}
}
