<%@ WebService Language="C#" Class="FeedSvc" %>
// Stand-in for the ZipLine feed web service: the web method FeedMail calls, checked against App_Data/zipline.xml.
using System.Web.Services;

[WebService(Namespace="http://www.feedhost.example/webservices/")]
public class FeedSvc : WebService
{
	// names: feeds asked for as "ID:" and their id, comma separated
	[WebMethod]
	public string Get(string id, string code, string names)
	{
		ZipLine.Check(id, "accesscode", code);
		return ZipLine.Get("feed", "ID:", names);
	}
}
