/*
 * Stores one login user type string in a static field, shared process-wide.
 */
using System.Web;

public static class Login_As
{
    static string login_as;

    public static string login_user_type
    {
        get
        {
            return login_as;
        }

        set
        {
            login_as = value;
        }
    }
}
