using System.Web;

namespace MVPClassLib.General;

public class Message
{
    public int messageID;
    public int NewId;
}

// Kept in the ASP.NET session, so each visitor has their own.
public static class CurrentUser
{
    public static int UserId
    {
        get { return (int?)HttpContext.Current.Session["UserId"] ?? 0; }
        set { HttpContext.Current.Session["UserId"] = value; }
    }

    public static bool IsAdminUser
    {
        get { return (bool?)HttpContext.Current.Session["IsAdminUser"] ?? false; }
        set { HttpContext.Current.Session["IsAdminUser"] = value; }
    }
}
