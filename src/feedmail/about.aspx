<%@ Page language="c#" Codebehind="..\LanteRix\ZipLine\about.aspx.cs" AutoEventWireup="false" Inherits="LanteRix.ZipLine.about" %>
<!DOCTYPE HTML PUBLIC "-//W3C//DTD HTML 4.0 Transitional//EN" >
<HTML>
	<HEAD>
		<title>About FeedMail</title>
	</HEAD>
	<body>
		<form id="Form1" method="post" runat="server">
			<P>FeedMail</P>
			<P><asp:Label id="lblVersion" runat="server"></asp:Label></P>
			<INPUT id="txtReturn" type="hidden" runat="server">
			<P><asp:Button id="lnkClose" runat="server" Text="Close"></asp:Button></P>
		</form>
	</body>
</HTML>
