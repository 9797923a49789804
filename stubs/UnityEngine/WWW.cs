// Stand-in for Unity 4's WWW (not Unity itself): a real request, http and https through
// HttpClient, file:// from disk.
using System;
using System.IO;
using System.Net.Http;
using System.Threading.Tasks;

namespace UnityEngine
{
	public class WWW
	{
		static readonly HttpClient client = new HttpClient ();
		readonly Task<string> request;
		readonly string failure;

		public WWW (string url)
		{
			try {
				Uri uri = new Uri (url);
				request = uri.IsFile ? Task.FromResult (File.ReadAllText (uri.LocalPath)) : client.GetStringAsync (uri);
			} catch (Exception e) {
				failure = e.Message;
			}
		}

		internal bool isDone { get { return request == null || request.IsCompleted; } }

		public string text { get { return request != null && request.IsCompletedSuccessfully ? request.Result : ""; } }

		public string error
		{
			get { return failure ?? (request.IsFaulted ? request.Exception.InnerException.Message : null); }
		}
	}
}
