// Stand-in for the ZipLine server's store: the users and feeds in App_Data/zipline.xml, read by
// user.asmx and feed.asmx beside this folder.
using System;
using System.Web;
using System.Web.Services.Protocols;
using System.Xml;

public class ZipLine
{
	private static XmlNodeList Records(string kind)
	{
		XmlDocument loData = new XmlDocument();
		loData.Load(HttpContext.Current.Server.MapPath("~/App_Data/zipline.xml"));
		return loData.SelectNodes("/zipline/" + kind);
	}

	// the user whose id and secret (its password or its access code) match, else null
	public static XmlElement User(string id, string secret, string value)
	{
		foreach (XmlElement loUser in Records("user"))
		{
			if (loUser.GetAttribute("id") == id && value != null && value.Length > 0 && loUser.GetAttribute(secret) == value)
				return loUser;
		}
		return null;
	}

	// the same, or a SOAP fault when they don't match
	public static XmlElement Check(string id, string secret, string value)
	{
		XmlElement loUser = User(id, secret, value);
		if (loUser == null)
			throw new SoapException("User ID or " + secret + " not valid", SoapException.ClientFaultCode);
		return loUser;
	}

	// the records of a kind whose prefix and id stand in the comma separated list, without their secrets
	public static string Get(string kind, string prefix, string list)
	{
		string lxml = "";
		string[] lcIds = list.Split(',');
		foreach (XmlElement loRecord in Records(kind))
		{
			if (Array.IndexOf(lcIds, prefix + loRecord.GetAttribute("id")) >= 0)
				lxml += "<" + kind + ">" + loRecord.InnerXml + "</" + kind + ">";
		}
		return "<" + kind + "s>" + lxml + "</" + kind + "s>";
	}
}
