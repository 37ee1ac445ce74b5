// Stand-in for the content server (not the real one): serves the content index in the
// ContentIdentifierParser format (version 3) for any branch, platform and content version, listing the
// data file's bundles, and blank placeholder files for the bundles.
using System;
using System.Linq;
using System.Net;
using System.Text;
using ElroRia.RiftWorlds.GeneralUtilities.Content;
using ElroRia.RiftWorlds.GeneralUtilities.Helpers;

namespace RiftWorlds.Server
{
	public class ContentServer
	{
		private static readonly byte[] placeholder = new byte[0];

		private readonly State state;

		public ContentServer(State state)
		{
			this.state = state;
		}

		/// <summary>
		/// Paths below ".../content/": "{branch}/{platform}/index/{version}/content.txt" and
		/// "{branch}/{platform}/bundles/{version}/{name}".
		/// </summary>
		public void Handle(HttpListenerContext context)
		{
			string path = context.Request.Url.AbsolutePath;
			int start = path.IndexOf("/content/") + "/content/".Length;
			string[] parts = path.Substring(start).Split('/');

			if (context.Request.HttpMethod == "GET" && parts.Length == 5 && parts[2] == "index" && parts[4] == "content.txt")
			{
				string bundlesUrl = context.Request.Url.GetLeftPart(UriPartial.Authority) + path.Substring(0, start) + parts[0] + "/" + parts[1] + "/bundles/";
				Send(context, 200, Encoding.UTF8.GetBytes(Index(bundlesUrl)));
			}
			else if (context.Request.HttpMethod == "GET" && parts.Length == 5 && parts[2] == "bundles"
				&& state.Seed.Bundles.Any(b => b.Name == parts[4] && b.Version.ToString() == parts[3]))
			{
				Send(context, 200, placeholder);
			}
			else
			{
				Send(context, 404, Encoding.UTF8.GetBytes("not found: " + path + "\n"));
			}
		}

		/// <summary>
		/// The file version line, then stage, type, version, name, url and CRC32 per bundle,
		/// tab-separated.
		/// </summary>
		private string Index(string bundlesUrl)
		{
			Crc32 crc = new Crc32();
			crc.Update(placeholder);

			StringBuilder index = new StringBuilder();
			index.Append(ContentIdentifierParser.FileVersion).Append('\n');
			foreach (Bundle bundle in state.Seed.Bundles)
			{
				index.Append(bundle.Stage).Append('\t')
					.Append((int)ContentType.AssetBundle).Append('\t')
					.Append(bundle.Version).Append('\t')
					.Append(bundle.Name).Append('\t')
					.Append(bundlesUrl + bundle.Version + "/" + bundle.Name).Append('\t')
					.Append(crc.HexHash).Append('\n');
			}
			return index.ToString();
		}

		private static void Send(HttpListenerContext context, int status, byte[] body)
		{
			Console.WriteLine("content: " + status + " " + context.Request.Url.AbsolutePath);
			context.Response.StatusCode = status;
			context.Response.ContentType = "application/octet-stream";
			context.Response.ContentLength64 = body.Length;
			context.Response.OutputStream.Write(body, 0, body.Length);
			context.Response.Close();
		}
	}
}
