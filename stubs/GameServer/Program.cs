// Stand-in for the game's web server and its two ad servers (not the real servers): command-line entry point.
namespace GameServer {
	public static class Program {
		public static int Main (string[] args) {
			int port = 8089;
			string dataFile = Path.Combine(AppContext.BaseDirectory, "players.json");
			for (int i = 0; i < args.Length; i++) {
				if (args[i] == "--port" && i + 1 < args.Length && int.TryParse(args[i + 1], out int p)) {
					port = p;
					i++;
				} else if (args[i] == "--data" && i + 1 < args.Length) {
					dataFile = args[++i];
				} else {
					Console.Error.WriteLine("usage: GameServer [--port N] [--data PATH]");
					return 2;
				}
			}
			using (var server = new Server(dataFile, port)) {
				Console.WriteLine("GameServer listening on http://127.0.0.1:" + server.Port + "/");
				Thread.Sleep(Timeout.Infinite);
			}
			return 0;
		}
	}
}
