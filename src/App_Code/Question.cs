/*
 * Carries one multiple-choice question with four options, answer, type and marks, all as strings,
 * so callers convert ids and marks themselves.
 */
using System.Web;

public class Question
{
    public string question_id { get; set; }
    public string fk_subject_id { get; set; }
    public string question { get; set; }
    public string optionA { get; set; }
    public string optionB { get; set; }
    public string optionC { get; set; }
    public string optionD { get; set; }
    public string correct_answer { get; set; }
    public string question_type { get; set; }
    public string marks { get; set; }
}
