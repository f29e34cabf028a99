// Stand-in for Unity's WWW and WWWForm, not Unity's code: the transfer is real, done with
// System.Net.Http (or the file system for file URLs) in the background, and polled by frames.
using System;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace UnityEngine
{
	public class WWWForm
	{
		internal MultipartFormDataContent content = new MultipartFormDataContent();

		public void AddField(string fieldName, string value)
		{
			content.Add(new StringContent(value), fieldName);
		}

		public void AddBinaryData(string fieldName, byte[] contents, string fileName)
		{
			content.Add(new ByteArrayContent(contents), fieldName, fileName);
		}
	}

	public class WWW : IDisposable
	{
		static readonly HttpClient client = new HttpClient();

		readonly CancellationTokenSource cancel = new CancellationTokenSource();
		volatile bool done;
		long received;
		long length = -1;
		bool uploaded;

		public string url { get; private set; }
		/// <summary>Null on success; the status or the failure's text otherwise.</summary>
		public string error { get; private set; }
		public byte[] bytes { get; private set; } = new byte[0];

		public WWW(string url)
		{
			this.url = url;
			Task.Run(() => Get());
		}

		public WWW(string url, WWWForm form)
		{
			this.url = url;
			Task.Run(() => Post(form));
		}

		public bool isDone
		{
			get { return done; }
		}

		public float progress
		{
			get { return done ? 1f : length > 0 ? (float)Interlocked.Read(ref received) / length : 0f; }
		}

		public float uploadProgress
		{
			// In this stub the value jumps from 0 to 1 once the POST's response arrives; Unity's
			// uploadProgress rises as the form is sent.
			get { return uploaded ? 1f : 0f; }
		}

		public string text
		{
			get { return Encoding.UTF8.GetString(bytes); }
		}

		async Task Get()
		{
			try
			{
				if (url.StartsWith("file://", StringComparison.OrdinalIgnoreCase))
				{
					using (Stream file = File.OpenRead(new Uri(url).LocalPath))
						await Read(file, file.Length);
				}
				else
				{
					using (HttpResponseMessage response = await client.GetAsync(url, HttpCompletionOption.ResponseHeadersRead, cancel.Token))
					{
						if (Failed(response))
							return;
						using (Stream body = await response.Content.ReadAsStreamAsync(cancel.Token))
							await Read(body, response.Content.Headers.ContentLength ?? -1);
					}
				}
			}
			catch (Exception e)
			{
				error = e.Message;
			}
			finally
			{
				done = true;
			}
		}

		async Task Read(Stream stream, long total)
		{
			length = total;
			MemoryStream memory = new MemoryStream();
			byte[] buffer = new byte[16384];
			int count;
			while ((count = await stream.ReadAsync(buffer, 0, buffer.Length, cancel.Token)) > 0)
			{
				memory.Write(buffer, 0, count);
				Interlocked.Add(ref received, count);
			}
			bytes = memory.ToArray();
		}

		async Task Post(WWWForm form)
		{
			try
			{
				using (HttpResponseMessage response = await client.PostAsync(url, form.content, cancel.Token))
				{
					uploaded = true;
					if (Failed(response))
						return;
					bytes = await response.Content.ReadAsByteArrayAsync(cancel.Token);
				}
			}
			catch (Exception e)
			{
				error = e.Message;
			}
			finally
			{
				done = true;
			}
		}

		bool Failed(HttpResponseMessage response)
		{
			if (response.IsSuccessStatusCode)
				return false;
			error = (int)response.StatusCode + " " + response.ReasonPhrase;
			return true;
		}

		/// <summary>Sizes the texture from a PNG or JPEG header; other bytes throw.</summary>
		public void LoadImageIntoTexture(Texture2D texture)
		{
			// Only the width and height are read, from the PNG header or the JPEG frame header,
			// and no pixels are decoded. Bytes of any other kind throw here, where Unity instead
			// fills the texture with a small placeholder image.
			byte[] b = bytes;
			if (b.Length >= 24 && b[0] == 0x89 && b[1] == 'P' && b[2] == 'N' && b[3] == 'G')
			{
				texture.width = (b[16] << 24) | (b[17] << 16) | (b[18] << 8) | b[19];
				texture.height = (b[20] << 24) | (b[21] << 16) | (b[22] << 8) | b[23];
				return;
			}
			if (b.Length >= 4 && b[0] == 0xFF && b[1] == 0xD8)
			{
				// Walk the JPEG segments to the frame header (SOF0 to SOF15, less DHT, JPG and DAC).
				int i = 2;
				while (i + 9 < b.Length && b[i] == 0xFF)
				{
					int marker = b[i + 1];
					if (marker >= 0xC0 && marker <= 0xCF && marker != 0xC4 && marker != 0xC8 && marker != 0xCC)
					{
						texture.height = (b[i + 5] << 8) | b[i + 6];
						texture.width = (b[i + 7] << 8) | b[i + 8];
						return;
					}
					i += 2 + ((b[i + 2] << 8) | b[i + 3]);
				}
			}
			throw new ArgumentException("The bytes are not a PNG or JPEG image.");
		}

		public void Dispose()
		{
			cancel.Cancel();
		}

		public static string EscapeURL(string s)
		{
			return WebUtility.UrlEncode(s);
		}

		public static string UnEscapeURL(string s)
		{
			return WebUtility.UrlDecode(s);
		}
	}
}
