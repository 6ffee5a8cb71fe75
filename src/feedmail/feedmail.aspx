<%@ Page language="c#" Codebehind="..\LanteRix\FeedMail\FeedMail.aspx.cs" AutoEventWireup="false" Inherits="LanteRix.FeedMail.FeedMail" %>
<%@ Register TagPrefix="FTB" Namespace="FreeTextBoxControls" Assembly="FreeTextBox" %>
<!DOCTYPE HTML PUBLIC "-//W3C//DTD HTML 4.0 Transitional//EN" >
<HTML>
	<HEAD>
		<title>FeedMail</title>
	</HEAD>
	<body>
		<form id="Form1" method="post" runat="server">
			<P><asp:Label id="lblUserID" runat="server"></asp:Label>
				<asp:LinkButton id="lnkAbout" runat="server">About</asp:LinkButton>
				<asp:LinkButton id="lnkLogOut" runat="server">Sign out</asp:LinkButton></P>
			<TABLE>
				<TR>
					<TD>From:</TD>
					<TD><A id="lnkFrom" href="<%= Server.HtmlEncode(from) %>"><%= Server.HtmlEncode(from) %></A></TD>
				</TR>
				<TR>
					<TD>Outbox:</TD>
					<TD><A id="lnkOutbox" href="<%= Server.HtmlEncode(outbox) %>"><%= Server.HtmlEncode(outbox) %></A></TD>
				</TR>
				<TR>
					<TD>Address book:</TD>
					<TD><A id="lnkAddressBook" href="<%= Server.HtmlEncode(addressBook) %>"><%= Server.HtmlEncode(addressBook) %></A></TD>
				</TR>
			</TABLE>
			<FTB:FreeTextBox id="FreeTextBox1" runat="server"></FTB:FreeTextBox>
		</form>
	</body>
</HTML>
