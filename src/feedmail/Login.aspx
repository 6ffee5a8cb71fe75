<%@ Page language="c#" Codebehind="..\LanteRix\FeedMail\Login.aspx.cs" AutoEventWireup="false" Inherits="LanteRix.FeedMail.Login" %>
<!DOCTYPE HTML PUBLIC "-//W3C//DTD HTML 4.0 Transitional//EN" >
<HTML>
	<HEAD>
		<title>FeedMail - Sign in</title>
	</HEAD>
	<body>
		<form id="Form1" method="post" runat="server">
			<TABLE>
				<TR>
					<TD>User ID:</TD>
					<TD><asp:TextBox id="txtUser" runat="server"></asp:TextBox></TD>
				</TR>
				<TR>
					<TD>Password:</TD>
					<TD><asp:TextBox id="txtPassword" runat="server" TextMode="Password"></asp:TextBox>
						<INPUT id="txtPasswordHidden" type="hidden" runat="server"></TD>
				</TR>
				<TR>
					<TD></TD>
					<TD><asp:CheckBox id="chkPersistLogin" runat="server" Text="Remember me"></asp:CheckBox></TD>
				</TR>
				<TR>
					<TD></TD>
					<TD><asp:Button id="cmdLogin" runat="server" Text="Login" OnClick="ProcessLogin"></asp:Button></TD>
				</TR>
			</TABLE>
			<P><SPAN id="ErrorMessage" runat="server"></SPAN></P>
			<P><asp:LinkButton id="lnkZipLineServer" runat="server">ZipLine server</asp:LinkButton></P>
		</form>
	</body>
</HTML>
