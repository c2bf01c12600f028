/*
 * Exercises Bussineslayer against a database that the constructor rebuilds by running each
 * GO-separated batch of schema.sql through DataAccessLayer. Small helpers insert rows with
 * registration, passing raw SQL value text, and read the new key back with getlatestid. Each test
 * then calls Bussineslayer methods and checks their results. A few tests go to DataAccessLayer
 * directly to check rows or connection state. The keys that tests assume, such as the ids 1 and 2,
 * hold only because each run starts from the schema.
 */
using System;
using System.Collections;
using System.Data;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

/// <summary>
/// One test a job of ../shared/JOBS.md, then the rules the jobs rest on; each on a database made fresh from
/// App_Data/schema.sql, through Bussineslayer as the site's pages call it.
/// </summary>
public class JobTests
{
    /// <summary>
    /// Runs the schema batches and the direct SQL in some tests; run_sql_directly reads its private
    /// "con" field by reflection, so renaming that field breaks the test.
    /// </summary>
    DataAccessLayer dl = new DataAccessLayer();
    /// <summary>
    /// Assigned only after the schema has run, so every Bussineslayer call sees the new tables.
    /// </summary>
    Bussineslayer bl;

    /// <summary>
    /// xUnit makes a new instance for every test, so this runs once before each test and tests
    /// share no rows.
    /// </summary>
    public JobTests()
    {
        // The schema must be copied beside the test binaries under App_Data; if it is missing,
        // this throws and every test fails.
        string schema = File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "App_Data", "schema.sql"));
        // GO is a batch separator, not SQL, so it is cut out. Multiline makes ^ and $ match at
        // each line, and IgnoreCase also splits on "go".
        foreach (string batch in Regex.Split(schema, @"^\s*GO\s*$", RegexOptions.Multiline | RegexOptions.IgnoreCase))
        {
            // Skips empty pieces, such as whitespace after the last GO, which would otherwise be
            // sent as an empty command.
            if (batch.Trim().Length > 0)
            {
                // executenonquery reports failure as -1 rather than throwing (see
                // run_sql_directly), so this assert is what stops a broken schema.
                Assert.NotEqual(-1, dl.executenonquery(batch));
            }
        }
        bl = new Bussineslayer();
    }

    /// <summary>
    /// Packs the three keys that registration reads. values is pasted as SQL text, so callers quote
    /// strings and double their apostrophes. The result is 1 for an inserted row and -1 on failure.
    /// </summary>
    int insert(string table, string columns, string values)
    {
        Hashtable hs = new Hashtable();
        hs.Add("TABLENAME", table);
        hs.Add("COLUMN_NAME", columns);
        hs.Add("COLUMN_VALUES", values);
        return bl.registration(hs);
    }

    int user(string table, string username, int active = 1)
    {
        insert(table, "first_name, last_name, username, password, email, profile_image, active",
            "'" + username + "', 'Last', '" + username + "', 'pw', '" + username + "@mail.com', 'none.png', " + active);
        // getlatestid returns the last identity of that table as a string; see register for why
        // that is not the highest remaining key.
        return Convert.ToInt32(bl.getlatestid(table));
    }

    /// <summary>
    /// Stores "About " plus the name as the info, which manage_subjects reads back; active 0 makes
    /// an inactive subject.
    /// </summary>
    int subject(string name, int active = 1)
    {
        insert("subject", "subject_name, subject_info, active", "'" + name + "', 'About " + name + "', " + active);
        return Convert.ToInt32(bl.getlatestid("subject"));
    }

    /// <summary>
    /// Every question has options a to d with a as the answer. The tests use type 0 for practice
    /// and type 1 for real questions.
    /// </summary>
    int question(int subject_id, string text, int question_type, int marks)
    {
        insert("questions", "fk_subject_id, question, optionA, optionB, optionC, optionD, correct_answer, question_type, marks",
            subject_id + ", '" + text + "', 'a', 'b', 'c', 'd', 'a', " + question_type + ", " + marks);
        return Convert.ToInt32(bl.getlatestid("questions"));
    }

    /// <summary>
    /// The start is two hours before expire and the total time is 30. The title is "Exam " plus
    /// link_id, e.g. "Exam math-final". No key is returned; tests fetch it with
    /// get_exam_id_by_subject_id.
    /// </summary>
    void exam(int subject_id, string link_id, DateTime expire, int total_question)
    {
        insert("set_real_exam", "fk_subject_id, exam_title, exam_date_time, exam_expire_date_time, exam_total_time, exam_total_question, link_id, active",
            subject_id + ", 'Exam " + link_id + "', '" + at(expire.AddHours(-2)) + "', '" + at(expire) + "', 30, " + total_question + ", '" + link_id + "', 1");
    }

    /// <summary>
    /// Writes year-month-day, then 24-hour time to the second; 3:30 PM becomes 15:30:00.
    /// exam_requests relies on this reading back as the same DateTime.
    /// </summary>
    static string at(DateTime time)
    {
        return time.ToString("yyyy-MM-dd HH:mm:ss");
    }

    [Fact]
    public void sign_in()
    {
        // users, admin and faculty are separate tables, and login takes the table name; it returns
        // the key as a string, or "-1" on a wrong password or unknown name.
        int ann = user("users", "ann");
        int root = user("admin", "root");
        user("faculty", "prof");
        user("users", "blocked", 0);
        Assert.Equal(ann.ToString(), bl.login("ann", "pw", "users"));
        Assert.Equal(root.ToString(), bl.login("root", "pw", "admin"));
        Assert.Equal("-1", bl.login("ann", "wrong", "users"));
        Assert.Equal("-1", bl.login("nobody", "pw", "users"));
        Assert.Equal(ann.ToString(), bl.user_id_from_username("ann", "users"));
        Assert.True(bl.check_username_exist("ann"));
        // check_username_exist looks only in users, so the admin "root" is not found there.
        Assert.False(bl.check_username_exist("root"));
        Assert.True(bl.check_admin_username_exist("root"));
        Assert.True(bl.check_faculty_username_exist("prof"));
        // check_account_block is true for a row whose active is 0.
        Assert.True(bl.check_account_block("blocked", "users"));
        Assert.False(bl.check_account_block("ann", "users"));
        Assert.True(bl.logged_in(ann));
        Assert.False(bl.logged_in(0));
    }

    [Fact]
    public void register()
    {
        // Each single-row insert reports 1.
        Assert.Equal(1, insert("users", "username, email", "'ann', 'ann@mail.com'"));
        Assert.Equal(1, insert("users", "username, email", "'bob', 'bob@mail.com'"));
        // An unknown column comes back as -1 rather than an exception.
        Assert.Equal(-1, insert("users", "no_such_column", "1"));
        // check_unique_username and check_unique_email return true when the value is already taken
        // and false when it is free.
        Assert.True(bl.check_unique_username("ann"));
        Assert.False(bl.check_unique_username("carl"));
        Assert.True(bl.check_unique_email("bob@mail.com"));
        Assert.False(bl.check_unique_email("carl@mail.com"));
        Assert.Equal("2", bl.getlatestid("users"));

        // the last identity of that table: a delete does not lower it, another table's insert does not move it
        dl.executenonquery("delete from users where user_id=2");
        // Moves the subject table's identity only, to 1, while users stays at 2.
        subject("Mathematics");
        Assert.Equal("2", bl.getlatestid("users"));
        Assert.Equal("1", bl.getlatestid("subject"));
    }

    [Fact]
    public void forgot_username()
    {
        user("users", "ann");
        // check_email_exist searches users by email, and the lookup by email yields the row
        // holding the username.
        Assert.True(bl.check_email_exist("ann@mail.com"));
        Assert.False(bl.check_email_exist("nobody@mail.com"));
        Assert.Equal("ann", bl.get_forgot_username_user_detail("ann@mail.com").Rows[0]["username"].ToString());
    }

    [Fact]
    public void forgot_password_reset_link()
    {
        int ann = user("users", "ann");
        Assert.Equal(ann.ToString(), bl.get_forgot_password_user_detail("ann@mail.com").Rows[0]["user_id"].ToString());
        // One link expires an hour ahead and one expired a minute ago, so both branches of the
        // expiry checks are covered.
        insert("forgot_password_users", "user_id, link_id, ResetRequestExpire", ann + ", 'live', '" + at(DateTime.Now.AddHours(1)) + "'");
        insert("forgot_password_users", "user_id, link_id, ResetRequestExpire", ann + ", 'old', '" + at(DateTime.Now.AddMinutes(-1)) + "'");
        Assert.True(bl.check_forgor_password_link_valid("live"));
        Assert.False(bl.check_forgor_password_link_valid("unknown"));
        Assert.False(bl.check_forgot_password_link_expired("live"));
        Assert.True(bl.check_forgot_password_link_expired("old"));
        // A link that exists but has expired is not valid, so check_forgor_password_link_valid
        // requires both conditions.
        Assert.False(bl.check_forgor_password_link_valid("old"));
        // Sets the password of the user the link belongs to; the login that follows proves the new
        // one took effect.
        Assert.True(bl.change_forgot_password("live", "new"));
        Assert.Equal(ann.ToString(), bl.login("ann", "new", "users"));
    }

    [Fact]
    public void account_settings_and_password()
    {
        int ann = user("users", "ann");
        user("users", "bob");
        int root = user("admin", "root");
        int prof = user("faculty", "prof");
        Assert.Equal("ann@mail.com", bl.fill_account_settings(ann).Rows[0]["email"].ToString());
        Assert.Equal("root@mail.com", bl.fill_account_settings_admin(root).Rows[0]["email"].ToString());
        Assert.Equal("prof@mail.com", bl.fill_account_settings_faculty(prof).Rows[0]["email"].ToString());
        // True when another user of that table already has the email; the user's own email does
        // not count, so keeping it is allowed.
        Assert.True(bl.check_unique_email_account_settings("bob@mail.com", ann, "users"));
        Assert.False(bl.check_unique_email_account_settings("ann@mail.com", ann, "users"));
        Assert.True(bl.check_current_password("pw", ann, "users"));
        Assert.False(bl.check_current_password("wrong", ann, "users"));
        // change_password finds the row by key in the named table, here admin.
        Assert.True(bl.change_password("new", root, "admin"));
        Assert.Equal(root.ToString(), bl.login("root", "new", "admin"));
    }

    [Fact]
    public void profile_image()
    {
        int prof = user("faculty", "prof");
        // The path is stored as given and read back unchanged.
        Assert.True(bl.chage_profile_image("images/prof.png", prof, "faculty"));
        Assert.Equal("images/prof.png", bl.get_profile_image(prof, "faculty"));
    }

    [Fact]
    public void read_a_users_record()
    {
        int ann = user("users", "ann");
        user("users", "bob");
        int root = user("admin", "root");
        int prof = user("faculty", "prof");
        Student_Data student = bl.getuserdata(ann);
        Assert.Equal("ann", student.username);
        Assert.Equal("1", student.active);
        Assert.Equal("root@mail.com", bl.getadmindata(root).email);
        Assert.Equal("prof", bl.getfacultydata(prof).username);
        // Only the two rows of users count; the admin and faculty rows live in other tables.
        Assert.Equal(2, bl.getstudentdetail().Rows.Count);
        Assert.Equal("ann", bl.getstudentdetailbyid(ann.ToString()).Rows[0]["username"].ToString());
    }

    [Fact]
    public void manage_faculty()
    {
        int math = subject("Mathematics");
        // Faculty rows are inserted directly so that fk_subject_id can be set. On a fresh schema,
        // Pat gets key 1 and Sam gets key 2.
        insert("faculty", "fk_subject_id, first_name, username, email, active", math + ", 'Pat', 'pat', 'pat@mail.com', 1");
        insert("faculty", "fk_subject_id, first_name, username, email, active", math + ", 'Sam', 'sam', 'sam@mail.com', 1");
        Assert.Equal(2, bl.getfacultydetail().Rows.Count);
        Assert.Equal("Sam", bl.getfacultydetailbyid("2").Rows[0]["first_name"].ToString());
        Assert.Equal("pat", bl.getfacultydetailbyid_variable("1").username);
        Assert.True(bl.check_unique_faculty_username("sam"));
        // True only for a taken faculty username or email; "ann" exists in no table here.
        Assert.False(bl.check_unique_faculty_username("ann"));
        Assert.True(bl.check_unique_faculty_email("pat@mail.com"));
        Assert.False(bl.check_unique_faculty_email("ann@mail.com"));
        Assert.Equal(math.ToString(), bl.faculty_subject_id("2").Rows[0]["fk_subject_id"].ToString());
    }

    [Fact]
    public void update_and_delete_rows()
    {
        int ann = user("users", "ann");
        int bob = user("users", "bob");
        // UPDATEVALUE and CONDITION are raw SQL fragments, and the result is the number of rows
        // changed: 1 here.
        Hashtable update = new Hashtable();
        update.Add("TABLENAME", "users");
        update.Add("UPDATEVALUE", "active=0");
        update.Add("CONDITION", "user_id=" + ann);
        Assert.Equal(1, bl.update(update));
        Assert.True(bl.check_account_block("ann", "users"));
        Assert.False(bl.check_account_block("bob", "users"));
        // Deleting needs only the table and the condition; only bob's row goes.
        Hashtable delete = new Hashtable();
        delete.Add("TABLENAME", "users");
        delete.Add("CONDITION", "user_id=" + bob);
        Assert.Equal(1, bl.delete(delete));
        Assert.False(bl.check_username_exist("bob"));
        Assert.True(bl.check_username_exist("ann"));
    }

    [Fact]
    public void manage_subjects()
    {
        int math = subject("Mathematics");
        subject("Physics");
        // Latin is inactive, so the lists below count 2 of the 3 subjects.
        int latin = subject("Latin", 0);
        Assert.Equal(2, bl.Getsubjectlist().Rows.Count);
        Assert.Equal(2, bl.getsubjectdetail().Rows.Count);
        Assert.Equal("Mathematics", bl.get_subject_name_by_id(math));
        // An unknown key yields the text "false", not null.
        Assert.Equal("false", bl.get_subject_name_by_id(99));
        Assert.Equal("About Mathematics", bl.get_subject_information(math.ToString()).Rows[0]["subject_info"].ToString());
        Assert.Equal("Mathematics", bl.getsubjectdetailbyid_variable(math.ToString()).subject_name);
        Assert.True(bl.check_unique_subject("Physics"));
        // Inactive Latin is treated as free by check_unique_subject, yet check_valid_subject_id
        // accepts its key.
        Assert.False(bl.check_unique_subject("Latin"));
        Assert.True(bl.check_valid_subject_id(latin));
        Assert.False(bl.check_valid_subject_id(99));
        Assert.True(bl.check_subject_id_set_or_not(math));
        // Key 0 reads as no subject set.
        Assert.False(bl.check_subject_id_set_or_not(0));
    }

    [Fact]
    public void question_bank()
    {
        int math = subject("Mathematics");
        int practice = question(math, "2 + 2 = ?", 0, 1);
        question(math, "3 x 3 = ?", 1, 2);
        question(math, "5 - 1 = ?", 1, 2);
        // The subject's question list holds both types: 1 practice plus 2 real is 3.
        Assert.Equal(3, bl.getquestiondetail(math).Rows.Count);
        Question read = bl.getquestiondetailbyid_variable(practice.ToString());
        Assert.Equal("2 + 2 = ?", read.question);
        Assert.Equal("0", read.question_type);
        Assert.True(bl.check_unique_question("3 x 3 = ?"));
        Assert.False(bl.check_unique_question("9 x 9 = ?"));
        // Counts type 1 only: 2 of the 3 questions.
        Assert.Equal(2, bl.get_total_real_question_in_subject(math));
    }

    [Fact]
    public void study_materials()
    {
        int math = subject("Mathematics");
        int prof = user("faculty", "prof");
        // Each link is stored with both the faculty member and the subject, so it can be read by
        // either one.
        Assert.True(bl.insert_materials_link(prof, math, "Algebra", "materials/algebra.pdf"));
        Assert.True(bl.insert_materials_link(prof, math, "Geometry", "materials/geometry.pdf"));
        Assert.Equal(2, bl.get_materials(prof).Rows.Count);
        DataTable links = bl.get_subject_materials_link(math.ToString());
        Assert.Equal(2, links.Rows.Count);
        // Links come back in insert order, so the second one, Geometry, is row 1.
        Assert.Equal("materials/geometry.pdf", links.Rows[1]["materials_link"].ToString());
    }

    [Fact]
    public void practice_exam()
    {
        int math = subject("Mathematics");
        int ann = user("users", "ann");
        question(math, "2 + 2 = ?", 0, 1);
        question(math, "3 x 3 = ?", 0, 2);
        question(math, "real", 1, 5);
        DataTable practice = bl.get_practice_question_detail(math);
        // Only the two type 0 questions are chosen. UserAnswer holds the text "NULL" rather than a
        // database null.
        Assert.Equal(2, practice.Rows.Count);
        Assert.Equal("NULL", practice.Rows[0]["UserAnswer"].ToString());
        // Marks 1 plus 2 make 3; the real question's 5 is left out.
        Assert.Equal("3", bl.get_practice_question_total_marks(math).Rows[0]["total_marks"].ToString());
        // Exam key 7 needs no exam row, since the result is read back by user and exam key alone.
        insert("student_result", "fk_user_id, fk_subject_id, fk_exam_id, total_obtain_marks", ann + ", " + math + ", 7, 3");
        Assert.Equal("3", bl.get_student_result(ann, "7").Rows[0]["total_obtain_marks"].ToString());
    }

    [Fact]
    public void set_up_a_real_exam()
    {
        int math = subject("Mathematics");
        int physics = subject("Physics");
        // Both checks find an exam by subject. One takes the key as an int and the other as a
        // string.
        Assert.False(bl.check_real_exam_alreay_set_or_not(math));
        exam(math, "math-final", DateTime.Now.AddHours(1), 2);
        Assert.True(bl.check_real_exam_alreay_set_or_not(math));
        Assert.True(bl.check_real_exam_set_or_not(math.ToString()));
        Assert.False(bl.check_real_exam_set_or_not(physics.ToString()));
        Assert.Equal("Exam math-final", bl.get_set_real_exam_detail(math).Rows[0]["exam_title"].ToString());
        Assert.Equal("math-final", bl.get_real_exam_detail(math.ToString()).link_id);
        // The total time comes back as the string "30".
        Assert.Equal("30", bl.get_exam_total_time(math));
        Assert.True(bl.check_real_exam_link_valid("math-final"));
        Assert.False(bl.check_real_exam_link_valid("unknown"));
        // delete_previoue_exam removes the subject's exam, so the check turns false again.
        Assert.True(bl.delete_previoue_exam(math));
        Assert.False(bl.check_real_exam_alreay_set_or_not(math));
    }

    [Fact]
    public void real_exam_link_expires_once_its_time_has_passed()
    {
        int math = subject("Mathematics");
        int physics = subject("Physics");
        // "passed" expired a minute ago and "running" ends in an hour.
        // check_real_exam_link_expired takes both the link and the subject.
        exam(math, "passed", DateTime.Now.AddMinutes(-1), 1);
        exam(physics, "running", DateTime.Now.AddHours(1), 1);
        Assert.True(bl.check_real_exam_link_expired("passed", math));
        Assert.False(bl.check_real_exam_link_expired("running", physics));
    }

    [Fact]
    public void take_a_real_exam_and_record_its_result()
    {
        int math = subject("Mathematics");
        int ann = user("users", "ann");
        question(math, "real 1", 1, 2);
        question(math, "real 2", 1, 2);
        question(math, "real 3", 1, 2);
        question(math, "practice", 0, 1);
        // The exam asks 2 questions, so get_real_question_detail returns only 2 of the 3 real ones
        // and never the practice one.
        exam(math, "math-final", DateTime.Now.AddHours(1), 2);
        DataTable real = bl.get_real_question_detail(math);
        Assert.Equal(2, real.Rows.Count);
        Assert.All(real.Rows.Cast<DataRow>(), row => Assert.StartsWith("real", row["question"].ToString()));
        // Totals all three real questions, 2+2+2=6, not just the 2 chosen.
        Assert.Equal("6", bl.get_real_question_total_marks(math).Rows[0]["total_marks"].ToString());
        Assert.Equal("Exam math-final", bl.get_exam_title_by_subject_id(math));
        int exam_id = bl.get_exam_id_by_subject_id(math);
        Assert.False(bl.check_exam_given_or_not(ann));
        // Saves ann's result for the subject's exam and reports one row written.
        Assert.Equal(1, bl.update_real_exam_detail(ann, math, 2, 2, 0, 2, 2, 4, 2, 1, 1));
        Assert.True(bl.check_user_given_real_exam_or_not(ann, math, exam_id));
        // The check needs the exam key to match; the next key finds nothing.
        Assert.False(bl.check_user_given_real_exam_or_not(ann, math, exam_id + 1));
        Assert.True(bl.check_exam_given_or_not(ann));
    }

    [Fact]
    public void results()
    {
        int math = subject("Mathematics");
        int ann = user("users", "ann");
        int bob = user("users", "bob");
        exam(math, "math-final", DateTime.Now.AddHours(1), 4);
        // ann's row below reads 3 attempted, 1 not, 2 correct and 1 incorrect worth 4 and 2 marks,
        // and 4 obtained out of 8.
        bl.update_real_exam_detail(ann, math, 4, 3, 1, 4, 2, 8, 4, 2, 1);
        bl.update_real_exam_detail(bob, math, 4, 4, 0, 8, 0, 8, 8, 4, 0);
        int exam_id = bl.get_exam_id_by_subject_id(math);
        Assert.Equal("Exam math-final", bl.get_given_exam_title(ann).Rows[0]["exam_title"].ToString());
        DataRow mine = bl.get_given_exam_user_detail(ann, exam_id).Rows[0];
        Assert.Equal("3 1 2 1 4 2 8 4", string.Join(" ", new[] { "total_question_attempt", "total_question_not_attempt",
            "total_correct_answer_number", "total_incorrect_answer_number", "total_correct_answer_marks",
            "total_incorrect_answer_marks", "total_marks", "total_obtain_marks" }.Select(column => mine[column].ToString())));
        // GetResult takes the exam key as a string and gives one row per user, in insert order,
        // with that user's name from users.
        DataTable all = bl.GetResult(exam_id.ToString());
        Assert.Equal(2, all.Rows.Count);
        Assert.Equal("bob Last 8", all.Rows[1]["first_name"] + " " + all.Rows[1]["last_name"] + " " + all.Rows[1]["total_obtain_marks"]);
    }

    [Fact]
    public void exam_requests()
    {
        int ann = user("users", "ann");
        int bob = user("users", "bob");
        DateTime asked = new DateTime(2026, 12, 1, 15, 30, 0);
        foreach (int id in new[] { ann, bob })
        {
            // Both users get the same request times, so only the user_id tells the rows apart.
            insert("exam_request", "user_id, first_name, last_name, exam_type, ExamRequestDateTime, ExamRequestExpire",
                id + ", 'First', 'Last', 'real', '" + at(asked) + "', '" + at(asked.AddDays(1)) + "'");
        }
        Exam_Request request = bl.get_exam_request_detail(ann);
        Assert.Equal(ann.ToString(), request.user_id);
        // The stored date text reads back as a DateTime equal to the one written.
        Assert.Equal(asked, request.ExamRequestDateTime);
        Assert.Equal(asked.AddDays(1), request.ExamRequestExpire);
        Assert.True(bl.delete_previouse_exam_request(ann));
        // filldatareader returns whether the query found rows; ann's request is gone and bob's
        // remains.
        Assert.False(dl.filldatareader("select user_id from exam_request where user_id=" + ann));
        Assert.Equal(bob.ToString(), bl.get_exam_request_detail(bob).user_id);
    }

    [Fact]
    public void run_sql_directly()
    {
        Assert.Equal(1, dl.executenonquery("insert into subject (subject_name, active) values ('Mathematics', 1)"));
        Assert.Equal(1, dl.executenonquery("insert into subject (subject_name, active) values ('Physics', 1)"));
        // executescalar returns its value as a string.
        Assert.Equal("2", dl.executescalar("select count(*) from subject"));
        System.Data.SqlClient.SqlConnection con = (System.Data.SqlClient.SqlConnection)typeof(DataAccessLayer)
            .GetField("con", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(dl);
        Assert.Equal("Physics", dl.filldatatable("select subject_name from subject where subject_id=2").Rows[0]["subject_name"].ToString());
        // filldatatable and filldataset leave the connection closed after use.
        Assert.Equal(ConnectionState.Closed, con.State);
        Assert.Equal(2, dl.filldataset("select * from subject").Tables[0].Rows.Count);
        Assert.Equal(ConnectionState.Closed, con.State);
        Assert.True(dl.filldatareader("select * from subject"));
        Assert.Equal(1, dl.executenonquery("update subject set active=0 where subject_id=1"));
        Assert.False(dl.filldatareader("select * from subject where subject_id=3"));
        // Failures come back as -1 from executenonquery and as "-1" from executescalar.
        Assert.Equal(-1, dl.executenonquery("insert into no_such_table values (1)"));
        Assert.Equal("-1", dl.executescalar("select * from no_such_table"));
    }

    [Fact]
    public void question_option_rules()
    {
        // check_all_option_different is true when two options are equal.
        // check_correct_answer_match_with_all_four_option is true when the answer matches none of
        // the four.
        Assert.False(bl.check_all_option_different("1", "2", "3", "4"));
        Assert.True(bl.check_all_option_different("1", "2", "3", "1"));
        Assert.False(bl.check_correct_answer_match_with_all_four_option("1", "2", "3", "4", "4"));
        Assert.True(bl.check_correct_answer_match_with_all_four_option("1", "2", "3", "4", "5"));
    }

    [Fact]
    public void text_with_an_apostrophe_passes_through_sql_text()
    {
        // Apostrophes are doubled in the SQL text, so the stored name is O'Brien and the password
        // is it's.
        insert("users", "first_name, username, password, email, active", "'Liam', 'O''Brien', 'it''s', 'obrien@mail.com', 1");
        Assert.True(bl.check_unique_username("O'Brien"));
        // login accepts the apostrophes in its arguments and finds the row. A password made of
        // quote text does not match it.
        Assert.Equal("1", bl.login("O'Brien", "it's", "users"));
        Assert.Equal("-1", bl.login("O'Brien", "' or '1'='1", "users"));
    }

    [Fact]
    public void practice_exam_takes_at_most_20_practice_questions_in_random_order()
    {
        int math = subject("Mathematics");
        // 25 practice questions are more than the 20 taken, so both the limit and the random
        // choice can show.
        for (int i = 1; i <= 25; i++)
        {
            question(math, "practice " + i, 0, 1);
        }
        question(math, "real", 1, 1);
        DataTable first = bl.get_practice_question_detail(math);
        DataTable second = bl.get_practice_question_detail(math);
        Assert.Equal(20, first.Rows.Count);
        Assert.All(first.Rows.Cast<DataRow>(), row => Assert.StartsWith("practice", row["question"].ToString()));
        // Two calls must give different lists of question keys, whether by choice or by order.
        Assert.NotEqual(first.Rows.Cast<DataRow>().Select(row => row["question_id"].ToString()),
            second.Rows.Cast<DataRow>().Select(row => row["question_id"].ToString()));
    }
}
