// Stand-in for Unity's engine: WWW and WWWForm, real HTTP and file:// requests through HttpClient.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;

namespace UnityEngine
{
	public class WWW : IDisposable
	{
		static readonly HttpClient client = new HttpClient();
		readonly string requestUrl;
		readonly Task task;
		byte[] data;
		string failure;

		public WWW(string url) : this(url, null)
		{
		}

		// A GET, or a POST of the form's fields when a form is given.
		public WWW(string url, WWWForm form)
		{
			requestUrl = url;
			task = Fetch(form);
		}

		async Task Fetch(WWWForm form)
		{
			try
			{
				Uri uri = new Uri(requestUrl);
				if (uri.IsFile)
				{
					data = await File.ReadAllBytesAsync(uri.LocalPath).ConfigureAwait(false);
					return;
				}
				HttpResponseMessage response = form == null
					? await client.GetAsync(uri).ConfigureAwait(false)
					: await client.PostAsync(uri, form.Content()).ConfigureAwait(false);
				data = await response.Content.ReadAsByteArrayAsync().ConfigureAwait(false);
				if (!response.IsSuccessStatusCode)
					failure = (int)response.StatusCode + " " + response.ReasonPhrase;
			}
			catch (Exception e)
			{
				failure = e.InnerException != null ? e.InnerException.Message : e.Message;
				data = new byte[0];
			}
		}

		public string url
		{
			get { return requestUrl; }
		}

		public bool isDone
		{
			get { return task.IsCompleted; }
		}

		// Reading a result waits for the request to finish.
		public string error
		{
			get
			{
				task.Wait();
				return failure;
			}
		}

		public byte[] bytes
		{
			get
			{
				task.Wait();
				return data;
			}
		}

		public string text
		{
			get
			{
				byte[] b = bytes;
				int skip = b.Length >= 3 && b[0] == 0xEF && b[1] == 0xBB && b[2] == 0xBF ? 3 : 0;
				return Encoding.UTF8.GetString(b, skip, b.Length - skip);
			}
		}

		public void LoadImageIntoTexture(Texture2D tex)
		{
			tex.LoadImage(bytes);
		}

		public static string EscapeURL(string s)
		{
			return System.Net.WebUtility.UrlEncode(s);
		}

		/// <summary>
		/// Unlike Unity, where Dispose aborts a download still running and frees the request, this
		/// stub does nothing here; the fetch runs on to its end.
		/// </summary>
		public void Dispose()
		{
		}
	}

	public sealed class WWWForm
	{
		readonly List<KeyValuePair<string, string>> fields = new List<KeyValuePair<string, string>>();
		readonly List<Tuple<string, byte[], string, string>> files = new List<Tuple<string, byte[], string, string>>();

		public void AddField(string fieldName, string value)
		{
			fields.Add(new KeyValuePair<string, string>(fieldName, value));
		}

		public void AddBinaryData(string fieldName, byte[] contents, string fileName = null, string mimeType = null)
		{
			files.Add(Tuple.Create(fieldName, contents, fileName ?? "file.dat", mimeType ?? "application/octet-stream"));
		}

		// a form without files is posted urlencoded, one with files as multipart
		internal HttpContent Content()
		{
			if (files.Count == 0)
				return new FormUrlEncodedContent(fields);
			MultipartFormDataContent multipart = new MultipartFormDataContent();
			foreach (Tuple<string, byte[], string, string> f in files)
			{
				ByteArrayContent part = new ByteArrayContent(f.Item2);
				part.Headers.ContentType = new System.Net.Http.Headers.MediaTypeHeaderValue(f.Item4);
				multipart.Add(part, f.Item1, f.Item3);
			}
			return multipart;
		}
	}
}
