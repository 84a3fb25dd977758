/*
 * Runs the built game as a child dotnet process with its own temporary device folder, environment
 * and prefs file, feeds it semicolon-separated commands and returns all it printed. Each Run or
 * Play starts a fresh process, so state carries over only through files in Device. Answer cuts one
 * command's echo and reply out of that output, and Number, X and Y read floats from it, while
 * ClosedPort and VersionServer supply the address given to the game as http_proxy.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading.Tasks;

// Runs the game's start (example/) as a player would: typed commands in, its answers out.
public sealed class Host
{
	/// <summary>
	/// A new empty folder for each Host, passed as AFRICA_DEVICE, so two Play calls on one Host
	/// share saved prefs and files.
	/// </summary>
	public readonly string Device = Directory.CreateTempSubdirectory ("africa-").FullName;
	/// <summary>
	/// Points http_proxy at a port nothing listens on, so the game's web requests fail;
	/// VersionServer's address can be assigned here instead.
	/// </summary>
	public string Version = "http://127.0.0.1:" + ClosedPort ();
	public string Lang = "en_US.UTF-8";
	public string SignIn = "";

	/// <summary>
	/// Swaps the project folder in the test build's path, e.g. .../tests/bin/Debug/ becomes
	/// .../example/bin/Debug/.
	/// </summary>
	static readonly string example = Path.Combine (AppContext.BaseDirectory.Replace ("/tests/bin/", "/example/bin/"), "example.dll");

	// Progress as the phone holds it: the first launch's figures, with some keys set.
	public Host Prefs (string prefs)
	{
		// Spaces become tabs and semicolons newlines, giving one tab-separated key and value per
		// line.
		File.WriteAllText (Path.Combine (Device, "playerprefs.txt"), prefs.Replace (' ', '\t').Replace (';', '\n'));
		return this;
	}

	public const string TwoAnimals = "GAME_PLAYER_NUM 2;GAME_COIN 3000;GAME_PLAYER_DATA_1 92111112;GAME_PLAYER_DATA_2 91111111;GAME_PLAYER_DATA_3 9111111;GAME_PLAY_TIME 5;GAME_SCORE 120";

	public string Run (string commands)
	{
		var start = new ProcessStartInfo ("dotnet", "\"" + example + "\"") {
			RedirectStandardInput = true, RedirectStandardOutput = true, UseShellExecute = false,
		};
		// Inherited proxy settings are removed so the only proxy the game sees is Version.
		foreach (string key in new [] { "HTTP_PROXY", "HTTPS_PROXY", "https_proxy", "ALL_PROXY", "all_proxy", "NO_PROXY", "no_proxy" })
			start.Environment.Remove (key);
		start.Environment ["AFRICA_DEVICE"] = Device;
		start.Environment ["http_proxy"] = Version;
		start.Environment ["LANG"] = Lang;
		start.Environment ["PLAY_GAMES_SIGN_IN"] = SignIn;
		using (Process game = Process.Start (start)) {
			// Closing input marks the end of the script, and output is read to its end before
			// WaitForExit so a full pipe cannot stall the child.
			game.StandardInput.Write (commands.Replace (';', '\n'));
			game.StandardInput.Close ();
			string output = game.StandardOutput.ReadToEnd ();
			game.WaitForExit ();
			return output;
		}
	}

	// Boots through the logo into drag_run, runs the commands and answers.
	public string Play (string commands) { return Run ("wait 4;" + commands); }

	// What the host answered to the nth such command.
	public static string Answer (string output, string command, int nth = 0)
	{
		// Each pass searches past the previous hit for the echo line; the slice runs up to the
		// next echo, so it holds the echo and everything that command printed, and a final miss
		// throws.
		int at = -1;
		for (int i = 0; i <= nth; i++)
			at = output.IndexOf ("> " + command + "\n", at + 1, StringComparison.Ordinal);
		if (at < 0)
			throw new ArgumentException ("no answer to " + command);
		int end = output.IndexOf ("\n> ", at + 1, StringComparison.Ordinal);
		return end < 0 ? output.Substring (at) : output.Substring (at, end - at);
	}

	public static float Number (string text, string pattern)
	{
		// When the pattern does not match, the group is empty and float.Parse throws, so a missing
		// field fails the test.
		return float.Parse (Regex.Match (text, pattern).Groups [1].Value, System.Globalization.CultureInfo.InvariantCulture);
	}

	public static float X (string answer) { return Number (answer, @"position=\(([-\d.]+),"); }
	public static float Y (string answer) { return Number (answer, @"position=\([-\d.]+, ([-\d.]+),"); }

	static int ClosedPort ()
	{
		var listener = new TcpListener (IPAddress.Loopback, 0);
		listener.Start ();
		int port = ((IPEndPoint)listener.LocalEndpoint).Port;
		listener.Stop ();
		return port;
	}

	// A server on 127.0.0.1 that answers every request with the version file's text; the game reaches it as its proxy.
	public static string VersionServer (string text)
	{
		var listener = new TcpListener (IPAddress.Loopback, 0);
		listener.Start ();
		Task.Run (async () => {
			while (true) {
				using (TcpClient client = await listener.AcceptTcpClientAsync ())
				using (NetworkStream stream = client.GetStream ()) {
					var reader = new StreamReader (stream, Encoding.ASCII);
					while (!string.IsNullOrEmpty (await reader.ReadLineAsync ())) { }
					byte[] answer = Encoding.ASCII.GetBytes ("HTTP/1.1 200 OK\r\nContent-Length: " + text.Length + "\r\nConnection: close\r\n\r\n" + text);
					await stream.WriteAsync (answer);
				}
			}
		});
		return "http://127.0.0.1:" + ((IPEndPoint)listener.LocalEndpoint).Port;
	}
}
