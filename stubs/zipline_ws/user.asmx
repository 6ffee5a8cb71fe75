<%@ WebService Language="C#" Class="UserSvc" %>
// Stand-in for the ZipLine user web service: the web methods FeedMail calls, checked against App_Data/zipline.xml.
using System.Web.Services;

[WebService(Namespace="http://www.feedhost.example/webservices/")]
public class UserSvc : WebService
{
	[WebMethod]
	public bool PasswordCheck(string id, string password)
	{
		return ZipLine.User(id, "password", password) != null;
	}

	[WebMethod]
	public string AccessCodeGet(string id, string password)
	{
		return ZipLine.Check(id, "password", password).GetAttribute("accesscode");
	}

	[WebMethod]
	public string Get(string id, string code, string userids)
	{
		ZipLine.Check(id, "accesscode", code);
		return ZipLine.Get("user", "", userids);
	}
}
