/*
 * Holds one exam id string in a static field shared by every caller.
 */
using System.Web;

public static class Link_ID
{
    static string link_id;

    public static string exam_id
    {
        get
        {
            return link_id;
        }

        set
        {
            link_id = value;
        }
    }
}
