<%@ Page Language="C#" MasterPageFile="~/Admin.master" Inherits="Admin_Login" %>
<asp:Content ContentPlaceHolderID="Main" runat="server">
<asp:Label ID="lblUserName" runat="server" Text="User Name" />
<asp:TextBox ID="txtUserName" runat="server" />
<asp:RequiredFieldValidator ID="UserRequired" runat="server" ControlToValidate="txtUserName" Text="*" />
<asp:Label ID="lblPassword" runat="server" Text="Password" />
<asp:TextBox ID="txtPassword" runat="server" TextMode="Password" />
<asp:RequiredFieldValidator ID="PasswordReqd" runat="server" ControlToValidate="txtPassword" Text="*" />
<asp:Button ID="btnLogin" runat="server" Text="Sign In" OnClick="btnLogin_Click" />
<asp:Button ID="btnReset" runat="server" Text="Reset" OnClick="btnReset_Click" CausesValidation="false" />
<asp:Button ID="NewUser" runat="server" Text="New User" OnClick="NewUser_Click" CausesValidation="false" />
</asp:Content>
