// Plays the part of the site's pages: a fresh database, then an admin, a student and their results,
// each call made through Bussineslayer as a page makes it, with what it returned printed.
using System;
using System.Collections;
using System.Data;
using System.IO;
using System.Text.RegularExpressions;

class Program
{
    /// <summary>
    /// Shared by Main and insert, so it must be assigned before insert is first called.
    /// </summary>
    static Bussineslayer bl;

    static void Main()
    {
        string schema = File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "App_Data", "schema.sql"));
        DataAccessLayer dl = new DataAccessLayer();
        // Multiline makes ^ and $ match at each line, so only lines holding GO alone split the
        // schema; GO separates batches for client tools and is not a statement the database runs.
        foreach (string batch in Regex.Split(schema, @"^\s*GO\s*$", RegexOptions.Multiline | RegexOptions.IgnoreCase))
        {
            // Skips empty pieces, such as the text after a final GO.
            if (batch.Trim().Length > 0)
            {
                dl.executenonquery(batch);
            }
        }
        Console.WriteLine("fresh database made from App_Data/schema.sql");

        bl = new Bussineslayer();
        Console.WriteLine("admin adds subject: " + insert("subject", "subject_name, subject_info, active", "'Mathematics', 'Numbers and shapes', 1"));
        // This id becomes fk_subject_id for every question and the exam inserted below.
        int subject_id = Convert.ToInt32(bl.getlatestid("subject"));
        Console.WriteLine("getlatestid(subject): " + subject_id);
        Console.WriteLine("get_subject_name_by_id: " + bl.get_subject_name_by_id(subject_id));

        string columns = "fk_subject_id, question, optionA, optionB, optionC, optionD, correct_answer, question_type, marks";
        // Question_type 0 marks the practice questions with 1 mark each, while 1 marks the real
        // ones below with 2 marks each.
        Console.WriteLine("practice question: " + insert("questions", columns, subject_id + ", '2 + 2 = ?', '3', '4', '5', '6', '4', 0, 1"));
        Console.WriteLine("practice question: " + insert("questions", columns, subject_id + ", '3 x 3 = ?', '6', '9', '12', '33', '9', 0, 1"));
        Console.WriteLine("real question: " + insert("questions", columns, subject_id + ", '10 / 2 = ?', '2', '5', '8', '20', '5', 1, 2"));
        Console.WriteLine("real question: " + insert("questions", columns, subject_id + ", '7 - 3 = ?', '3', '4', '10', '21', '4', 1, 2"));

        string exam_columns = "fk_subject_id, exam_title, exam_date_time, exam_expire_date_time, exam_total_time, exam_total_question, link_id, active";
        // The exam is open from now until one day later, written as quoted text straight into the
        // SQL.
        string exam_values = subject_id + ", 'Mathematics final', '" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "', '" + DateTime.Now.AddDays(1).ToString("yyyy-MM-dd HH:mm:ss") + "', 30, 2, 'math-final', 1";
        Console.WriteLine("admin sets real exam: " + insert("set_real_exam", exam_columns, exam_values));
        Console.WriteLine("check_real_exam_set_or_not: " + bl.check_real_exam_set_or_not(subject_id.ToString()));

        // Insert values are raw SQL text, so each string carries its own single quotes.
        Console.WriteLine("student registers: " + insert("users", "first_name, last_name, username, password, email, active", "'Ann', 'Lee', 'ann', 'secret', 'ann@example.com', 1"));
        string user_id = bl.login("ann", "secret", "users");
        Console.WriteLine("login(ann): user_id " + user_id);

        DataTable practice = bl.get_practice_question_detail(subject_id);
        Console.WriteLine("get_practice_question_detail: " + practice.Rows.Count + " questions");
        foreach (DataRow row in practice.Rows)
        {
            // UserAnswer is not an inserted question column, so the DataRow indexer throws
            // ArgumentException unless get_practice_question_detail's table supplies it.
            Console.WriteLine("    " + row["question"] + "  answer " + row["correct_answer"] + ", UserAnswer " + row["UserAnswer"]);
        }
        Console.WriteLine("get_real_question_detail: " + bl.get_real_question_detail(subject_id).Rows.Count + " questions");

        // Convert.ToInt32 gives 0 for a null user_id and throws FormatException for non-numeric
        // text.
        Console.WriteLine("update_real_exam_detail: " + bl.update_real_exam_detail(Convert.ToInt32(user_id), subject_id, 2, 2, 0, 2, 2, 4, 2, 1, 1));
        foreach (DataRow row in bl.get_given_exam_title(Convert.ToInt32(user_id)).Rows)
        {
            Console.WriteLine("get_given_exam_title: exam " + row["fk_exam_id"] + ", " + row["exam_title"]);
        }
        // The exam id found for the subject is passed to GetResult as a string.
        foreach (DataRow row in bl.GetResult(bl.get_exam_id_by_subject_id(subject_id).ToString()).Rows)
        {
            Console.WriteLine("GetResult: " + row["first_name"] + " " + row["last_name"] + ", " + row["total_obtain_marks"] + " of " + row["total_marks"] + " marks");
        }
    }

    /// <summary>
    /// Inserts a row through registration, as the pages do.
    /// </summary>
    static int insert(string table, string columns, string values)
    {
        // registration reads these three keys, so their spelling must match exactly.
        Hashtable hs = new Hashtable();
        hs.Add("TABLENAME", table);
        hs.Add("COLUMN_NAME", columns);
        hs.Add("COLUMN_VALUES", values);
        return bl.registration(hs);
    }
}
