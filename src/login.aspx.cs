/*
 * Checks the entered id and password against the Teacher table, then stores the login in the
 * session and redirects.
 */
using System;
using System.Data;

public partial class login : System.Web.UI.Page
{
    protected void Button_login_Click(object sender, EventArgs e)
    {
        DataSetTableAdapters.TeacherTableAdapter ta = new DataSetTableAdapters.TeacherTableAdapter();
        DataTable dt = ta.GetDatabyTeid(txtid.Text);
        // Short-circuiting means Rows[0] is read only when a row exists. Column 1 is compared
        // exactly with txtpwd.Text.
        if (dt.Rows.Count == 0 || dt.Rows[0][1].ToString() != txtpwd.Text)
        {
            Label_msg.Text = "编号或密码错误！";//登录失败
            return;
        }
        Session["type"] = "teacher";
        Session["user"] = dt.Rows[0][0].ToString();
        Response.Redirect("/teacher/Course/CourseManage.aspx");
    }
}
