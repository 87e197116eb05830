using UnityEngine;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

// Starts a game through the example's scene set-up, as the README's start does.
static class Play
{
	public static selectcar CarSelection ()
	{
		Scenes.Start ();
		EngineHost.Step (Scenes.frame);
		return Scenes.Find<selectcar> ();
	}

	public static gamecntroler Level (int n)
	{
		CarSelection ();
		Scenes.Level (n);
		EngineHost.Step (Scenes.frame);
		return Scenes.Find<gamecntroler> ();
	}
}

// Points WWW's proxy at this machine: online, a server that answers every request with two bytes;
// offline, a port where nothing listens.
static class Web
{
	public static void Proxy (bool online)
	{
		var listener = new System.Net.Sockets.TcpListener (System.Net.IPAddress.Loopback, 0);
		listener.Start ();
		int port = ((System.Net.IPEndPoint)listener.LocalEndpoint).Port;
		if (online)
			System.Threading.Tasks.Task.Run (() => {
				while (true)
					using (var client = listener.AcceptTcpClient ())
					using (var stream = client.GetStream ()) {
						stream.Read (new byte [4096], 0, 4096);
						var answer = System.Text.Encoding.ASCII.GetBytes ("HTTP/1.1 200 OK\r\nContent-Length: 2\r\nConnection: close\r\n\r\nok");
						stream.Write (answer, 0, answer.Length);
					}
			});
		else
			listener.Stop ();
		System.Net.Http.HttpClient.DefaultProxy = new System.Net.WebProxy ("http://127.0.0.1:" + port);
	}
}
