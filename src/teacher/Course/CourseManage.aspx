<%@ Page Language="C#" AutoEventWireup="true" CodeFile="CourseManage.aspx.cs" Inherits="Teacher_CourseManage" %>
<meta charset="utf-8">
<script>
function showNew() { addEventListener("load", function () { document.getElementById("dialog").style.display = "block"; }); }//页面加载后显示对话框
function msg(text) { alert(text); }
</script>
<form runat="server">
<asp:ScriptManager runat="server" />
<asp:GridView ID="GridView_show" runat="server" AllowPaging="true" OnPageIndexChanging="GridView_show_PageIndexChanging">
<Columns><asp:TemplateField><ItemTemplate>
<asp:Button ID="Button_delete" runat="server" Text="删除" OnCommand="Button_delete_Command" CommandArgument='<%# Eval("Tc_id") %>' />
</ItemTemplate></asp:TemplateField></Columns>
</asp:GridView>
<asp:GridView ID="GridView_select" runat="server">
<Columns><asp:TemplateField><ItemTemplate>
<asp:Button ID="Button_select" runat="server" Text="申请" OnCommand="Button_select_Command" CommandArgument='<%# Eval("Course_id") %>' />
</ItemTemplate></asp:TemplateField></Columns>
</asp:GridView>
<div id="dialog" style="display:none">
授课方式 <asp:DropDownList ID="DropDownList_mode" runat="server"><asp:ListItem>理论</asp:ListItem><asp:ListItem>实验</asp:ListItem></asp:DropDownList>
上课时间 <asp:TextBox ID="txttime" runat="server" OnTextChanged="txttime_TextChanged" />
<asp:Button ID="Button_hd" runat="server" Text="确定" OnClick="Button_hd_Click" />
</div>
</form>
