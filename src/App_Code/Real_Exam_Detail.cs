/*
 * Plain record of exam fields, all kept as strings, including dates, times and total time, with no
 * parsing or checks.
 */
using System.Web;

public class Real_Exam_Detail
{
    public string id { get; set; }
    public string fk_subject_id { get; set; }
    public string exam_title { get; set; }
    public string exam_date_time { get; set; }
    public string exam_expire_date_time { get; set; }
    public string exam_total_time { get; set; }
    public string link_id { get; set; }
}
