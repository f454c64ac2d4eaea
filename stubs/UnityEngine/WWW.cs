// Stand-in for the Unity engine (not the engine itself): WWW downloads for real over HTTP in its
// constructor, so a coroutine that yields it resumes on the next frame.
using System;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;

namespace UnityEngine
{
	public class WWW
	{
		static readonly HttpClient client = new HttpClient { Timeout = TimeSpan.FromSeconds(10) };
		readonly byte[] data = new byte[0];

		public WWW(string url)
		{
			try { data = client.GetByteArrayAsync(url).GetAwaiter().GetResult(); }
			catch (Exception e) when (e is HttpRequestException || e is InvalidOperationException || e is TaskCanceledException) { error = e.Message; }
			isDone = true;
		}

		public bool isDone { get; }
		/// <summary>Null when the download succeeded, else what went wrong (an HTTP error status too).</summary>
		public string error { get; }
		/// <summary>"" when the download failed.</summary>
		public string text => Encoding.UTF8.GetString(data);
		public void LoadImageIntoTexture(Texture2D tex) => tex.LoadPng(data);
		/// <summary>Form encoding: spaces become '+'.</summary>
		public static string EscapeURL(string s) => WebUtility.UrlEncode(s);
	}
}
