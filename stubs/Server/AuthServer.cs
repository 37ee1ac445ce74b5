// Stand-in for the sign-in server (not the real one): register, token and account connect over HTTP,
// with form bodies "k=v&k=v&" read raw (the client does not URL-escape them) and JSON replies.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Text.Json;

namespace RiftWorlds.Server
{
	public class AuthServer
	{
		private const string ClientId = "riftworlds";

		private readonly State state;

		public AuthServer(State state)
		{
			this.state = state;
		}

		/// <summary>
		/// Matches the end of the path, so a base address with a trailing slash ("//oauth/token") is
		/// served too.
		/// </summary>
		public void Handle(HttpListenerContext context)
		{
			HttpListenerRequest request = context.Request;
			string path = request.Url.AbsolutePath;
			Dictionary<string, string> form = ReadForm(request);

			lock (state)
			{
				if (request.HttpMethod == "POST" && path.EndsWith("/account/register"))
				{
					Register(context, form);
				}
				else if (request.HttpMethod == "POST" && path.EndsWith("/oauth/token"))
				{
					Token(context, form);
				}
				else if (request.HttpMethod == "POST" && path.EndsWith("/account/connect"))
				{
					Connect(context, form);
				}
				else
				{
					Reply(context, 404, new { error = "not_found", error_description = request.HttpMethod + " " + path });
				}
			}
		}

		private void Register(HttpListenerContext context, Dictionary<string, string> form)
		{
			string email = Field(form, "email");
			string password = Field(form, "password");
			string nickname = Field(form, "nickname");

			if (email == null || password == null || nickname == null)
			{
				ReplyErrors(context, 400, "register.invalid", "email, password and nickname are required");
				return;
			}
			if (state.FindByEmail(email) != null)
			{
				ReplyErrors(context, 409, "register.email_taken", "an account with this e-mail exists");
				return;
			}

			Account account = state.Register(email, password, nickname);
			Console.WriteLine("auth: registered " + email + " as player " + account.Data.Player.PlayerId);
			Reply(context, 200, new { });
		}

		/// <summary>
		/// Client credentials come as Basic "riftworlds:secret"; the client id is checked, the secret
		/// is not (the stand-in knows none).
		/// </summary>
		private void Token(HttpListenerContext context, Dictionary<string, string> form)
		{
			string client = BasicUser(context.Request.Headers["Authorization"]);
			if (client != ClientId)
			{
				Reply(context, 401, new { error = "invalid_client", error_description = "unknown client" });
				return;
			}

			Account account;
			string grantType = Field(form, "grant_type");
			if (grantType == "password")
			{
				account = state.FindByEmail(Field(form, "username"));
				if (account != null && account.Password != Field(form, "password"))
				{
					account = null;
				}
			}
			else if (grantType == "social_connect")
			{
				account = state.FindByFacebookToken(Field(form, "facebook_token"));
			}
			else
			{
				Reply(context, 400, new { error = "unsupported_grant_type", error_description = "grant_type " + grantType });
				return;
			}

			if (account == null)
			{
				Reply(context, 400, new { error = "invalid_grant", error_description = "unknown account or wrong password" });
				return;
			}

			Console.WriteLine("auth: token for " + account.Email);
			Reply(context, 200, new
			{
				access_token = state.IssueToken(account),
				token_type = "bearer",
				refresh_token = Guid.NewGuid().ToString("N"),
				expires_in = state.Seed.TokenLifetimeSeconds,
				scope = "game"
			});
		}

		/// <summary>
		/// Links a Facebook token to the bearer token's account; a token already linked to another
		/// account is a conflict.
		/// </summary>
		private void Connect(HttpListenerContext context, Dictionary<string, string> form)
		{
			string authorization = context.Request.Headers["Authorization"] ?? "";
			Account account = authorization.StartsWith("Bearer ") ? state.FindByToken(authorization.Substring(7)) : null;
			string facebookToken = Field(form, "facebook_token");

			if (account == null)
			{
				ReplyErrors(context, 401, "connect.unauthorized", "unknown access token");
				return;
			}
			if (facebookToken == null)
			{
				ReplyErrors(context, 400, "connect.invalid", "facebook_token is required");
				return;
			}
			Account owner = state.FindByFacebookToken(facebookToken);
			if (owner != null && owner != account)
			{
				ReplyErrors(context, 409, "connect.conflict", "the Facebook account is linked to another account");
				return;
			}

			account.FacebookToken = facebookToken;
			Console.WriteLine("auth: connected " + account.Email + " to Facebook");
			Reply(context, 200, new { });
		}

		/// <summary>
		/// Splits the raw body at '&' and each pair at its first '=', with no unescaping: the values
		/// (e.g. base64 passwords with '+', '/' and '=') arrive as the client wrote them.
		/// </summary>
		private static Dictionary<string, string> ReadForm(HttpListenerRequest request)
		{
			Dictionary<string, string> form = new Dictionary<string, string>();
			if (!request.HasEntityBody)
			{
				return form;
			}

			string body;
			using (StreamReader reader = new StreamReader(request.InputStream, Encoding.UTF8))
			{
				body = reader.ReadToEnd();
			}
			foreach (string pair in body.Split('&', StringSplitOptions.RemoveEmptyEntries))
			{
				int separator = pair.IndexOf('=');
				if (separator > 0)
				{
					form[pair.Substring(0, separator)] = pair.Substring(separator + 1);
				}
			}
			return form;
		}

		private static string Field(Dictionary<string, string> form, string name)
		{
			string value;
			return form.TryGetValue(name, out value) && value.Length > 0 ? value : null;
		}

		private static string BasicUser(string authorization)
		{
			if (authorization == null || !authorization.StartsWith("Basic "))
			{
				return null;
			}
			try
			{
				string credentials = Encoding.UTF8.GetString(Convert.FromBase64String(authorization.Substring(6)));
				return credentials.Split(':')[0];
			}
			catch (FormatException)
			{
				return null;
			}
		}

		/// <summary>
		/// The register and connect error body: {"errors":{"error":…,"error_description":…}}.
		/// </summary>
		private static void ReplyErrors(HttpListenerContext context, int status, string error, string description)
		{
			Console.WriteLine("auth: " + status + " " + error);
			Reply(context, status, new { errors = new { error = error, error_description = description } });
		}

		public static void Reply(HttpListenerContext context, int status, object body)
		{
			byte[] bytes = JsonSerializer.SerializeToUtf8Bytes(body);
			context.Response.StatusCode = status;
			context.Response.ContentType = "application/json";
			context.Response.ContentLength64 = bytes.Length;
			context.Response.OutputStream.Write(bytes, 0, bytes.Length);
			context.Response.Close();
		}
	}
}
