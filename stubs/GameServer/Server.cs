// Stand-in for the game's web server and its two ad servers (not the real servers): in-memory players, HttpListener on 127.0.0.1.
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.Encodings.Web;
using System.Text.Json;

namespace GameServer {
	public class Server : IDisposable {
		class Player {
			public int Id;
			public string Username;
			public int Score, Win, Loss;
			public int OpenMatch = -1; // other user's id while a started match has no result yet
		}

		static readonly JsonSerializerOptions JsonOptions = new JsonSerializerOptions { Encoder = JavaScriptEncoder.UnsafeRelaxedJsonEscaping };

		// A valid 1x1 transparent PNG.
		static readonly byte[] Png = {
			0x89, 0x50, 0x4E, 0x47, 0x0D, 0x0A, 0x1A, 0x0A, 0x00, 0x00, 0x00, 0x0D, 0x49, 0x48, 0x44, 0x52,
			0x00, 0x00, 0x00, 0x01, 0x00, 0x00, 0x00, 0x01, 0x08, 0x06, 0x00, 0x00, 0x00, 0x1F, 0x15, 0xC4,
			0x89, 0x00, 0x00, 0x00, 0x0B, 0x49, 0x44, 0x41, 0x54, 0x78, 0xDA, 0x63, 0x60, 0x00, 0x02, 0x00,
			0x00, 0x05, 0x00, 0x01, 0xE9, 0xFA, 0xDC, 0xD8, 0x00, 0x00, 0x00, 0x00, 0x49, 0x45, 0x4E, 0x44,
			0xAE, 0x42, 0x60, 0x82
		};

		readonly object gate = new object();
		readonly List<Player> players = new List<Player>();
		readonly string admobId, houseGame, houseLink;
		readonly HttpListener listener = new HttpListener();
		readonly Thread thread;

		public int Port { get; }

		public Server (string dataFile, int port) {
			using (var doc = JsonDocument.Parse(File.ReadAllText(dataFile))) {
				JsonElement root = doc.RootElement;
				admobId = root.GetProperty("admob_id").GetString();
				houseGame = root.GetProperty("house_ad").GetProperty("game_name").GetString();
				houseLink = root.GetProperty("house_ad").GetProperty("link").GetString();
				foreach (JsonElement p in root.GetProperty("players").EnumerateArray()) {
					players.Add(new Player {
						Id = p.GetProperty("id").GetInt32(),
						Username = p.GetProperty("username").GetString(),
						Score = p.GetProperty("score").GetInt32(),
						Win = p.GetProperty("win").GetInt32(),
						Loss = p.GetProperty("loss").GetInt32()
					});
				}
			}
			Port = port;
			listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
			listener.Start();
			thread = new Thread(Loop) { IsBackground = true, Name = "GameServer" };
			thread.Start();
		}

		public static int FreePort () {
			var l = new TcpListener(IPAddress.Loopback, 0);
			l.Start();
			int port = ((IPEndPoint)l.LocalEndpoint).Port;
			l.Stop();
			return port;
		}

		public void Dispose () {
			try { listener.Stop(); listener.Close(); } catch (ObjectDisposedException) { }
		}

		void Loop () {
			while (true) {
				HttpListenerContext ctx;
				try {
					ctx = listener.GetContext();
				} catch (Exception) {
					return; // listener stopped
				}
				ThreadPool.QueueUserWorkItem(_ => Handle(ctx));
			}
		}

		void Handle (HttpListenerContext ctx) {
			HttpListenerResponse res = ctx.Response;
			try {
				string path = ctx.Request.Url.AbsolutePath.TrimEnd('/');
				string last = path.Substring(path.LastIndexOf('/') + 1);
				var q = ParseQuery(ctx.Request.Url.Query, out string action);
				if (last == "import.php") {
					object answer;
					lock (gate) answer = Import(action, q);
					WriteJson(res, answer);
				} else if (last == "oyun_adscode") {
					WriteJson(res, new { status = "1", admob_id = admobId });
				} else if (last == "oyun_reklam") {
					string host = ctx.Request.Headers["Host"] ?? ("127.0.0.1:" + Port);
					WriteJson(res, new { status = "1", game_name = houseGame, link = houseLink, img_land = "http://" + host + "/placeholder.png" });
				} else if (last == "placeholder.png") {
					res.ContentType = "image/png";
					res.ContentLength64 = Png.Length;
					res.OutputStream.Write(Png, 0, Png.Length);
				} else {
					res.StatusCode = 404;
				}
			} catch (Exception e) {
				res.StatusCode = 500;
				Console.Error.WriteLine("GameServer: " + e.Message);
			} finally {
				try { res.Close(); } catch (Exception) { }
			}
		}

		static Dictionary<string, string> ParseQuery (string query, out string firstKey) {
			var q = new Dictionary<string, string>();
			firstKey = "";
			foreach (string part in query.TrimStart('?').Split('&', StringSplitOptions.RemoveEmptyEntries)) {
				int eq = part.IndexOf('=');
				string key = Decode(eq < 0 ? part : part.Substring(0, eq));
				string value = eq < 0 ? "" : Decode(part.Substring(eq + 1));
				if (firstKey == "") firstKey = key;
				q[key] = value;
			}
			return q;
		}

		static string Decode (string s) {
			return Uri.UnescapeDataString(s.Replace('+', ' '));
		}

		static void WriteJson (HttpListenerResponse res, object value) {
			byte[] body = Encoding.UTF8.GetBytes(JsonSerializer.Serialize(value, JsonOptions));
			res.ContentType = "application/json; charset=utf-8";
			res.ContentLength64 = body.Length;
			res.OutputStream.Write(body, 0, body.Length);
		}

		static object Fail (string code) {
			return new { status = 0, code };
		}

		static int Int (Dictionary<string, string> q, string key) {
			return q.TryGetValue(key, out string s) && int.TryParse(s, out int n) ? n : -1;
		}

		Player Find (int id) {
			return players.Find(p => p.Id == id);
		}

		List<Player> Ranked () {
			return players.OrderByDescending(p => p.Score).ThenBy(p => p.Id).ToList();
		}

		object Import (string action, Dictionary<string, string> q) {
			switch (action) {
			case "openGame":
				return new { status = 1 };
			case "saveName": {
				string name = q.GetValueOrDefault("username", "").Trim();
				if (name == "") return Fail("empty name");
				if (players.Exists(p => string.Equals(p.Username, name, StringComparison.OrdinalIgnoreCase))) return Fail("name taken");
				var player = new Player { Id = players.Count == 0 ? 1 : players.Max(p => p.Id) + 1, Username = name };
				players.Add(player);
				return new { status = 1, user_id = player.Id };
			}
			case "getBoard": {
				int me = Int(q, "user_id");
				int page = Math.Max(Int(q, "page"), 1);
				List<Player> ranked = Ranked();
				var users = ranked.Skip((page - 1) * 10).Take(10)
					.Select(p => new { username = p.Username, score = p.Score, win = p.Win, loss = p.Loss, is_me = p.Id == me ? 1 : 0 }).ToList();
				return new { status = 1, users, page_count = Math.Max(1, (ranked.Count + 9) / 10) };
			}
			case "getMyInfo": {
				Player me = Find(Int(q, "user_id"));
				if (me == null) return Fail("unknown user");
				int position = Ranked().IndexOf(me) + 1;
				return new { status = 1, win = me.Win, loss = me.Loss, score = me.Score, position, user_status = me.OpenMatch >= 0 ? 1 : 0 };
			}
			case "penalty": {
				Player me = Find(Int(q, "user_id"));
				if (me == null) return Fail("unknown user");
				me.Score = Math.Max(0, me.Score - 25);
				me.OpenMatch = -1;
				return new { status = 1 };
			}
			case "getSeasonInfo": {
				DateTime now = DateTime.UtcNow;
				int season = (now.Year - 2026) * 12 + now.Month;
				int daysLeft = DateTime.DaysInMonth(now.Year, now.Month) - now.Day;
				return new { status = 1, season, days_left = daysLeft };
			}
			case "getOnlineCount": {
				int room = Int(q, "room_id");
				if (room < 1 || room > 3) return Fail("bad room");
				return new { status = 1, online_count = Math.Max(0, players.Count - 1) };
			}
			case "getUsers2": {
				int meId = Int(q, "user_id");
				int limit = Int(q, "score_limit"); // read but not used to cut the list
				int myScore = Find(meId)?.Score ?? 0;
				var users = players.Where(p => p.Id != meId).OrderBy(p => Math.Abs(p.Score - myScore)).ThenBy(p => p.Id)
					.Select(p => new[] { p.Id.ToString(), p.Username, p.Score.ToString() }).ToList();
				return new { status = 1, users };
			}
			case "startGame": {
				Player me = Find(Int(q, "user_id"));
				if (me == null) return Fail("unknown user");
				me.OpenMatch = Math.Max(0, Int(q, "other_user"));
				return new { status = 1 };
			}
			case "gameData": {
				string[] ids = q.GetValueOrDefault("user_ids", "").Split(',');
				string[] baskets = q.GetValueOrDefault("baskets", "").Split(',');
				if (ids.Length != 2 || baskets.Length != 2
					|| !int.TryParse(ids[0], out int idA) || !int.TryParse(ids[1], out int idB)
					|| !int.TryParse(baskets[0], out int x) || !int.TryParse(baskets[1], out int y)
					|| idA == idB || x < 0 || y < 0) {
					return Fail("malformed values");
				}
				Player a = Find(idA), b = Find(idB);
				if (a == null || b == null) return Fail("unknown user");
				if (x != y) {
					Player winner = x > y ? a : b, loser = x > y ? b : a;
					winner.Win++;
					winner.Score += 25;
					loser.Loss++;
					loser.Score = Math.Max(0, loser.Score - 10);
				}
				a.OpenMatch = -1;
				return new { status = 1 };
			}
			default:
				return Fail("unknown action");
			}
		}
	}
}
