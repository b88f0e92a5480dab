// Stand-in for the game's web services: the server list, client version and server state, the script version and its pack, the asset packs, the test account's web login, the avatar pictures, the platform session check (always refused), and the voice centre (VoiceCentre).
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Net;
using System.Text;
using System.Text.Json;
using System.Threading;

namespace LocalServer
{
	/// <summary>
	/// HTTP on 127.0.0.1. Paths:
	///   /server?api=serverList|clientVersion|serverState   (the setting ServerUrl of the client)
	///   /config?api=scriptVersion                          (clientConfigUrl of the list)
	///   /config/script.N.zip                               (the script pack of version N: Resources/lua zipped)
	///   /assets/PATH                                       (assetBundleUrl of the list: the packs of the table u3dpack)
	///   /auth/login.php?id=.. (POST password=..)           (webAuthenUrl of the list)
	///   /feedback?api=list|add&amp;roleId=..&amp;content=..   (feedbackUrl of the list: the role's feedback lines)
	///   /image?api=upload_icon&amp;roleId=..|download_icon&amp;filename=..   (uploadImageUrl of the list: avatar pictures)
	///   /uc/check?sessionId=..                             (platform session check: refused)
	///   /voiceCenter/VoiceOp.php?api=..                    (clientVoiceUrl of the list: the voice clips, VoiceCentre)
	/// Every answer but the packs, a downloaded picture and the clips is JSON; the list's ErrCode is the string "0" as the client reads it.
	/// </summary>
	public class WebService
	{
		private readonly ServerSettings settings;
		private readonly Account account;
		private readonly HttpListener listener = new HttpListener();
		private Thread thread;
		private readonly List<Dictionary<string, object>> feedback = new List<Dictionary<string, object>>();
		private readonly VoiceCentre voices = new VoiceCentre();
		private readonly Dictionary<string, byte[]> images = new Dictionary<string, byte[]>();

		public WebService(ServerSettings settings, Account account)
		{
			this.settings = settings;
			this.account = account;
		}

		private string Root
		{
			get { return "http://127.0.0.1:" + settings.HttpPort; }
		}

		public void Start()
		{
			listener.Prefixes.Add(Root + "/");
			listener.Start();
			thread = new Thread(Serve);
			thread.IsBackground = true;
			thread.Start();
		}

		public void Stop()
		{
			listener.Close();
		}

		private void Serve()
		{
			while (true)
			{
				HttpListenerContext context;
				try
				{
					context = listener.GetContext();
				}
				catch (Exception)
				{
					return;
				}
				try
				{
					Answer(context);
				}
				catch (Exception e)
				{
					// an answer that could not be made, or a service stopped under it: the connection is dropped
					Console.WriteLine("http: " + context.Request.Url + " failed: " + e.Message);
					context.Response.Abort();
				}
			}
		}

		private void Answer(HttpListenerContext context)
		{
			string path = context.Request.Url.AbsolutePath;
			if (path == VoiceCentre.PATH)
			{
				voices.Answer(context);
				return;
			}
			var query = context.Request.QueryString;
			string api = query["api"];
			object reply = null;

			if (path == "/server" && api == "serverList")
			{
				reply = ServerList();
			}
			else if (path == "/server" && api == "clientVersion")
			{
				reply = new Dictionary<string, object> { { "ErrCode", "0" }, { "version", settings.ClientVersion }, { "url", "" } };
			}
			else if (path == "/server" && api == "serverState")
			{
				reply = new Dictionary<string, object> { { "ErrCode", "0" }, { "state", 0 }, { "notice", "" } };
			}
			else if (path == "/config" && api == "scriptVersion")
			{
				reply = new Dictionary<string, object> { { "ErrCode", "0" }, { "version", settings.ScriptVersion }, { "url", Root + "/config/script." + settings.ScriptVersion + ".zip" } };
			}
			else if (path == "/auth/login.php")
			{
				string password = System.Web.HttpUtility.ParseQueryString(new StreamReader(context.Request.InputStream).ReadToEnd())["password"];
				string session = account.WebLogin(query["id"], password);
				reply = session == null
					? new Dictionary<string, object> { { "ErrorCode", 0 } }
					: new Dictionary<string, object> { { "ErrorCode", 1 }, { "SessionId", session }, { "account", account.Id } };
			}
			else if (path == "/feedback" && (api == "list" || api == "add"))
			{
				// the role's feedback lines, kept in memory; nobody answers them here
				lock (feedback)
				{
					if (api == "add")
					{
						feedback.Add(new Dictionary<string, object> { { "roleId", query["roleId"] }, { "content", query["content"] ?? string.Empty }, { "reply", string.Empty } });
					}
					reply = feedback.FindAll(f => (string)f["roleId"] == query["roleId"]);
				}
			}
			else if (path == "/image" && api == "upload_icon")
			{
				reply = UploadImage(context.Request, query["roleId"]);
			}
			else if (path == "/image" && api == "download_icon" && DownloadImage(context, query["filename"]))
			{
				return;
			}
			else if (path == "/uc/check")
			{
				// platform sign-in is not served here
				reply = new Dictionary<string, object> { { "code", 0 } };
			}

			byte[] body = reply != null ? Encoding.UTF8.GetBytes(JsonSerializer.Serialize(reply)) : Pack(path);
			Console.WriteLine("http: " + context.Request.Url.PathAndQuery + (body == null ? " -> 404" : ""));
			if (body == null)
			{
				context.Response.StatusCode = 404;
				context.Response.Close();
				return;
			}
			context.Response.ContentType = reply != null ? "application/json" : "application/octet-stream";
			context.Response.ContentLength64 = body.Length;
			context.Response.OutputStream.Write(body, 0, body.Length);
			context.Response.Close();
		}

		// an avatar picture uploaded: the form's file kept in memory under a new name, which is answered
		private Dictionary<string, object> UploadImage(HttpListenerRequest request, string roleId)
		{
			byte[] file = VoiceCentre.FilePart(request);
			if (file == null)
			{
				return null;
			}
			lock (images)
			{
				string name = "icon_" + roleId + "_" + images.Count + ".png";
				images[name] = file;
				return new Dictionary<string, object> { { "ErrCode", 0 }, { "iconname", name } };
			}
		}

		// an uploaded picture's bytes; false when there is none of that name
		private bool DownloadImage(HttpListenerContext context, string name)
		{
			byte[] image;
			lock (images)
			{
				if (name == null || !images.TryGetValue(name, out image))
				{
					return false;
				}
			}
			context.Response.ContentType = "image/png";
			context.Response.ContentLength64 = image.Length;
			context.Response.OutputStream.Write(image, 0, image.Length);
			context.Response.Close();
			return true;
		}

		// the script pack of the version advertised, or an asset pack that the table u3dpack lists (its file in the
		// client's Resources); null when there is none
		private byte[] Pack(string path)
		{
			if (path == "/config/script." + settings.ScriptVersion + ".zip")
			{
				MemoryStream zip = new MemoryStream();
				ZipFile.CreateFromDirectory(Path.Combine(Tables.Root, "lua"), zip);
				return zip.ToArray();
			}
			foreach (Dictionary<string, string> pack in Tables.Rows("u3dpack"))
			{
				if ("/assets/" + pack["packFilePath"] == path || "/assets/" + pack["androidPath"] == path)
				{
					return File.ReadAllBytes(Path.Combine(Tables.Root, path.Substring("/assets/".Length)));
				}
			}
			return null;
		}

		// the one game server, in the keys ServerManager reads
		private Dictionary<string, object> ServerList()
		{
			var server = new Dictionary<string, object>
			{
				{ "name", settings.ServerName },
				{ "serverID", settings.ServerId },
				{ "serverIP", "127.0.0.1" },
				{ "serverPort", settings.TcpPort },
				{ "serverType", 0 },
				{ "recommended", 1 },
				{ "clientConfigUrl", Root + "/config?" },
				{ "webAuthenUrl", Root + "/auth/" },
				{ "uploadImageUrl", Root + "/image?" },
				{ "createOrderUrl", Root + "/order/create?" },
				{ "payOrderUrl", Root + "/order/pay?" },
				{ "feedbackUrl", Root + "/feedback?" },
				{ "assetBundleUrl", Root + "/assets/" },
				{ "clientVoiceUrl", Root },
			};
			return new Dictionary<string, object> { { "ErrCode", "0" }, { "serverList", new List<object> { server } } };
		}
	}
}
