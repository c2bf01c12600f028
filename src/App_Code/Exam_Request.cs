/*
 * Holds a user's id and name with two timestamps: when an exam request was made and when it
 * expires.
 */
using System;
using System.Web;

public class Exam_Request
{
    public string user_id { get; set; }
    public string first_name { get; set; }
    public string last_name { get; set; }
    public DateTime ExamRequestDateTime { get; set; }
    public DateTime ExamRequestExpire { get; set; }
}
