/*
 * Gives the pages simple query methods over the Teacher, Teacher_Course and Course tables. Each
 * adapter method builds one SQL string and passes its arguments to Db.Run. Db.Run opens a
 * connection from the "ConnectionString" configuration entry, binds the arguments as @p0, @p1 and
 * so on, and returns the results as a DataTable. Each call opens and disposes its own connection,
 * so no state is shared between calls.
 */
using System;
using System.Configuration;
using System.Data;
using System.Data.Common;

namespace DataSetTableAdapters
{
    static class Db
    {
        //执行SQL，参数为@p0、@p1…
        public static DataTable Run(string sql, params object[] values)
        {
            ConnectionStringSettings cs = ConfigurationManager.ConnectionStrings["ConnectionString"];
            using (DbConnection conn = DbProviderFactories.GetFactory(cs.ProviderName).CreateConnection())
            {
                conn.ConnectionString = cs.ConnectionString;
                conn.Open();
                DbCommand cmd = conn.CreateCommand();
                cmd.CommandText = sql;
                for (int i = 0; i < values.Length; i++)
                {
                    DbParameter p = cmd.CreateParameter();
                    p.ParameterName = "@p" + i;
                    // A null argument becomes DBNull.Value, so it is sent as SQL NULL; for
                    // example, Insert with isok null stores NULL.
                    p.Value = values[i] ?? DBNull.Value;
                    cmd.Parameters.Add(p);
                }
                DataTable dt = new DataTable();
                // Load reads the whole result before the using block disposes the connection, so
                // the returned table stays usable. DELETE and INSERT also return a table, which
                // callers ignore.
                dt.Load(cmd.ExecuteReader());
                return dt;
            }
        }
    }

    public class Teacher_CourseTableAdapter
    {
        public DataTable GetDataByTe_id(string te_id)
        {
            return Db.Run("SELECT * FROM Teacher_Course WHERE Te_id = @p0 ORDER BY Tc_id", te_id);
        }
        public void DeleteByTc_id(string tc_id)
        {
            Db.Run("DELETE FROM Teacher_Course WHERE Tc_id = @p0", tc_id);
        }
        public int? QueryMaxTc_id()
        {
            // IFNULL turns the empty-table case into 0 rather than NULL, so Convert.ToInt32 always
            // receives a number: no rows gives 0, and a highest Tc_id of 12 gives 12.
            return Convert.ToInt32(Db.Run("SELECT IFNULL(MAX(Tc_id), 0) FROM Teacher_Course").Rows[0][0]);
        }
        public void Insert(string tc_id, string course_id, string course_name, string te_id, string te_name, string mode, int registered, string time, bool? isnoteventing, bool? isok)
        {
            // No column list is given, so the ten arguments must follow the table's column order.
            Db.Run("INSERT INTO Teacher_Course VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8, @p9)",
                tc_id, course_id, course_name, te_id, te_name, mode, registered, time, isnoteventing, isok);
        }
    }

    public class TeacherTableAdapter
    {
        public DataTable GetDatabyTeid(string te_id)
        {
            return Db.Run("SELECT * FROM Teacher WHERE Te_id = @p0", te_id);
        }
    }

    public class CourseTableAdapter
    {
        public DataTable GetDataByCourseID(string course_id)
        {
            return Db.Run("SELECT * FROM Course WHERE Course_id = @p0", course_id);
        }
        public DataTable GetDataByCollegeIDandTe_id(string collegeid, string te_id)
        {
            // The subquery leaves out courses that already have a Teacher_Course row for this
            // teacher.
            return Db.Run("SELECT * FROM Course WHERE College_id = @p0 AND Course_id NOT IN (SELECT Course_id FROM Teacher_Course WHERE Te_id = @p1)", collegeid, te_id);
        }
    }
}
