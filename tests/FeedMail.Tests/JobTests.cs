/*
 * Drives the FeedMail site end to end through Browser, with a fresh Browser for each sign-in so
 * that no cookie carries over from one test to the next. A test signs in either by posting the
 * login form or by handing the user and password to Login.aspx in the query string. It then checks
 * the path it landed on, or the text and attributes of elements picked by id.
 */
using System;
using System.Net;
using Xunit;

namespace FeedMail.Tests
{
	// The jobs of shared/JOBS.md, against the site and the ZipLine stand-in (its users: anna, with
	// inbox, outbox and address book; ben, with none).
	public class JobTests
	{
		private static Browser SignIn(string user, string password)
		{
			return new Browser().Open("Login.aspx?id=" + user + "&password=" + password + "&enter=y");
		}

		private static void AssertOn(string page, Browser browser)
		{
			// Only the paths are compared, so a query string added on a redirect still matches the
			// page asked for.
			Assert.Equal(new Uri(Browser.Site, page).AbsolutePath, browser.Url.AbsolutePath);
		}

		[Fact]
		public void TypedSignInLandsOnThePageAskedForWithTheUserId()
		{
			Browser browser = new Browser().Open("feedmail.aspx");
			AssertOn("Login.aspx", browser);

			// A null target leaves __EVENTTARGET empty, so the click comes from the cmdLogin field
			// named here. PostBack drops checkbox inputs, so "Remember me" is sent unchecked.
			browser.PostBack(null, "txtUser", "anna", "txtPassword", "anna-secret", "cmdLogin", "Login");

			AssertOn("feedmail.aspx", browser);
			Assert.Equal("anna", browser.Text("lblUserID"));
			// Session cookies carry no expiry, and HttpClient reports that as DateTime.MinValue.
			foreach (Cookie cookie in browser.Cookies.GetCookies(Browser.Site))
				Assert.Equal(DateTime.MinValue, cookie.Expires);	// "Remember me" was left unchecked
		}

		[Fact]
		public void HandedOverSignInEntersAtOnceOrOnlyFillsTheFields()
		{
			Assert.Equal("anna", SignIn("anna", "anna-secret").Text("lblUserID"));

			Browser browser = new Browser().Open("Login.aspx?id=ben&password=ben-secret&enter=n");
			Assert.Equal("ben", browser.Attribute("txtUser", "value"));
			Assert.Equal("ben-secret", browser.Attribute("txtPasswordHidden", "value"));
			// Landing back on Login.aspx shows that filling the fields did not sign ben in.
			AssertOn("Login.aspx", browser.Open("feedmail.aspx"));
		}

		[Fact]
		public void WrongPasswordShowsTheErrorAndDoesNotSignIn()
		{
			Browser browser = new Browser().Open("Login.aspx").PostBack(null, "txtUser", "anna", "txtPassword", "wrong", "cmdLogin", "Login");

			AssertOn("Login.aspx", browser);
			Assert.Contains("User ID or Password are not valid...", browser.Html);
			AssertOn("Login.aspx", browser.Open("feedmail.aspx"));
		}

		[Fact]
		public void MailPageBuildsTheAddressesFromTheUsersFeeds()
		{
			Browser browser = SignIn("anna", "anna-secret");

			Assert.Equal("http://127.0.0.1:8080/zipline_ws/anna-inbox/public/feedmail.asmx?id=anna&code=FM-anna-42&displayname=Anna+Berg", browser.Attribute("lnkFrom", "href"));
			Assert.Equal("http://127.0.0.1:8080/zipline_ws/anna-outbox/public/feedmail.asmx", browser.Attribute("lnkOutbox", "href"));
			Assert.Equal("http://127.0.0.1:8080/zipline_ws/anna-contacts/public/feed.aspx?id=anna&code=FM-anna-42&displayname=Anna+Berg&feed=anna-contacts", browser.Attribute("lnkAddressBook", "href"));
			Assert.Equal("height:200px;width:512px;", browser.Attribute("FreeTextBox1", "style"));
		}

		[Fact]
		public void MailPageServesAUserWithoutFeeds()
		{
			Browser browser = SignIn("ben", "ben-secret");

			AssertOn("feedmail.aspx", browser);
			Assert.Equal("ben", browser.Text("lblUserID"));
			// Attribute gives null when a link has no href, and joining three nulls gives "". The
			// check passes only when every link lacks an href or has an empty one.
			Assert.Equal("", browser.Attribute("lnkFrom", "href") + browser.Attribute("lnkOutbox", "href") + browser.Attribute("lnkAddressBook", "href"));
		}

		[Fact]
		public void AboutShowsTheVersionAndClosesOnlyToALocalPage()
		{
			Browser browser = SignIn("anna", "anna-secret").PostBack("lnkAbout");
			Assert.Equal("Version:  1.00", browser.Text("lblVersion"));
			AssertOn("feedmail.aspx", browser.PostBack(null, "lnkClose", "Close"));

			browser.PostBack("lnkAbout");
			// Both an absolute URL and a protocol-relative one must be refused, so the browser
			// stays on about.aspx.
			foreach (string elsewhere in new string[] { "http://elsewhere.example/", "//elsewhere.example/" })
				AssertOn("about.aspx", browser.PostBack(null, "lnkClose", "Close", "txtReturn", elsewhere));
		}

		[Fact]
		public void SignOutAsksForSignInAgain()
		{
			AssertOn("Login.aspx", SignIn("anna", "anna-secret").PostBack("lnkLogOut"));
		}

		[Fact]
		public void ZipLineLinkGoesToTheServerOfTheSetting()
		{
			Browser browser = new Browser().Open("Login.aspx").PostBack("lnkZipLineServer");

			Assert.Equal(new Uri(Browser.Site, "../zipline_ws/user.asmx"), browser.Url);
		}
	}
}
