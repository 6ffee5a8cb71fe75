using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using System.Text.RegularExpressions;

namespace FeedMail.Tests
{
	// What the tests need of a browser: cookies, redirects, and posting a page's form back.
	public class Browser
	{
		public static readonly Uri Site = new Uri(Environment.GetEnvironmentVariable("FEEDMAIL_URL") ?? "http://127.0.0.1:8080/feedmail/");

		public readonly CookieContainer Cookies = new CookieContainer();
		private readonly HttpClient client;

		public Uri Url { get; private set; }
		public string Html { get; private set; }

		public Browser()
		{
			client = new HttpClient(new HttpClientHandler { CookieContainer = Cookies, AllowAutoRedirect = false });
		}

		public Browser Open(string url)
		{
			return Send(new Uri(Url ?? Site, url), null);
		}

		// posts the form back with the values the page holds, changed by fields (name, value, name, value...);
		// target is the id of a LinkButton that was clicked, or null for a click on a button named in fields
		public Browser PostBack(string target, params string[] fields)
		{
			Dictionary<string, string> form = new Dictionary<string, string>();
			foreach (Match input in Regex.Matches(Html, "<input [^>]*>"))
			{
				string type = TagAttribute(input.Value, "type");
				if (type != "submit" && type != "checkbox")
					form[TagAttribute(input.Value, "name")] = TagAttribute(input.Value, "value") ?? "";
			}
			form["__EVENTTARGET"] = target ?? "";
			for (int i = 0; i < fields.Length; i += 2)
				form[fields[i]] = fields[i + 1];
			return Send(new Uri(Url, TagAttribute(Regex.Match(Html, "<form [^>]*>").Value, "action")), new FormUrlEncodedContent(form));
		}

		// an attribute of the element whose id is given
		public string Attribute(string id, string name)
		{
			return TagAttribute(Regex.Match(Html, "<[^>]* id=\"" + id + "\"[^>]*>").Value, name);
		}

		// the text of the element whose id is given
		public string Text(string id)
		{
			return WebUtility.HtmlDecode(Regex.Match(Html, " id=\"" + id + "\"[^>]*>([^<]*)<").Groups[1].Value);
		}

		private static string TagAttribute(string tag, string name)
		{
			Match value = Regex.Match(tag, " " + name + "=\"([^\"]*)\"");
			return value.Success ? WebUtility.HtmlDecode(value.Groups[1].Value) : null;
		}

		private Browser Send(Uri url, HttpContent form)
		{
			HttpResponseMessage response = client.SendAsync(new HttpRequestMessage(form == null ? HttpMethod.Get : HttpMethod.Post, url) { Content = form }).Result;
			Url = url;
			if ((int)response.StatusCode / 100 == 3)
				return Send(new Uri(url, response.Headers.Location.OriginalString), null);
			Html = response.Content.ReadAsStringAsync().Result;
			return this;
		}
	}
}
