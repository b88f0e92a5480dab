// Stand-in for the game's voice centre (VoiceOp.php under the server list's voice URL): the voice clips that players upload, kept in memory under the name given to each, downloaded by that name and deleted.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Text.Json;

namespace LocalServer
{
	/// <summary>
	/// /voiceCenter/VoiceOp.php?api=voiceUpload&amp;tag=..&amp;roleId=..  (a form with the clip as its file) → {"ErrCode":0,"Name":name}
	/// /voiceCenter/VoiceOp.php?api=voiceDownload&amp;name=..&amp;tag=..   → the clip's bytes (404 when there is none)
	/// /voiceCenter/VoiceOp.php?api=voiceDelete&amp;name=..&amp;tag=..     → {"ErrCode":1} once deleted, {"ErrCode":0} when there was none
	/// </summary>
	public class VoiceCentre
	{
		public const string PATH = "/voiceCenter/VoiceOp.php";

		private readonly Dictionary<string, byte[]> clips = new Dictionary<string, byte[]>();

		public void Answer(HttpListenerContext context)
		{
			var query = context.Request.QueryString;
			string name = query["name"] ?? string.Empty;
			byte[] body = null;
			lock (clips)
			{
				switch (query["api"])
				{
				case "voiceUpload":
					byte[] clip = FilePart(context.Request);
					if (clip == null)
					{
						body = Json(new Dictionary<string, object> { { "ErrCode", 1 } });
						break;
					}
					name = query["roleId"] + "_" + Guid.NewGuid().ToString("N") + ".amr";
					clips[name] = clip;
					body = Json(new Dictionary<string, object> { { "ErrCode", 0 }, { "Name", name } });
					break;
				case "voiceDownload":
					clips.TryGetValue(name, out body);
					break;
				case "voiceDelete":
					body = Json(new Dictionary<string, object> { { "ErrCode", clips.Remove(name) ? 1 : 0 } });
					break;
				}
			}
			Console.WriteLine("http: " + context.Request.Url.PathAndQuery + (body == null ? " -> 404" : ""));
			if (body == null)
			{
				context.Response.StatusCode = 404;
				context.Response.Close();
				return;
			}
			context.Response.ContentLength64 = body.Length;
			context.Response.OutputStream.Write(body, 0, body.Length);
			context.Response.Close();
		}

		private static byte[] Json(Dictionary<string, object> reply)
		{
			return Encoding.UTF8.GetBytes(JsonSerializer.Serialize(reply));
		}

		// the file of a multipart form (a voice clip, an avatar picture): the bytes between its part's headers and the
		// next boundary
		internal static byte[] FilePart(HttpListenerRequest request)
		{
			string type = request.ContentType ?? string.Empty;
			int at = type.IndexOf("boundary=", StringComparison.Ordinal);
			if (at < 0)
			{
				return null;
			}
			byte[] boundary = Encoding.ASCII.GetBytes("--" + type.Substring(at + "boundary=".Length).Trim('"'));
			MemoryStream all = new MemoryStream();
			request.InputStream.CopyTo(all);
			ReadOnlySpan<byte> form = all.ToArray();
			int start = form.IndexOf(boundary);
			int headersEnd = start < 0 ? -1 : form.Slice(start).IndexOf("\r\n\r\n"u8);
			if (headersEnd < 0)
			{
				return null;
			}
			ReadOnlySpan<byte> data = form.Slice(start + headersEnd + 4);
			int end = data.IndexOf(boundary);
			return end < 2 ? null : data.Slice(0, end - 2).ToArray();
		}
	}
}
