using System;
using System.ComponentModel;
using System.Drawing;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

namespace LanteRix.ZipLine 
{
	public class about : System.Web.UI.Page
	{
		protected System.Web.UI.WebControls.Image imgZipLine;
		protected System.Web.UI.WebControls.Button lnkClose;
		protected System.Web.UI.HtmlControls.HtmlInputHidden txtReturn;
		protected System.Web.UI.WebControls.Label lblVersion;
		protected System.Web.UI.WebControls.Label lblTitle;

		private void Page_Load(object sender, System.EventArgs e)
		{
			System.Reflection.AssemblyName Info;
			Info = System.Reflection.Assembly.GetExecutingAssembly().GetName();

			if (! IsPostBack)
			{
				lblVersion.Text = string.Format("Version:  {0:D}.{1:D2}", Info.Version.Major, Info.Version.Minor);
				if (Context.Items["ReturnUrl"] != null)
				{
					// store the returnURL in the form field
					txtReturn.Value = Context.Items["ReturnUrl"].ToString();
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
			this.lnkClose.Click += new System.EventHandler(this.lnkClose_Click);
			this.Load += new System.EventHandler(this.Page_Load);

		}

		private void lnkClose_Click(object sender, System.EventArgs e)
		{
			string returnUrl = txtReturn.Value;
			if (IsLocalUrl(returnUrl))
			{
				Response.Redirect(returnUrl);
			}
		}

		private static bool IsLocalUrl(string url)
		{
			if (url == null)
				return false;
			if (url.StartsWith("//") || url.StartsWith("\\") || url.StartsWith("/\\"))
				return false;
			int colon = url.IndexOf(':');
			int end = url.IndexOfAny(new char[] {'/', '?', '#'});
			return colon < 0 || (end >= 0 && colon > end);
		}

		private void btnSave_Click(object sender, System.EventArgs e)
		{

		}
	}
}
