/*
 * Holds one account's identity, login, email and profile image as plain strings, with no behaviour
 * of its own.
 */
using System.Web;

public class Admin_Data
{
    public string user_id { get; set; }
    public string first_name { get; set; }
    public string last_name { get; set; }
    public string username { get; set; }
    public string password { get; set; }
    public string email { get; set; }
    public string profile_image { get; set; }
}
