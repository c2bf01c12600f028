using System;
using System.Collections;
using System.Data;

/// <summary>
/// Every method builds SQL text and hands it to dl. Text values go through sql_text inside quotes.
/// Ints are concatenated directly. Table names taken as tblname or from a Hashtable are inserted
/// unchanged.
/// </summary>
public class Bussineslayer
{
    /// <summary>
    /// DataAccessLayer refarance is declear.
    /// </summary>
    DataAccessLayer dl = new DataAccessLayer();

    /// <summary>
    /// Default constructor.
    /// </summary>
    public Bussineslayer()
    {
    }

    /// <summary>
    /// Method is added for escape a text value before it is placed inside quotes in a sql string.
    /// </summary>
    /// <param name="value">String type parameter is added for text value.</param>
    /// <returns>String type value is return.</returns>
    private string sql_text(string value)
    {
        // A null passes through. Concatenated into the SQL it adds nothing, so the literal becomes
        // '' (empty).
        if (value == null)
        {
            return null;
        }
        // Doubling each single quote keeps the value as one literal inside the surrounding quotes.
        // For example, O'Brien becomes O''Brien. Only values placed between quotes need this; int
        // parameters go in unquoted.
        return value.Replace("'", "''");
    }

    /// <summary>
    /// Method is added for get subject name by subject id.
    /// </summary>
    /// <param name="subject_id">Int type parameter is added for subject id.</param>
    /// <returns>String type value is return.</returns>
    public string get_subject_name_by_id(int subject_id)
    {
        string sqlstring = "select subject_name from subject where subject_id=" + subject_id;
        DataTable dt = dl.filldatatable(sqlstring);

        if (dt.Rows.Count > 0)
        {
            string subject_name = dt.Rows[0]["subject_name"].ToString();
            return subject_name;
        }
        else
        {
            // With no row, the text "false" is returned in place of a name. Callers tell the two
            // cases apart by comparing with that string.
            return "false";
        }
    }

    /// <summary>
    /// Method is added for get all faculty created materials link.
    /// </summary>
    /// <param name="subject_id">String type parameter is added for subject id.</param>
    /// <returns>DataTable type value is return.</returns>
    public DataTable get_subject_materials_link(string subject_id)
    {
        string sqlstring = @"select materials_title, materials_link from subject_materials where fk_subject_id='" + sql_text(subject_id) + "'";
        DataTable dt = dl.filldatatable(sqlstring);
        return dt;
    }

    /// <summary>
    /// Method is added for check real exam system added any exam or not.
    /// </summary>
    /// <param name="subject_id">String type parameter is added for subject id.</param>
    /// <returns>Bool type value is return.</returns>
    public bool check_real_exam_set_or_not(string subject_id)
    {
        string sqlstring = "select fk_subject_id from set_real_exam where fk_subject_id='" + sql_text(subject_id) + "' AND active = 1";
        bool fill = dl.filldatareader(sqlstring);
        if (fill == true)
        {
            return true;
        }
        else
        {
            return false;
        }
    }

    /// <summary>
    /// Method is added for get student exam result information during leave from practice exam.
    /// </summary>
    /// <param name="user_id">Int type parameter is added for user id.</param>
    /// <param name="exam_id">String type parameter is added for exam id.</param>
    /// <returns>DataTable type value is return.</returns>
    public DataTable get_student_result(int user_id, string exam_id)
    {
        // This is the same query as get_given_exam_user_detail, but exam_id is text here and is
        // compared as a quoted literal.
        string sqlstring = "select * from student_result where fk_user_id=" + user_id + " AND fk_exam_id='" + sql_text(exam_id) + "'";
        DataTable dt = dl.filldatatable(sqlstring);
        return dt;
    }

    /// <summary>
    /// Method is added for get subject information.
    /// </summary>
    /// <param name="subject_id">String type parameter is added for subject id.</param>
    /// <returns>DataTable type value is return.</returns>
    public DataTable get_subject_information(string subject_id)
    {
        string sqlstring = "select subject_info from subject where subject_id='" + sql_text(subject_id) + "'";
        DataTable dt = dl.filldatatable(sqlstring);
        return dt;
    }
    public DataTable GetResult(string examid)
    {
        string sqlstring = "select * from vwResultInfo where fk_exam_id='" + sql_text(examid) + "'";
        DataTable dt = dl.filldatatable(sqlstring);
        return dt;
    }
    /// <summary>
    /// Method is added for get detail of user wich given real exam.
    /// </summary>
    /// <param name="user_id">Int type parameter is added for user id.</param>
    /// <param name="exam_id">Int type parameter is added for exam id.</param>
    /// <returns>DataTable type value is return.</returns>
    public DataTable get_given_exam_user_detail(int user_id, int exam_id)
    {
        string sqlstring = "select * from student_result where fk_user_id=" + user_id + " AND fk_exam_id=" + exam_id;
        DataTable dt = dl.filldatatable(sqlstring);
        return dt;
    }

    /// <summary>
    /// Method is added for get detail of user wich given real exam or not.
    /// </summary>
    /// <param name="user_id">Int type parameter is added for user id.</param>
    /// <returns>bool type value is return.</returns>
    public bool check_exam_given_or_not(int user_id)
    {
        // Any result row for the user counts, whatever the subject or exam.
        string sqlstring = "select fk_user_id from student_result where fk_user_id=" + user_id;
        bool fill = dl.filldatareader(sqlstring);
        if (fill == true)
        {
            return true;
        }
        else
        {
            return false;
        }
    }

    /// <summary>
    /// Method is added for check student user has given this real exam or not.
    /// </summary>
    /// <param name="user_id">Int type parameter is added for user id.</param>
    /// <param name="subject_id">Int type parameter is addd for subject id.</param>
    /// <param name="exam_id">Int type parameter is addd for exam id.</param>
    /// <returns>Bool type value is return.</returns>
    public bool check_user_given_real_exam_or_not(int user_id, int subject_id, int exam_id)
    {
        // All three ids must match a single student_result row.
        string sqlstring = "select fk_user_id from student_result where fk_user_id=" + user_id + " AND fk_subject_id=" + subject_id + " AND fk_exam_id=" + exam_id;
        bool fill = dl.filldatareader(sqlstring);

        if (fill == true)
        {
            return true;
        }
        else
        {
            return false;
        }
    }

    /// <summary>
    /// Method is added for real exam detail.
    /// </summary>
    /// <param name="subject_id">String type parameter is added for subject id.</param>
    public Real_Exam_Detail get_real_exam_detail(string subject_id)
    {
        // Only the first active exam is read. Rows[0] throws when the subject has none, so
        // check_real_exam_set_or_not should be true before this is called. All values are kept as
        // text.
        string sqlstring = "select id, fk_subject_id, exam_title, exam_date_time, exam_expire_date_time, exam_total_time, link_id from set_real_exam where fk_subject_id='" + sql_text(subject_id) + "' AND active = 1";
        DataTable dt = dl.filldatatable(sqlstring);

        Real_Exam_Detail real_exam_detail = new Real_Exam_Detail();

        real_exam_detail.id = dt.Rows[0]["id"].ToString();
        real_exam_detail.fk_subject_id = dt.Rows[0]["fk_subject_id"].ToString();
        real_exam_detail.exam_title = dt.Rows[0]["exam_title"].ToString();
        real_exam_detail.exam_date_time = dt.Rows[0]["exam_date_time"].ToString();
        real_exam_detail.exam_expire_date_time = dt.Rows[0]["exam_expire_date_time"].ToString();
        real_exam_detail.exam_total_time = dt.Rows[0]["exam_total_time"].ToString();
        real_exam_detail.link_id = dt.Rows[0]["link_id"].ToString();


        return real_exam_detail;

    }

    /// <summary>
    /// Method is added for get exam title which is given by subject wise.
    /// </summary>
    /// <param name="user_id">Int type parameter is added for user id.</param>
    /// <returns>DataTable type value is return.</returns>
    public DataTable get_given_exam_title(int user_id)
    {
        string sqlstring = "select fk_exam_id, exam_title from student_result where fk_user_id=" + user_id;
        DataTable dt = dl.filldatatable(sqlstring);
        return dt;
    }

    /// <summary>
    /// Method is added for get subject list.
    /// </summary>
    /// <returns>DataTable type value is retutn.</returns>
    public DataTable Getsubjectlist()
    {
        string sqlstring = "select subject_id, subject_name from subject where active = 1";
        DataTable dt = dl.filldatatable(sqlstring);
        return dt;
    }

    /// <summary>
    /// Method is added for get real exam reques detail.
    /// </summary>
    /// <param name="user_id">Int type parameter is added for user id.</param>
    /// <returns>Exam request detail.</returns>
    public Exam_Request get_exam_request_detail(int user_id)
    {
        string sqlstring = "select user_id, first_name, last_name, exam_type, ExamRequestDateTime, ExamRequestExpire from exam_request where user_id=" + user_id;
        DataTable dt = dl.filldatatable(sqlstring);

        Exam_Request exam_request = new Exam_Request();

        // Rows[0] throws when the user has no exam_request row.
        exam_request.user_id = dt.Rows[0]["user_id"].ToString();
        exam_request.first_name = dt.Rows[0]["first_name"].ToString();
        exam_request.last_name = dt.Rows[0]["last_name"].ToString();
        // Date columns are turned into text and parsed back, so the parse follows the current
        // culture's date format.
        exam_request.ExamRequestDateTime = Convert.ToDateTime(dt.Rows[0]["ExamRequestDateTime"].ToString());
        exam_request.ExamRequestExpire = Convert.ToDateTime(dt.Rows[0]["ExamRequestExpire"].ToString());



        return exam_request;

    }

    /// <summary>
    /// Method is added for check real exam link is expired or not.
    /// </summary>
    public bool check_real_exam_link_expired(string link_id, int subject_id)
    {
        // The current time is formatted and parsed back so that it carries no fraction of a second
        // and compares to the stored expiry at whole-second precision. The format and the parse
        // both use the current culture, so the round trip holds only while that culture stays the
        // same between the two calls.
        DateTime now_date_time = Convert.ToDateTime(DateTime.Now.ToString("dd-MMM-yyyy hh:mm:ss tt"));
        string sqlstring = "select exam_expire_date_time from set_real_exam where link_id='" + sql_text(link_id) + "' AND fk_subject_id=" + subject_id + "";
        DataTable dt = dl.filldatatable(sqlstring);

        // Rows[0] throws when no set_real_exam row matches both link_id and subject_id. A link
        // that exists under a different subject fails here too, not only an unknown link.
        DateTime exam_expire_date_time = Convert.ToDateTime(dt.Rows[0]["exam_expire_date_time"].ToString());

        // Uses <= so an expiry equal to the current second already counts as expired. The
        // forgot-password check uses < instead, so there the link is still valid during that same
        // second.
        if (exam_expire_date_time <= now_date_time)
        {
            return true;
        }
        else
        {
            return false;
        }
    }

    /// <summary>
    /// Method is added for check reset request link expired or not.
    /// </summary>
    /// <param name="link_id">String type parameter is added for link id.</param>
    /// <returns>Bool type value is return.</returns>
    public bool check_forgot_password_link_expired(string link_id)
    {
        DateTime now_date_time = Convert.ToDateTime(DateTime.Now.ToString("dd-MMM-yyyy hh:mm:ss tt"));

        string sqlstring = "select ResetRequestExpire from forgot_password_users where link_id='" + sql_text(link_id) + "'";
        DataTable dt = dl.filldatatable(sqlstring);

        // With no row for this link_id, Rows[0] throws. Callers should first confirm the link
        // exists with check_forgor_password_link_valid.
        DateTime reset_expire = Convert.ToDateTime(dt.Rows[0]["ResetRequestExpire"].ToString());

        // With the strict <, a reset link is still accepted during the second equal to
        // ResetRequestExpire. Once it is past, link_id is set to NULL, so later calls to
        // check_forgor_password_link_valid return false for that link.
        if (reset_expire < now_date_time)
        {
            string sqlstring_for_update = "update forgot_password_users set link_id=NULL where link_id='" + sql_text(link_id) + "'";
            int execute_update = dl.executenonquery(sqlstring_for_update);

            // When the link has expired, the method returns true only after the link_id has been
            // cleared. If the update yields -1 it returns false, so the caller sees the link as
            // not expired even though it has passed its expiry.
            if (execute_update == -1)
            {
                return false;
            }
            else
            {
                return true;
            }
        }
        else
        {
            return false;
        }
    }

    /// <summary>
    /// Method is added for change forgot password.
    /// </summary>
    /// <param name="link_id">String type parameter is added for link id.</param>
    /// <param name="password">String type parameter is added for password set.</param>
    /// <returns>Bool type value is return.</returns>
    public bool change_forgot_password(string link_id, string password)
    {
        string sqlstring = "select user_id from forgot_password_users where link_id='" + sql_text(link_id) + "'";
        DataTable dt = dl.filldatatable(sqlstring);
        // If no row matches the link, Rows[0] throws before any password is changed. The user_id
        // comes back from the database as text and is placed into the update unquoted.
        string user_id = dt.Rows[0]["user_id"].ToString();

        // The update is keyed by user_id only and leaves link_id in forgot_password_users as it
        // is. The same link can therefore set the password again until it expires and is cleared.
        string sqlstring_for_update = "update users set password='" + sql_text(password) + "' where user_id=" + user_id;
        int execute_update = dl.executenonquery(sqlstring_for_update);

        if (execute_update == -1)
        {
            return false;
        }
        else
        {
            return true;
        }
    }

    /// <summary>
    /// Method is added for check subject id valid or not.
    /// </summary>
    /// <param name="subject_id">Int type parameter is added for subject id.</param>
    /// <returns>Bool type value is return.</returns>
    public bool check_valid_subject_id(int subject_id)
    {
        string sqlstring = "select subject_id from subject where subject_id=" + subject_id;
        bool fill = dl.filldatareader(sqlstring);
        if (fill == true)
        {
            return true;
        }
        else
        {
            return false;
        }
    }

    /// <summary>
    /// Method is added for check real exam link id is valid or not. 
    /// </summary>
    /// <param name="link_id">String type parameter is added for link id.</param>
    /// <returns>Bool type value is return.</returns>
    public bool check_real_exam_link_valid(string link_id)
    {
        string sqlstring = "select link_id from set_real_exam where link_id='" + sql_text(link_id) + "'";
        bool fill = dl.filldatareader(sqlstring);
        if (fill == true)
        {
            return true;
        }
        else
        {
            return false;
        }
    }

    /// <summary>
    /// Method is added for check forgot password link id is valid or not.
    /// </summary>
    /// <param name="link_id">String type parameter is added for set link id.</param>
    /// <returns>Bool type value is return</returns>
    public bool check_forgor_password_link_valid(string link_id)
    {
        string sqlstring = "select link_id from forgot_password_users where link_id='" + sql_text(link_id) + "'";
        bool fill = dl.filldatareader(sqlstring);
        if (fill == true)
        {
            return true;
        }
        else
        {
            return false;
        }
    }

    /// <summary>
    /// Method is added for get forgot username user detail.
    /// </summary>
    /// <param name="email">String type parameter is added for email.</param>
    /// <returns>DataTable type value is return.</returns>
    public DataTable get_forgot_username_user_detail(string email)
    {
        string sqlstring = "select first_name, last_name, username, email from users where email='" + sql_text(email) + "'";
        DataTable dt = dl.filldatatable(sqlstring);
        return dt;
    }

    /// <summary>
    /// Method is added for get forgot password user detail.
    /// </summary>
    /// <param name="email">String type parameter is added for email.</param>
    /// <returns>DataTable return type value is return.</returns>
    public DataTable get_forgot_password_user_detail(string email)
    {
        string sqlstring = "select user_id, first_name, last_name, email from users where email='" + sql_text(email) + "'";
        DataTable dt = dl.filldatatable(sqlstring);
        return dt;
    }

    /// <summary>
    /// Method is used to check email alreafy exist or not in database.
    /// </summary>
    /// <param name="email">String type parameter is added for email.</param>
    /// <returns>Bool type value is return.</returns>
    public bool check_email_exist(string email)
    {
        string sqlstring = "SELECT email FROM users WHERE email = '" + sql_text(email) + "'";
        bool fill = dl.filldatareader(sqlstring);
        if (fill == true)
        {
            return true;
        }
        else
        {
            return false;
        }
    }

    /// <summary>
    /// Method is added for fill up account settings information.
    /// </summary>
    /// <param name="user_id">Int type parameter is added for user id.</param>
    /// <returns>DataTable type value is return.</returns>
    public DataTable fill_account_settings(int user_id)
    {
        string sqlstring = "select first_name, last_name, email, qualification, country from users where user_id=" + user_id;
        DataTable dt = dl.filldatatable(sqlstring);
        return dt;
    }

    /// <summary>
    /// Method is added for fill up account settings information.
    /// </summary>
    /// <param name="user_id">Int type parameter is added for user id.</param>
    /// <returns>DataTable type value is return.</returns>
    public DataTable fill_account_settings_admin(int user_id)
    {
        string sqlstring = "select first_name, last_name, email from admin where user_id=" + user_id;
        DataTable dt = dl.filldatatable(sqlstring);
        return dt;
    }

    /// <summary>
    /// Method is added for fill up account settings information.
    /// </summary>
    /// <param name="user_id">Int type parameter is added for user id.</param>
    /// <returns>DataTable type value is return.</returns>
    public DataTable fill_account_settings_faculty(int user_id)
    {
        string sqlstring = "select first_name, last_name, email, qualification from faculty where user_id=" + user_id;
        DataTable dt = dl.filldatatable(sqlstring);
        return dt;
    }

    /// <summary>
    /// Method is added for insert materials link and link name.
    /// </summary>
    /// <param name="user_id">Int type parameter is added for user id.</param>
    /// <param name="subject_id">Int type parameter is added for subject id.</param>
    /// <param name="materials_title">String type parameter is added for materials title.</param>
    /// <param name="file_path">String type parameter is added for file path.</param>
    /// <returns>Bool type value is return.</returns>
    public bool insert_materials_link(int user_id, int subject_id, string materials_title, string file_path)
    {
        string sqlstring = "insert into subject_materials (fk_faculty_id, fk_subject_id, materials_title, materials_link) values(" + user_id + ", " + subject_id + ", '" + sql_text(materials_title) + "', '" + sql_text(file_path) + "')";
        int execute = dl.executenonquery(sqlstring);

        if (execute == -1)
        {
            return false;
        }
        else
        {
            return true;
        }
    }

    /// <summary>
    /// Method is added for update real exam detail.
    /// </summary>
    /// <param name="user_id">Int type parameter is added for user id.</param>
    /// <param name="subject_id">Int type parameter is added for subject id.</param>
    /// <param name="total_question">Int type parameter is added for total question.</param>
    /// <param name="total_question_attempt">Int type parameter is added for total question attempt.</param>
    /// <param name="total_question_not_attempt">Int type parameter is added for total question not attempt.</param>
    /// <param name="total_correct_answer_marks">Int type parameter is added for total correct answer marks.</param>
    /// <param name="total_incorrect_answer_marks">Int type parameter is added for total incorrect answer marks.</param>
    /// <param name="total_marks">Int type parameter is added for total marks.</param>
    /// <param name="total_obtain_marks">Int type parameter is added for total obtain marks.</param>
    /// <returns>Int type value is return.</returns>
    public int update_real_exam_detail(int user_id, int subject_id, int total_question, int total_question_attempt,
        int total_question_not_attempt, int total_correct_answer_marks, int total_incorrect_answer_marks, int total_marks,
        int total_obtain_marks, int total_correct_answer_number, int total_incorrect_answer_number)
    {
        // Both lookups read the active set_real_exam row for the subject and throw if there is
        // none. The exam id and title are copied into student_result, so a later change to the
        // exam title does not reach results already stored.
        int exam_id = get_exam_id_by_subject_id(subject_id);
        string exam_title = get_exam_title_by_subject_id(subject_id);
        
        // The values must follow the column list, not the parameter order. The correct and
        // incorrect answer numbers come before the marks here, although the parameters list marks
        // first.
        string sqlstring = "INSERT INTO student_result (fk_user_id, fk_subject_id, fk_exam_id, exam_title, total_question, total_question_attempt, total_question_not_attempt, total_correct_answer_number, total_incorrect_answer_number, total_correct_answer_marks, total_incorrect_answer_marks, total_marks, total_obtain_marks) VALUES(" + user_id + ", " + subject_id + ", " + exam_id + ", '" + sql_text(exam_title) + "', " + total_question + ", " + total_question_attempt + ", " + total_question_not_attempt + ", " + total_correct_answer_number + ", " + total_incorrect_answer_number + ", " + total_correct_answer_marks + ", " + total_incorrect_answer_marks + ", " + total_marks + ", " + total_obtain_marks + ")";
        int execute = dl.executenonquery(sqlstring);
        // The raw result of executenonquery is returned, so -1 is left for the caller to treat as
        // failure.
        return execute;
    }

    /// <summary>
    /// Method is added for get exam id from subject id. 
    /// </summary>
    /// <param name="subject_id">Int type parameter is added for subject id.</param>
    /// <returns>Int type value is return.</returns>
    public int get_exam_id_by_subject_id(int subject_id)
    {
        string sqlstring = "select id from set_real_exam where fk_subject_id=" + subject_id + " AND active = 1";
        DataTable dt = dl.filldatatable(sqlstring);
        // Rows[0] throws when the subject has no active exam. With several active rows, the first
        // one is used.
        int exam_id = Convert.ToInt32(dt.Rows[0]["id"].ToString());
        return exam_id;
    }

    /// <summary>
    /// Method is added for get exam title from subject id. 
    /// </summary>
    /// <param name="subject_id">Int type parameter is added for subject id.</param>
    /// <returns>String type value is return.</returns>
    public string get_exam_title_by_subject_id(int subject_id)
    {
        string sqlstring = "select exam_title from set_real_exam where fk_subject_id=" + subject_id + " AND active = 1";
        DataTable dt = dl.filldatatable(sqlstring);
        // Like the exam id lookup, this reads the first active exam and throws when there is none.
        string exam_title = dt.Rows[0]["exam_title"].ToString();
        return exam_title;
    }

    /// <summary>
    /// Method is added for update profile image.
    /// </summary>
    /// <param name="file_path">String type parameter is added for file path.</param>
    /// <param name="user_id">Int type parameter is added for user id.</param>
    /// <param name="tblname">String type parameter is added for user type.</param>
    /// <returns>Bool type value is return.</returns>
    public bool chage_profile_image(string file_path, int user_id, string tblname)
    {
        // tblname is placed as a table name without sql_text and must be an account table with
        // profile_image and user_id columns. A user_id that matches no row still gives a count
        // other than -1, so this returns true.
        string sqlstring = "update " + tblname + " set profile_image='" + sql_text(file_path) + "' where user_id=" + user_id;
        int execute = dl.executenonquery(sqlstring);

        if (execute == -1)
        {
            return false;
        }
        else
        {
            return true;
        }
    }

    /// <summary>
    /// Method is added for get materials.
    /// </summary>
    /// <param name="user_id">Int type parameter is added for user id.</param>
    /// <returns>DataTable type value is return.</returns>
    public DataTable get_materials(int user_id)
    {
        string sqlstring = "select ID, fk_faculty_id, fk_subject_id, materials_title, materials_link from subject_materials where fk_faculty_id=" + user_id;
        DataTable dt = dl.filldatatable(sqlstring);
        return dt;
    }

    /// <summary>
    /// Method is added for get profile image.
    /// </summary>
    /// <param name="user_id">Int type parameter is added for user id.</param>
    /// <param name="tblname">String type parameter is added for user type.</param>
    /// <returns>String type value is return.</returns>
    public string get_profile_image(int user_id, string tblname)
    {
        // Rows[0] throws when no row has this user_id. tblname is placed as a table name without
        // sql_text.
        string sqlstring = "select profile_image from " + tblname + " where user_id=" + user_id;
        DataTable dt = dl.filldatatable(sqlstring);
        string profile_image = dt.Rows[0]["profile_image"].ToString();
        return profile_image;
    }

    /// <summary>
    /// Method is added for change password.
    /// </summary>
    /// <param name="new_password">String type parameter is added for new password.</param>
    /// <param name="user_id">Int type parameter is added for user id.</param>
    /// <param name="tblname">String type parameter is added for user type.</param>
    /// <returns>Bool type value is return.</returns>
    public bool change_password(string new_password, int user_id, string tblname)
    {
        // tblname is placed as a table name without sql_text. The result is true even when no row
        // has this user_id, because only -1 counts as failure.
        string sqlstring = "update " + tblname + " set password='" + sql_text(new_password) + "' where user_id=" + user_id;
        int execute = dl.executenonquery(sqlstring);
        if (execute == -1)
        {
            return false;
        }
        else
        {
            return true;
        }
    }

    /// <summary>
    /// Method is added for check current password.
    /// </summary>
    /// <param name="current_password">String type parameter is added for current password.</param>
    /// <param name="user_id">Int type parameter is added for user id.</param>
    /// <param name="tblname">String type parameter is added for user type.</param>
    /// <returns>Bool type value is return.</returns>
    public bool check_current_password(string current_password, int user_id, string tblname)
    {
        // Rows[0] throws when no row has this user_id.
        string sqlstring = "select password from " + tblname + " where user_id=" + user_id;
        DataTable dt = dl.filldatatable(sqlstring);
        string password = dt.Rows[0]["password"].ToString();

        // The stored password is compared as plain text with ordinal, case-sensitive equality.
        if (password == current_password)
        {
            return true;
        }
        else
        {
            return false;
        }
    }

    /// <summary>
    /// Method is added for get faculty table data.
    /// </summary>
    /// <param name="user_id">Int type parameter is added for user id.</param>
    /// <returns>Faculty_Data type value is return.</returns>
    public Faculty_Data getfacultydata(int user_id)
    {
        string sqlstring = "select user_id, fk_subject_id, first_name, last_name, username, password, email, qualification, gender, profile_image, active from faculty where user_id=" + user_id;
        DataTable dt = dl.filldatatable(sqlstring);

        Faculty_Data faculty_table = new Faculty_Data();

        // Rows[0] throws when no faculty row has this user_id.
        faculty_table.user_id = dt.Rows[0]["user_id"].ToString();
        faculty_table.fk_subject_id = dt.Rows[0]["fk_subject_id"].ToString();
        faculty_table.first_name = dt.Rows[0]["first_name"].ToString();
        faculty_table.last_name = dt.Rows[0]["last_name"].ToString();
        faculty_table.username = dt.Rows[0]["username"].ToString();
        faculty_table.password = dt.Rows[0]["password"].ToString();
        faculty_table.email = dt.Rows[0]["email"].ToString();
        faculty_table.qualification = dt.Rows[0]["qualification"].ToString();
        faculty_table.gender = dt.Rows[0]["gender"].ToString();
        faculty_table.profile_image = dt.Rows[0]["profile_image"].ToString();
        faculty_table.active = dt.Rows[0]["active"].ToString();

        return faculty_table;
    }

    /// <summary>
    /// Method is added for get admin table data.
    /// </summary>
    /// <param name="user_id">Int type parameter is added for user id.</param>
    /// <returns>Admin_Data type value is return.</returns>
    public Admin_Data getadmindata(int user_id)
    {
        string sqlstring = "select user_id, first_name, last_name, username, password, email, profile_image from admin where user_id=" + user_id;
        DataTable dt = dl.filldatatable(sqlstring);

        Admin_Data admin_data = new Admin_Data();

        // Rows[0] throws when no admin row has this user_id.
        admin_data.user_id = dt.Rows[0]["user_id"].ToString();
        admin_data.first_name = dt.Rows[0]["first_name"].ToString();
        admin_data.last_name = dt.Rows[0]["last_name"].ToString();
        admin_data.username = dt.Rows[0]["username"].ToString();
        admin_data.password = dt.Rows[0]["password"].ToString();
        admin_data.email = dt.Rows[0]["email"].ToString();
        admin_data.profile_image = dt.Rows[0]["profile_image"].ToString();

        return admin_data;
    }

    /// <summary>
    /// Method is added check real exam detail is already asign or not.
    /// </summary>
    /// <param name="fk_subject_id">Int type parameter is added for subject id.</param>
    /// <returns>Bool type value is return.</returns>
    public bool check_real_exam_alreay_set_or_not(int fk_subject_id)
    {
        // Any active exam row for the subject makes this true.
        string sqlstring = "select * from set_real_exam where fk_subject_id=" + fk_subject_id + " AND active = 1";
        bool fill = dl.filldatareader(sqlstring);
        if (fill == true)
        {
            return true;
        }
        else
        {
            return false;
        }
    }

    /// <summary>
    /// Method is added for delete previoue exam.
    /// </summary>
    /// <param name="subject_id">Int type parameter is added for subject id.</param>
    /// <returns>Bool type value is return.</returns>
    public bool delete_previoue_exam(int subject_id)
    {
        // Deletes every set_real_exam row for the subject, inactive ones included. The other exam
        // queries here look only at active = 1.
        string sqlstring = "delete from set_real_exam where fk_subject_id=" + subject_id;
        int execute = dl.executenonquery(sqlstring);
        if (execute == -1)
        {
            return false;
        }
        else
        {
            return true;
        }
    }

    /// <summary>
    /// Method is added for get total real question in subject.
    /// </summary>
    /// <param name="fk_subject_id">Int type parameter is added for subject id.</param>
    /// <returns>Int type value is retutn.</returns>
    public int get_total_real_question_in_subject(int fk_subject_id)
    {
        // COUNT always returns one row, so Rows[0] is safe here. A subject with no real questions
        // yields 0.
        string sqlstring = "select COUNT(question_id) as total_real_questions from questions where fk_subject_id=" + fk_subject_id + " AND question_type = 1";
        DataTable dt = dl.filldatatable(sqlstring);
        int total_real_questions = Convert.ToInt32(dt.Rows[0]["total_real_questions"].ToString());
        return total_real_questions;
    }

    /// <summary>
    /// Method is added for get real exam total time.
    /// </summary>
    /// <param name="fk_subject_id">Int type parameter is added for subject id.</param>
    /// <returns>String type value is return.</returns>
    public string get_exam_total_time(int fk_subject_id)
    {
        string sqlstring = "select exam_total_time from set_real_exam where fk_subject_id=" + fk_subject_id + " AND active = 1";
        DataTable dt = dl.filldatatable(sqlstring);
        // The time comes back as text exactly as stored, and Rows[0] throws when there is no
        // active exam.
        string exam_total_time = dt.Rows[0]["exam_total_time"].ToString();
        return exam_total_time;
    }

    /// <summary>
    /// Method is added for delete previouse real exam request.
    /// </summary>
    /// <param name="user_id">Int type parameter is added for user id.</param>
    /// <returns>Bool type value is return.</returns>
    public bool delete_previouse_exam_request(int user_id)
    {
        // Removes every exam_request row for the user, not just the latest one.
        string sqlstring = "delete from exam_request where user_id=" + user_id;
        int execute = dl.executenonquery(sqlstring);
        if (execute == -1)
        {
            return false;
        }
        else
        {
            return true;
        }
    }

    /// <summary>
    /// Method is added for get student table data.
    /// </summary>
    /// <param name="user_id">Int type parameter is added for user id.</param>
    /// <returns>Student_Data type value is return.</returns>
    public Student_Data getuserdata(int user_id)
    {
        string sqlstring = "select user_id, first_name, last_name, username, password, email, birthdate, qualification, gender, country, profile_image, active from users where user_id=" + user_id;
        DataTable dt = dl.filldatatable(sqlstring);

        Student_Data student_data = new Student_Data();

        // Rows[0] throws when no users row has this user_id.
        student_data.user_id = dt.Rows[0]["user_id"].ToString();
        student_data.first_name = dt.Rows[0]["first_name"].ToString();
        student_data.last_name = dt.Rows[0]["last_name"].ToString();
        student_data.username = dt.Rows[0]["username"].ToString();
        student_data.password = dt.Rows[0]["password"].ToString();
        student_data.email = dt.Rows[0]["email"].ToString();
        student_data.birthdate = dt.Rows[0]["birthdate"].ToString();
        student_data.qualification = dt.Rows[0]["qualification"].ToString();
        student_data.gender = dt.Rows[0]["gender"].ToString();
        student_data.country = dt.Rows[0]["country"].ToString();
        student_data.profile_image = dt.Rows[0]["profile_image"].ToString();
        student_data.active = dt.Rows[0]["active"].ToString();

        return student_data;
    }

    /// <summary>
    /// Method is added for getting latest id.
    /// </summary>
    /// <param name="tbl_name">String type parameter is added for table name.</param>
    /// <returns>String type value is return.</returns>
    public String getlatestid(String tbl_name)
    {
        // IDENT_CURRENT gives the last identity value made for the named table in any session. It
        // can therefore belong to another insert, not the caller's own. The table name is passed
        // as a quoted string, so it goes through sql_text.
        string strsql = "select IDENT_CURRENT('" + sql_text(tbl_name) + "')";
        string result = dl.executescalar(strsql);
        return result;
    }

    /// <summary>
    /// Method is added for get lecturor all data.
    /// </summary>
    /// <param name="faculty_id">String type parameter is added for faculty id.</param>
    /// <returns>Faculty type value is return.</returns>
    public Faculty getfacultydetailbyid_variable(string faculty_id)
    {
        string strsql = "select user_id,fk_subject_id,first_name,last_name,username,password,email,qualification,gender,profile_image,active from faculty where user_id='" + sql_text(faculty_id) + "'";
        DataTable dt = dl.filldatatable(strsql);
        Faculty objfaculty = new Faculty();
        // Rows[0] throws when no faculty row has this user_id. fk_subject_id is selected but not
        // copied into the object.
        objfaculty.user_id = dt.Rows[0]["user_id"].ToString();
        objfaculty.first_name = dt.Rows[0]["first_name"].ToString();
        objfaculty.last_name = dt.Rows[0]["last_name"].ToString();
        objfaculty.username = dt.Rows[0]["username"].ToString();
        objfaculty.password = dt.Rows[0]["password"].ToString();
        objfaculty.email = dt.Rows[0]["email"].ToString();
        objfaculty.qualification = dt.Rows[0]["qualification"].ToString();
        objfaculty.gender = dt.Rows[0]["gender"].ToString();
        objfaculty.profile_image = dt.Rows[0]["profile_image"].ToString();
        objfaculty.active = dt.Rows[0]["active"].ToString();
        return objfaculty;
    }

    /// <summary>
    /// Method is added for get subject all data.
    /// </summary>
    /// <param name="subject_id">String type parameter is added for subject id.</param>
    /// <returns>Subject type value is return.</returns>
    public Subject getsubjectdetailbyid_variable(string subject_id)
    {
        string strsql = "select subject_id,subject_name,subject_info from subject where subject_id='" + sql_text(subject_id) + "'";
        DataTable dt = dl.filldatatable(strsql);
        Subject objsubject = new Subject();
        // Rows[0] throws when the subject id does not exist.
        objsubject.subject_id = dt.Rows[0]["subject_id"].ToString();
        objsubject.subject_name = dt.Rows[0]["subject_name"].ToString();
        objsubject.subject_info = dt.Rows[0]["subject_info"].ToString();
        return objsubject;
    }

    /// <summary>
    /// Method is added for get question all data.
    /// </summary>
    /// <param name="question_id">String type parameter is added for question id.</param>
    /// <returns>Question type value is return.</returns>
    public Question getquestiondetailbyid_variable(string question_id)
    {
        string strsql = "select question_id, fk_subject_id, question, optionA, optionB, optionC, optionD, correct_answer, question_type, marks from questions where question_id='" + sql_text(question_id) + "'";
        DataTable dt = dl.filldatatable(strsql);
        Question objquestion = new Question();
        // Rows[0] throws when the question id does not exist.
        objquestion.question_id = dt.Rows[0]["question_id"].ToString();
        objquestion.fk_subject_id = dt.Rows[0]["fk_subject_id"].ToString();
        objquestion.question = dt.Rows[0]["question"].ToString();
        objquestion.optionA = dt.Rows[0]["optionA"].ToString();
        objquestion.optionB = dt.Rows[0]["optionB"].ToString();
        objquestion.optionC = dt.Rows[0]["optionC"].ToString();
        objquestion.optionD = dt.Rows[0]["optionD"].ToString();
        objquestion.correct_answer = dt.Rows[0]["correct_answer"].ToString();
        objquestion.question_type = dt.Rows[0]["question_type"].ToString();
        objquestion.marks = dt.Rows[0]["marks"].ToString();
        return objquestion;
    }

    /// <summary>
    /// Method is added for checking unique faculty username.
    /// </summary>
    /// <param name="username">String type parameter is added for pass username.</param>
    /// <returns>Bool type value is return.</returns>
    public bool check_unique_faculty_username(string username)
    {
        // true means the username already exists in faculty.
        string sqlstring = "SELECT username FROM faculty WHERE username = '" + sql_text(username) + "'";
        bool fill = dl.filldatareader(sqlstring);
        if (fill == true)
        {
            return true;
        }
        else
        {
            return false;
        }
    }

    /// <summary>
    /// Method is added for checking unique faculty email.
    /// </summary>
    /// <param name="email">String type parameter is added for pass email.</param>
    /// <returns>Bool type value is return.</returns>
    public bool check_unique_faculty_email(string email)
    {
        string sqlstring = "SELECT email FROM faculty WHERE email = '" + sql_text(email) + "'";
        bool fill = dl.filldatareader(sqlstring);
        if (fill == true)
        {
            return true;
        }
        else
        {
            return false;
        }
    }

    /// <summary>
    /// Method is added for delete data from database.
    /// </summary>
    /// <param name="hs">Hashtable type parameter is added.</param>
    /// <returns>Int type value is return.</returns>
    public int delete(Hashtable hs)
    {
        // The TABLENAME and CONDITION entries go into the statement exactly as given. Any text
        // literal inside CONDITION must already be quoted and escaped by the caller. A missing key
        // makes the Hashtable return null, and ToString then throws.
        string sqlstring = "delete from " + hs["TABLENAME"].ToString() + " where " + hs["CONDITION"].ToString() + "";
        int execute = dl.executenonquery(sqlstring);
        return execute;
    }

    /// <summary>
    /// Method is added for get lecturor detail.
    /// </summary>
    /// <param name="faculty_id">String type parameter is added for faculty id.</param>
    /// <returns>DataTable type value is return.</returns>
    public DataTable getfacultydetailbyid(string faculty_id)
    {
        string strsql = "select user_id,fk_subject_id,first_name,last_name,username,password,email,qualification,gender,profile_image,active from faculty where user_id='" + sql_text(faculty_id) + "'";
        DataTable dt = dl.filldatatable(strsql);
        return dt;
    }

    /// <summary>
    /// Method is added for get student detail.
    /// </summary>
    /// <param name="user_id">String type parameter is added for user id.</param>
    /// <returns>DataTable type value is return.</returns>
    public DataTable getstudentdetailbyid(string user_id)
    {
        string strsql = "select user_id,first_name,last_name,username,password,email,birthdate,qualification,gender,country,profile_image,active from users where user_id='" + sql_text(user_id) + "'";
        DataTable dt = dl.filldatatable(strsql);
        return dt;
    }

    /// <summary>
    /// Method is added for update data to database.
    /// </summary>
    /// <param name="hs">Hashtable type parameter is added.</param>
    /// <returns>Int type value is return.</returns>
    public int update(Hashtable hs)
    {
        // TABLENAME, UPDATEVALUE and CONDITION are used as written, so the caller must build
        // UPDATEVALUE as a SET list with any text values already quoted and escaped. A missing key
        // throws on ToString.
        string sqlstring = "update " + hs["TABLENAME"].ToString() + " set " + hs["UPDATEVALUE"].ToString() + " where " + hs["CONDITION"].ToString() + "";
        int execute = dl.executenonquery(sqlstring);
        return execute;
    }

    /// <summary>
    /// Method is added for get lecturor all detail.
    /// </summary>
    /// <returns>DataTable type value is return.</returns>
    public DataTable getfacultydetail()
    {
        string sqlstring = "select user_id,fk_subject_id,first_name,last_name,username,email,qualification,gender,profile_image,active from faculty";
        DataTable dt = dl.filldatatable(sqlstring);
        return dt;
    }

    /// <summary>
    /// Method is added for get set real exam details.
    /// </summary>
    /// <param name="fk_subject_id">Int type parameter is added for subject id.</param>
    /// <returns>DataTable type value is return.</returns>
    public DataTable get_set_real_exam_detail(int fk_subject_id)
    {
        string sqlstring = "select * from set_real_exam where fk_subject_id=" + fk_subject_id + " AND active = 1";
        DataTable dt = dl.filldatatable(sqlstring);
        return dt;
    }

    /// <summary>
    /// Method is used for get the subject detail.
    /// </summary>
    /// <returns>DataTable type valiue is return.</returns>
    public DataTable getsubjectdetail()
    {
        string sqlstring = "select subject_id,subject_name from subject where active=1";
        DataTable dt = dl.filldatatable(sqlstring);
        return dt;
    }

    /// <summary>
    /// Method is added for get practice question total marks.
    /// </summary>
    /// <param name="subject_id">Int type parameter is added for subject id.</param>
    /// <returns>DataTable type value is return.</returns>
    public DataTable get_practice_question_total_marks(int subject_id)
    {
        // SUM over no matching rows gives NULL. The single returned row then holds DBNull in
        // total_marks, and the caller must allow for it.
        string sqlstring = "select SUM(marks) AS 'total_marks' from questions where fk_subject_id=" + subject_id + " AND question_type=0";
        DataTable dt = dl.filldatatable(sqlstring);
        return dt;
    }
    
    /// <summary>
    /// Method is added for get real question total marks.
    /// </summary>
    /// <param name="subject_id">Int type parameter is added for subject id.</param>
    /// <returns>DataTable type value is return.</returns>
    public DataTable get_real_question_total_marks(int subject_id)
    {
        // As with the practice total, a subject with no real questions yields one row whose
        // total_marks is DBNull.
        string sqlstring = "select SUM(marks) AS 'total_marks' from questions where fk_subject_id=" + subject_id + " AND question_type=1";
        DataTable dt = dl.filldatatable(sqlstring);
        return dt;
    }

    /// <summary>
    /// Method is added for get 20 practice exam question detail.
    /// </summary>
    /// <param name="subject_id">Int type parameter is added for subject id.</param>
    /// <returns>DataTable type value is return.</returns>
    public DataTable get_practice_question_detail(int subject_id)
    {
        // Picks up to 20 practice questions (question_type 0) in random order, because newid()
        // gives every row a new key on each call. With fewer than 20 in the subject, all of them
        // come back. The cross join adds a UserAnswer column to every row that holds the
        // four-letter text 'NULL', not a database null.
        string sqlstring = "select * from (select top 20 question_id, fk_subject_id, question, optionA, optionB, optionC, optionD, correct_answer, marks from questions where fk_subject_id=" + subject_id + " AND question_type=0 order by newid()) q cross join (select 'NULL' as 'UserAnswer') a";
        DataTable dt = dl.filldatatable(sqlstring);
        return dt;
    }

    /// <summary>
    /// Method is added for get real exam question detail.
    /// </summary>
    /// <param name="subject_id">Int type parameter is added for subject id.</param>
    /// <returns>DataTable type value is return.</returns>
    public DataTable get_real_question_detail(int subject_id)
    {
        // exam_total_question of the active exam decides how many questions are drawn. Rows[0]
        // throws when the subject has no active exam.
        string sqlstring_for_total_questions = "select exam_total_question from set_real_exam where fk_subject_id=" + subject_id + " AND active = 1";
        DataTable dt_for_total_questions = dl.filldatatable(sqlstring_for_total_questions);
        int total_questions = Convert.ToInt32(dt_for_total_questions.Rows[0]["exam_total_question"].ToString());

        // The count becomes the TOP value. If it is larger than the number of real questions
        // (question_type 1), fewer rows come back. For example, TOP 30 over 25 questions returns
        // 25. A count of 0 returns no rows.
        string sqlstring = "select * from (select top " + total_questions + " question_id, fk_subject_id, question, optionA, optionB, optionC, optionD, correct_answer, marks from questions where fk_subject_id=" + subject_id + " AND question_type=1 order by newid()) q cross join (select 'NULL' as 'UserAnswer') a";
        
        DataTable dt = dl.filldatatable(sqlstring);
        return dt;
    }

    /// <summary>
    /// Method is added for get question detail.
    /// </summary>
    /// <param name="subject_id">Int type parameter is added for subject id.</param>
    /// <returns>DataTable type value is retuen.</returns>
    public DataTable getquestiondetail(int subject_id)
    {
        string sqlstring = "select question_id, fk_subject_id, question, optionA, optionB, optionC, optionD, correct_answer from questions where fk_subject_id=" + subject_id;
        DataTable dt = dl.filldatatable(sqlstring);
        return dt;
    }

    /// <summary>
    /// Method is added for get student all detail.
    /// </summary>
    /// <returns>DataTable type value is return.</returns>
    public DataTable getstudentdetail()
    {
        string sqlstring = "select user_id,first_name,last_name,username,email,birthdate,qualification,gender,country,profile_image,active from users";
        DataTable dt = dl.filldatatable(sqlstring);
        return dt;
    }

    /// <summary>
    /// Method is added for check subject id is set or not.
    /// </summary>
    /// <param name="subject_id">Int type parameter is added.</param>
    /// <returns>Bool type value is return.</returns>
    public bool check_subject_id_set_or_not(int subject_id)
    {
        // 0 is the value that stands for "no subject chosen". Any other number, including a
        // negative one, counts as set.
        if (subject_id == 0)
        {
            return false; // its mean subject is not set
        }
        else
        {
            return true; // its mean subject id is set.
        }
    }

    /// <summary>
    /// Method is added for check uer is logged in or not
    /// </summary>
    /// <param name="user_id">Int type parameter is added for user id.</param>
    /// <returns>Bool type value is return.</returns>
    public bool logged_in(int user_id)
    {
        // 0 is the value that stands for "not logged in". Any other id, including -1, counts as
        // logged in.
        if (user_id == 0)
        {
            return false; // its mean user is not logged in
        }
        else
        {
            return true; // its mean user is logged in
        }
    }

    /// <summary>
    /// Method is added for registration.
    /// </summary>
    /// <param name="hs">Hastable type parameter is added.</param>
    /// <returns>Int type value is retutn.</returns>
    public int registration(Hashtable hs)
    {
        // COLUMN_NAME and COLUMN_VALUES must list the same number of items in the same order, with
        // text values already quoted and escaped. The raw executenonquery result is returned.
        string sqlstring = "INSERT INTO " + hs["TABLENAME"].ToString() + "(" + hs["COLUMN_NAME"].ToString() + ") VALUES(" + hs["COLUMN_VALUES"].ToString() + ")";
        int execute = dl.executenonquery(sqlstring);
        return execute;
    }

    /// <summary>
    /// Method is added for check unique username
    /// </summary>
    /// <param name="username">String type parameter is added.</param>
    /// <returns>Bool type value is return.</returns>
    public bool check_unique_username(string username)
    {
        // true means the username is already taken in users. Faculty and admin usernames are
        // checked separately.
        string sqlstring = "SELECT username FROM users WHERE username = '" + sql_text(username) + "'";
        bool fill = dl.filldatareader(sqlstring);
        if (fill == true)
        {
            return true;
        }
        else
        {
            return false;
        }
    }

    /// <summary>
    /// Method is added for check unique subject.
    /// </summary>
    /// <param name="subject">String type parameter is added.</param>
    /// <returns>Bool type value is retutn.</returns>
    public bool check_unique_subject(string subject)
    {
        // Only active subjects count, so a name held by an inactive subject can be used again.
        string sqlstring = "SELECT subject_name FROM subject WHERE subject_name = '" + sql_text(subject) + "' AND active = 1";
        bool fill = dl.filldatareader(sqlstring);
        if (fill == true)
        {
            return true;
        }
        else
        {
            return false;
        }
    }
     
    /// <summary>
    /// Method is added for check unique question.
    /// </summary>
    /// <param name="question">String type parameter is add.</param>
    /// <returns>Bool type value is return.</returns>
    public bool check_unique_question(string question)
    {
        // The match is exact on the whole question text.
        string sqlstring = "SELECT question FROM questions WHERE question = '" + sql_text(question) + "'";
        bool fill = dl.filldatareader(sqlstring);
        if (fill == true)
        {
            return true;
        }
        else
        {
            return false;
        }
    }

    /// <summary>
    /// Method is added for check all four different option.
    /// </summary>
    /// <param name="optionA">String type parameter is added.</param>
    /// <param name="optionB">String type parameter is added.</param>
    /// <param name="optionC">String type parameter is added.</param>
    /// <param name="optionD">String type parameter is added.</param>
    /// <returns>Bool type value is return.</returns>
    public bool check_all_option_different(string optionA, string optionB, string optionC, string optionD)
    {
        // Compares all six pairs of the four options. It returns true when any two are equal, so
        // true means the options are not all different. The comparison is ordinal and
        // case-sensitive, so "Paris" and "paris" count as different.
        if (optionA == optionB || optionA == optionC || optionA == optionD || optionB == optionC || optionB == optionD || optionC == optionD)
        {
            return true;
        }
        else
        {
            return false;
        }
    }

    /// <summary>
    /// Method is added for check is correct answer match with all four option.
    /// </summary>
    /// <param name="optionA">String type parameter is added.</param>
    /// <param name="optionB">String type parameter is add.</param>
    /// <param name="optionC">String type parameter is added.</param>
    /// <param name="optionD">String type parameter is added.</param>
    /// <param name="correct_answer">String type parameter is added.</param>
    /// <returns>bool type value is return.</returns>
    public bool check_correct_answer_match_with_all_four_option(string optionA, string optionB, string optionC, string optionD, string correct_answer)
    {
        // String == is ordinal and case-sensitive, so a correct answer that differs from an option
        // only in letter case or spacing counts as matching none.
        if (correct_answer == optionA || correct_answer == optionB || correct_answer == optionC || correct_answer == optionD)
        {
            return false; // its mean at least one if correct answer and option matchs.
        }
        else
        {
            return true; // its mean not any thing matchs.
        }
    }

    /// <summary>
    /// Method is added for check unique email.
    /// </summary>
    /// <param name="email">String type parameter is added for email.</param>
    /// <returns>Bool type value is return.</returns>
    public bool check_unique_email(string email)
    {
        string sqlstring = "SELECT email FROM users WHERE email = '" + sql_text(email) + "'";
        bool fill = dl.filldatareader(sqlstring);
        if (fill == true)
        {
            return true;
        }
        else
        {
            return false;
        }
    }

    /// <summary>
    /// Method is added for check given email already exist or not.
    /// </summary>
    /// <param name="email">String type parameter is added for email.</param>
    /// <param name="user_id">Int type parameter is added for user id.</param>
    /// <param name="tblname">String type parameter is added for user type.</param>
    /// <returns>Bool type value is return.</returns>
    public bool check_unique_email_account_settings(string email, int user_id, string tblname)
    {
        // The user's own row is excluded, so keeping an unchanged email is not reported as taken.
        // tblname is placed as a table name without sql_text.
        string sqlstring = "SELECT email FROM " + tblname + " WHERE email = '" + sql_text(email) + "' AND user_id !=" + user_id;
        bool fill = dl.filldatareader(sqlstring);
        if (fill == true)
        {
            return true;
        }
        else
        {
            return false;
        }
    }

    /// <summary>
    /// Method is added for check account block or not.
    /// </summary>
    /// <param name="username">String type parameter is added for username</param>
    /// <param name="tbl_name">String type parameter is added for table name.</param>
    /// <returns>Bool type value is return.</returns>
    public bool check_account_block(string username, string tbl_name)
    {
        // active = 0 marks a blocked account. An unknown username also returns false, so false
        // does not prove that the account exists.
        string sqlstring = "SELECT username FROM " + tbl_name + " WHERE username = '" + sql_text(username) + "' AND active = 0";
        bool fill = dl.filldatareader(sqlstring);
        if (fill == true)
        {
            return true;
        }
        else
        {
            return false;
        }
    }

    /// <summary>
    /// Method is added for check username exist or not in database.
    /// </summary>
    /// <param name="username">String type parameter is added for username.</param>
    /// <returns>Bool type value is return.</returns>
    public bool check_username_exist(string username)
    {
        string sqlstring = "SELECT username FROM users WHERE username = '" + sql_text(username) + "'";
        bool fill = dl.filldatareader(sqlstring);
        if (fill == true)
        {
            return true;
        }
        else
        {
            return false;
        }
    }

    /// <summary>
    /// Method is added for username exist or not in admin table.
    /// </summary>
    /// <param name="username">String type parameter is added for username.</param>
    /// <returns>Bool type value is return.</returns>
    public bool check_admin_username_exist(string username)
    {
        string sqlstring = "SELECT username FROM admin WHERE username = '" + sql_text(username) + "'";
        bool fill = dl.filldatareader(sqlstring);
        if (fill == true)
        {
            return true;
        }
        else
        {
            return false;
        }
    }

    /// <summary>
    /// Method is added for username exist or not in faculty table.
    /// </summary>
    /// <param name="username">String type parameter is added for username.</param>
    /// <returns>Bool type value is return.</returns>
    public bool check_faculty_username_exist(string username)
    {
        string sqlstring = "SELECT username FROM faculty WHERE username = '" + sql_text(username) + "'";
        bool fill = dl.filldatareader(sqlstring);
        if (fill == true)
        {
            return true;
        }
        else
        {
            return false;
        }
    }

    /// <summary>
    /// Method is added for get faculty subject id.
    /// </summary>
    /// <param name="user_id">String type parameter is added for user id.</param>
    /// <returns>DataTable type value is return.</returns>
    public DataTable faculty_subject_id(string user_id)
    {
        // An empty table comes back when no faculty row has this user_id.
        string sqlstring = "select fk_subject_id from faculty where user_id='" + sql_text(user_id) + "'";
        DataTable dt = dl.filldatatable(sqlstring);
        return dt;
    }

    /// <summary>
    /// Method is added for login.
    /// </summary>
    /// <param name="username">String type parameter is added for username.</param>
    /// <param name="password">String type parameter is added for password.</param>
    /// <param name="tblname">String type parameter is added for what type user.</param>
    /// <returns>String type value is return including userid or not.</returns>
    public string login(string username, string password, string tblname)
    {
        // This lookup runs before the credential check, and its result is returned only when the
        // count is 1. It gives "-1" for an unknown username, and that value matches the
        // wrong-credentials result.
        string user_id = user_id_from_username(username, tblname);
        // tblname is placed as a table name without sql_text, so it must be an account table that
        // has username, password and user_id columns. The username and password are quoted
        // literals.
        string sqlstring = "SELECT COUNT(user_id) FROM " + tblname + " WHERE username = '" + sql_text(username) + "' AND password = '" + sql_text(password) + "'";
        string executescalar = dl.executescalar(sqlstring);
        int convert = Convert.ToInt32(executescalar);

        // Only a count of exactly 1 logs in. Zero matches, or two or more rows with the same
        // username and password, give "-1".
        if (convert == 1)
        {
            return user_id;
        }
        else
        {
            return "-1"; // its mean username and password is wrong.
        }
    }

    /// <summary>
    /// Method is added for get user id from username.
    /// </summary>
    /// <param name="username">String type parameter is added for log in user.</param>
    /// <param name="tblname">String type parameter is added for which type user.</param>
    /// <returns>String type value is retutn.</returns>
    public string user_id_from_username(string username, string tblname)
    {
        string sqlstring = "SELECT user_id FROM " + tblname + " WHERE username = '" + sql_text(username) + "'";
        DataTable dt = dl.filldatatable(sqlstring);
        // "-1" stands for "no such username" and matches the value login returns for a failed
        // login. When duplicates exist, the first row's id wins.
        string user_id = dt.Rows.Count == 0 ? "-1" : dt.Rows[0]["user_id"].ToString();
        return user_id;
    }
}
