/*
 * This page signs users in with forms authentication. Credentials can arrive as posted or query
 * string "id" and "password" values. These prefill the boxes, and when "enter" is present and not
 * "n", the user is logged in at once. ProcessLogin checks the password with the user service and
 * fetches an access code. It stores that code in the ticket's UserData, where FeedMail reads it
 * back, and writes the encrypted ticket as a cookie. A separate link redirects to a URL set in
 * appSettings.
 */
using System;
using System.ComponentModel;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Web.Security;		
 
namespace LanteRix.FeedMail
{
	public class Login : Page
	{
		protected System.Web.UI.WebControls.TextBox txtUser;	
		protected System.Web.UI.WebControls.TextBox txtPassword;
		protected System.Web.UI.WebControls.CheckBox chkPersistLogin;
	    protected System.Web.UI.WebControls.Button cmdLogin;
	    protected System.Web.UI.WebControls.LinkButton lnkRegister;
	    protected System.Web.UI.WebControls.LinkButton lnkForgot;
	    protected System.Web.UI.HtmlControls.HtmlGenericControl ErrorMessage;
		protected System.Web.UI.WebControls.LinkButton lnkZipLineServer;
		protected System.Web.UI.HtmlControls.HtmlInputHidden txtPasswordHidden;

		private void Page_Load(object sender, System.EventArgs e)
		{
		//get transfered qs values
			string strUserId;
			string strPassword;
			string strEnter;


			// Posted values win. The query string is read only for a name the form lacks.
			strUserId = Request.Form.Get("id");
			strPassword = Request.Form.Get("password");
			strEnter = Request.Form.Get("enter");

			if (strUserId == null)
			{
				strUserId = Request.QueryString.Get("id");
			}
			if (strPassword == null)
			{
				strPassword = Request.QueryString.Get("password");
			}
			if (strEnter == null)
			{
				strEnter = Request.QueryString.Get("enter");
			}
			
			// The hidden field carries the password across postbacks, and its value is copied back
			// into txtPassword.
			if (txtPasswordHidden.Value.Length > 0)
			{
				txtPassword.Text = txtPasswordHidden.Value;
			}

			if (strUserId!=null && strPassword!=null)
			{
				txtUser.Text = strUserId;
				txtPassword.Text = strPassword;
				txtPasswordHidden.Value = strPassword;

				// For example, enter=N lowercases to "n" and only prefills the boxes. enter=Y, or
				// any other value, logs in immediately, and a missing enter only prefills.
				if (strEnter!=null && strEnter.ToLower()!="n")
				{
					// Both arguments are null, and ProcessLogin uses neither.
					this.ProcessLogin(null,null);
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
			this.lnkZipLineServer.Click += new System.EventHandler(this.lnkZipLineServer_Click);
			this.Load += new System.EventHandler(this.Page_Load);

		}

		protected void ProcessLogin(object objSender, EventArgs objArgs)
		{
		    UserSvc.UserSvc loUser = new UserSvc.UserSvc();
		    FormsAuthenticationTicket lAuth;

		    string lcAccessCode = "";

		    try 
		    {
		        // check user id and password
		        if (loUser.PasswordCheck(txtUser.Text, txtPassword.Text))
		        {
		            // The access code is requested only after the password check passes.
		            lcAccessCode = loUser.AccessCodeGet(txtUser.Text, txtPassword.Text);
		            
					// The ticket always expires after a year. Only the cookie's Expires depends on
					// the checkbox.
					lAuth = new FormsAuthenticationTicket(
		                                      1,                           // version
		                                      txtUser.Text,               // user's name
		                                      DateTime.Now,                // issue time
		                                      DateTime.Now.AddYears(1),   // expires after a year
		                                      chkPersistLogin.Checked,  // persist cookie
		                                      lcAccessCode,                // access code
		                                      FormsAuthentication.FormsCookiePath); // cookie path

		            FormsAuthentication.RedirectFromLoginPage(txtUser.Text, chkPersistLogin.Checked); 
 
		            //--make cookie httponly and noscript (reqiures asp.net 1.1 sp1)
		            HttpCookie cookie = new HttpCookie(FormsAuthentication.FormsCookieName, FormsAuthentication.Encrypt(lAuth));
 
		            //--Path - requires a semi colon then any one of HttpOnly or noScriptAccess or both (case specific)
		            cookie.Path = FormsAuthentication.FormsCookiePath + "; HttpOnly; noScriptAccess";
 
		            //--Set Secure from original web.config setting
		            cookie.Secure = FormsAuthentication.RequireSSL;
 
		            // When the login is not persistent, Expires stays unset and the cookie lasts
		            // only for the browser session.
		            if (lAuth.IsPersistent)
		                cookie.Expires = lAuth.Expiration;
		            Context.Response.Cookies.Add(cookie);
		        }

		        ErrorMessage.InnerHtml = "<b>User ID or Password are not valid...</b> please re-enter your credentials.";
		    }
		    catch (Exception)     
		    {
		        // Any exception from the service calls or the cookie handling ends here with this
		        // generic message.
		        ErrorMessage.InnerHtml = "<b>Something went wrong...</b> please re-enter your credentials...";
		    }
		}

		private void lnkZipLineServer_Click(object sender, System.EventArgs e)
		{
			string lcUrl = "";

			// The target comes from the ZipLine_Server_Link appSettings key.
			lcUrl = System.Configuration.ConfigurationSettings.AppSettings["ZipLine_Server_Link"];
			Response.Redirect(lcUrl);
		}
	}
}
