/*
 * Lets a logged-in teacher see the courses they teach, drop one, and apply for a course offered by
 * their college. Each request first reads the teacher id from session. It binds GridView_show to
 * that teacher's course records and GridView_select to the college's courses queried with the
 * teacher id. Applying takes two postbacks: Button_select_Command stores the chosen course id and
 * opens a client dialog, then Button_hd_Click reads it back, inserts a Teacher_Course row and
 * rebinds both grids.
 */
using System;
using System.Data;

using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Data.SqlClient;

public partial class Teacher_CourseManage : System.Web.UI.Page
{
    /// <summary>
    /// Kept in view state rather than a plain field so the id chosen in Button_select_Command is
    /// still there on the later postback handled by Button_hd_Click.
    /// </summary>
    public string course_id { get { return (string)ViewState["course_id"]; } set { ViewState["course_id"] = value; } }
    /// <summary>
    /// te_id and collegeid are refilled in every Page_Load, so event handlers that run after it in
    /// the same request can read them.
    /// </summary>
    public string te_id;
    public string collegeid;
    protected void Page_Load(object sender, EventArgs e)
    {
        if (Session["type"] == null)//如果没有登录，跳转到登录页面
        {
            Response.Redirect("/login.aspx");
        }
        te_id = Session["user"].ToString();//得到老师id
        DataSetTableAdapters.Teacher_CourseTableAdapter ta = new DataSetTableAdapters.Teacher_CourseTableAdapter();
        DataTable dt = ta.GetDataByTe_id(te_id);//查找老师对应的课程记录 
        GridView_show.DataSource = dt;
        GridView_show.DataBind();

        DataSetTableAdapters.TeacherTableAdapter ta1 = new DataSetTableAdapters.TeacherTableAdapter();
        DataTable dt1 = ta1.GetDatabyTeid(te_id);
        // The college id is read from the column at index 6 of the teacher's first row; it feeds
        // the course query below and the rebind in Button_delete_Command.
        collegeid = dt1.Rows[0][6].ToString();
        //绑定该老师学院可以选的课程
        DataSetTableAdapters.CourseTableAdapter ta4 = new DataSetTableAdapters.CourseTableAdapter();
        DataTable dt4 = ta4.GetDataByCollegeIDandTe_id(collegeid, te_id);
        GridView_select.DataSource = dt4;
        GridView_select.DataBind();

    }

    protected void GridView_show_PageIndexChanging(object sender, GridViewPageEventArgs e)
    {
        GridView_show.PageIndex = e.NewPageIndex;
        // No new query here: the DataSource assigned in Page_Load earlier in this request is
        // rebound at the new page.
        GridView_show.DataBind();
    }
    protected void Button_delete_Command(object sender, CommandEventArgs e)//删除课程
    {
        DataSetTableAdapters.Teacher_CourseTableAdapter ta4 = new DataSetTableAdapters.Teacher_CourseTableAdapter();
        // After the delete, both grids are queried again so the dropped course leaves
        // GridView_show and the college course list is refreshed.
        ta4.DeleteByTc_id(e.CommandArgument.ToString());//删除老师的课程记录
        string id = Session["user"].ToString();
        DataTable dt = ta4.GetDataByTe_id(id);
        GridView_show.DataSource = dt;
        GridView_show.DataBind();
        //绑定该老师学院可以选的课程
        DataSetTableAdapters.CourseTableAdapter ta5 = new DataSetTableAdapters.CourseTableAdapter();
        DataTable dt5 = ta5.GetDataByCollegeIDandTe_id(collegeid, te_id);
        GridView_select.DataSource = dt5;
        GridView_select.DataBind();
    }
    protected void Button_select_Command(object sender, CommandEventArgs e)
    {
        //传course_id到隐藏按钮Button_hd
        ScriptManager.RegisterClientScriptBlock(this, this.GetType(), "showNew", "showNew()", true);//显示对话框
        // The dialog script only shows the form; the id kept here is what Button_hd_Click later
        // uses to look up and insert the course.
        course_id = e.CommandArgument.ToString();
    }

   

    protected void Button_hd_Click(object sender, EventArgs e)
    {
        //得到课程名字
        DataSetTableAdapters.CourseTableAdapter ta2 = new DataSetTableAdapters.CourseTableAdapter();
        DataTable dt2 = ta2.GetDataByCourseID(course_id);
        string course_name = dt2.Rows[0][1].ToString();
        //得到教师名字
        string id = Session["user"].ToString();
        DataSetTableAdapters.TeacherTableAdapter Ta1 = new DataSetTableAdapters.TeacherTableAdapter();
        DataTable dt1 = Ta1.GetDatabyTeid(id);
        string name = dt1.Rows[0][2].ToString();
        DataSetTableAdapters.Teacher_CourseTableAdapter ta3 = new DataSetTableAdapters.Teacher_CourseTableAdapter();
        // The new Tc_id is one past the current maximum, for example a maximum of 41 gives the
        // string "42".
        Int32 maxid = ta3.QueryMaxTc_id().Value;//得到Tc_id最大值
        maxid++;
        string tc_id = maxid.ToString();
        //得到授课方式
        string mode = DropDownList_mode.SelectedItem.Text;
        int registered = 0;
        //申请课程         
        try
        {
            // registered starts at 0; on any exception the failure message is shown and the grids
            // stay as Page_Load bound them.
            ta3.Insert(tc_id, course_id, course_name, id, name, mode, registered, txttime.Text, null, null);//isnoteventing isok 默认为null
        }
        catch (Exception)
        {
            ScriptManager.RegisterClientScriptBlock(this, this.GetType(), "msg", "msg('添加失败！')", true);//提醒申请失败
            return;
        }
        ScriptManager.RegisterClientScriptBlock(this, this.GetType(), "msg", "msg('添加成功！')", true);//提醒申请成功
        DataTable dt = ta3.GetDataByTe_id(id);//查找老师对应的课程记录 
        GridView_show.DataSource = dt;
        GridView_show.DataBind();
        //刷新信息
        DataSetTableAdapters.TeacherTableAdapter Ta = new DataSetTableAdapters.TeacherTableAdapter();
        DataTable dt0 = Ta.GetDatabyTeid(id);
        // The college id is read again from the database with the same column index 6 instead of
        // using the collegeid field.
        string collegeID = dt0.Rows[0][6].ToString();
        //绑定该老师学院可以选的课程
        DataSetTableAdapters.CourseTableAdapter ta4 = new DataSetTableAdapters.CourseTableAdapter();
        DataTable dt4 = ta4.GetDataByCollegeIDandTe_id(collegeID, id);
        GridView_select.DataSource = dt4;
        GridView_select.DataBind();
    }
    protected void txttime_TextChanged(object sender, EventArgs e)
    {

    }
}
