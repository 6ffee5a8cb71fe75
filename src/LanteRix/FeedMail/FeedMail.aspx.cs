/*
 * On first request this page loads the signed-in user's profile XML from the user service, using
 * the access code stored in the forms ticket. It then turns the inbox, outbox and address book
 * feed IDs into public URLs through the feed service. The results land in the protected string
 * fields, so the page's markup can use them. On postback Page_Load skips all of this, and those
 * fields stay empty. Log out clears the forms cookie and reloads. About passes its return URL to
 * about.aspx through Context.Items.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Xml;
using System.Web.Security;

namespace LanteRix.FeedMail 
{
	public class FeedMail : Page
	{
		protected System.Web.UI.HtmlControls.HtmlSelect lstTo;
		protected System.Web.UI.WebControls.LinkButton lnkLogOut;
		protected System.Web.UI.HtmlControls.HtmlInputText txtTo;
		protected System.Web.UI.HtmlControls.HtmlInputText txtCc;
		protected System.Web.UI.HtmlControls.HtmlInputText txtBcc;
		protected System.Web.UI.HtmlControls.HtmlGenericControl txtSendTo;
		protected System.Web.UI.HtmlControls.HtmlInputHidden txtSendToHidden;
		protected System.Web.UI.HtmlControls.HtmlInputHidden txtSendToFeedHidden;
		protected FreeTextBoxControls.FreeTextBox FreeTextBox1;
		protected System.Web.UI.HtmlControls.HtmlInputText Text1;
		protected System.Web.UI.HtmlControls.HtmlInputText Text2;
		protected System.Web.UI.HtmlControls.HtmlInputHidden txtSendCcHidden;
		protected System.Web.UI.HtmlControls.HtmlInputHidden txtSendBccHidden;
		protected System.Web.UI.HtmlControls.HtmlGenericControl txtSendCc;
		protected System.Web.UI.HtmlControls.HtmlGenericControl txtSendBcc;
		protected System.Web.UI.HtmlControls.HtmlInputHidden txtSendTcbHidden0;
		protected System.Web.UI.HtmlControls.HtmlInputHidden txtSendTcbHidden1;
		protected System.Web.UI.HtmlControls.HtmlInputHidden txtSendTcbHidden2;
		protected System.Web.UI.HtmlControls.HtmlGenericControl txtSendTcb0;
		protected System.Web.UI.HtmlControls.HtmlGenericControl txtSendTcb1;
		protected System.Web.UI.HtmlControls.HtmlGenericControl txtSendTcb2;
		protected System.Web.UI.HtmlControls.HtmlInputText txtTcb0;
		protected System.Web.UI.HtmlControls.HtmlInputText txtTcb1;
		protected System.Web.UI.HtmlControls.HtmlInputText txtTcb2;
		protected System.Web.UI.WebControls.Image imgLogo;
		protected System.Web.UI.WebControls.Label lblUserID;
		protected System.Web.UI.WebControls.HyperLink lnkHelp;
		protected System.Web.UI.WebControls.LinkButton lnkAbout;
		/// <summary>
		/// Page_Load sets these four fields only on the first request. Each one stays "" when its
		/// profile element is missing.
		/// </summary>
		protected string addressBook = "";
		protected string outbox = "";
		protected string from = "";
		protected string inbox = "";

		private void Page_Load(object sender, System.EventArgs e)
		{
			UserSvc.UserSvc loUser = new UserSvc.UserSvc();
			FeedSvc.FeedSvc loFeed = new FeedSvc.FeedSvc();
		    FormsIdentity loIdentity = null;

			string lcAccessCode = "";
		    string lxml = "";
		    string lcUserId = "";
		    string feedname = "";
			string feedmailcode = "";
		    XmlDocument lxmlDoc = new XmlDocument();

		    // Only the first request runs this setup. Postbacks leave addressBook, outbox, from
		    // and inbox empty.
		    if (!IsPostBack) 			     
		    {
				FreeTextBox1.Height = new Unit(200);
				FreeTextBox1.Width = new Unit(512);
		       
				lcUserId = User.Identity.Name;

				lblUserID.Text = lcUserId;
		 
				loIdentity = (FormsIdentity) User.Identity;
				// The access code is the ticket's UserData, which Login wrote there when it
				// created the cookie. The cast throws if the identity is not a FormsIdentity.
				lcAccessCode = loIdentity.Ticket.UserData;

				// Each field below is read from the first matching element anywhere in the reply.
				// A missing element leaves its field unchanged.
				lxml = loUser.Get(lcUserId, lcAccessCode, lcUserId);
				
				lxmlDoc.LoadXml(lxml);

				if (lxmlDoc.SelectSingleNode("//description") != null)
				{
					feedname = lxmlDoc.SelectSingleNode("//description").InnerText;
				}

				if (lxmlDoc.SelectSingleNode("//inbox") != null)
				{
					inbox = lxmlDoc.SelectSingleNode("//inbox").InnerText;
				}

                if (lxmlDoc.SelectSingleNode("//outbox") != null)
                {
                    outbox = lxmlDoc.SelectSingleNode("//outbox").InnerText;
                }

				if (lxmlDoc.SelectSingleNode("//addressbook") != null)
				{
					addressBook = lxmlDoc.SelectSingleNode("//addressbook").InnerText;
				}

				if (lxmlDoc.SelectSingleNode("//feedmailcode") != null)
				{
					feedmailcode = lxmlDoc.SelectSingleNode("//feedmailcode").InnerText;
				}

				// At this point inbox holds a feed ID. It is looked up with an "ID:" prefix and
				// replaced by the feed's link plus the web service path. If the reply has no link,
				// inbox keeps the raw ID, and that ID still builds the from URL below.
				if (inbox.Length >0)
				{
				    lxml = loFeed.Get(lcUserId, lcAccessCode, "ID:" + inbox);
				    lxmlDoc.LoadXml(lxml);

					if (lxmlDoc.SelectSingleNode("//link") != null)
					{
						inbox = lxmlDoc.SelectSingleNode("//link").InnerText;
						inbox = inbox + "/public/feedmail.asmx";
					}
				}

				if (inbox.Length > 0)
				{
					// For example, link L, user "a b", code "x" and name "Ann" give
					// L/public/feedmail.asmx?id=a+b&code=x&displayname=Ann, because UrlEncode
					// turns the space into +.
					from = inbox + "?id=" + Server.UrlEncode(lcUserId) + "&code=" + Server.UrlEncode(feedmailcode) + "&displayname=" + Server.UrlEncode(feedname);
				}


                // The outbox is resolved the same way as the inbox, but it gets no query string.
                if (outbox.Length > 0)
                {
                    lxml = loFeed.Get(lcUserId, lcAccessCode, "ID:" + outbox);
                    lxmlDoc.LoadXml(lxml);

                    if (lxmlDoc.SelectSingleNode("//link") != null)
                    {
                        outbox = lxmlDoc.SelectSingleNode("//link").InnerText;
                        outbox = outbox + "/public/feedmail.asmx";
                    }
                }


				if (addressBook.Length >0)
				{
				    lxml = loFeed.Get(lcUserId, lcAccessCode, "ID:" + addressBook);
				    // LoadXml replaces the whole document, so lxmlDoc can be reused for each
				    // lookup.
				    lxmlDoc.LoadXml(lxml);

					if (lxmlDoc.SelectSingleNode("//link") != null)
					{
						addressBook = lxmlDoc.SelectSingleNode("//link").InnerText;
						// This expects a name element whenever the reply has a link. Without one,
						// reading InnerText on the null node throws.
						addressBook = addressBook + "/public/feed.aspx?id=" + Server.UrlEncode(lcUserId) + "&code=" + Server.UrlEncode(feedmailcode) + "&displayname=" + Server.UrlEncode(feedname) + "&feed=" + Server.UrlEncode(lxmlDoc.SelectSingleNode("//name").InnerText);
					}
				}
				
			}

		}

		/// <summary>
		/// Override OnInit to wire up events
		/// </summary>
		/// <param name="e"></param>
		override protected void OnInit(EventArgs e)
		{
			//
			// CODEGEN: This call is required by the ASP.NET Web Form Designer.
			//
			InitializeComponent();

			base.OnInit(e);
		}
		
		/// <summary>
		///		Required method for Designer support - do not modify
		///		the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{    
			this.lnkLogOut.Click += new System.EventHandler(this.lnkLogOut_Click);
			this.lnkAbout.Click += new System.EventHandler(this.lnkAbout_Click);
			this.Load += new System.EventHandler(this.Page_Load);

		}

		protected void lnkLogOut_Click(object sender, System.EventArgs e)
		{
			FormsAuthentication.SignOut();

			// After SignOut, redirecting here starts a fresh request that no longer carries the
			// ticket.
			Response.Redirect("feedmail.aspx");
		}

		private void lnkAbout_Click(object sender, System.EventArgs e)
		{
			// Context.Items lasts only for the current request. Server.Transfer keeps that
			// request, so about.aspx can read ReturnUrl, which a Response.Redirect would lose.
			Context.Items.Add ("ReturnUrl", "feedmail.aspx");
			Server.Transfer("about.aspx");	
		}


	}
}
