/*
 * Plain record of subject id, name and info, all strings.
 */
using System.Web;

public class Subject
{
    public string subject_id { get; set; }
    public string subject_name { get; set; }
    public string subject_info { get; set; }
}
