<%@ Page Language="C#" AutoEventWireup="true" CodeFile="login.aspx.cs" Inherits="login" %>
<meta charset="utf-8">
<form runat="server">
教师编号 <asp:TextBox ID="txtid" runat="server" />
密码 <asp:TextBox ID="txtpwd" runat="server" TextMode="Password" />
<asp:Button ID="Button_login" runat="server" Text="登录" OnClick="Button_login_Click" />
<asp:Label ID="Label_msg" runat="server" />
</form>
