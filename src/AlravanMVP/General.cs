/*
 * Shared page plumbing: BasePage sends visitors without a login session to the login page,
 * CommonFunctions adds a LoginDetails row and returns its new id, and AlravanCurrentUser keeps
 * that id in the session.
 */
using System;
using System.Web;
using System.Web.UI;
using MVPClassLib.DataAccess;
using MVPClassLib.General;

namespace AlravanMVP.General;

public class BasePage : Page
{
    public bool RequireLogin { get; set; } = true;

    public string LoginRedirect
    {
        get { return Request.QueryString["ReturnUrl"]; }
    }

    /// <summary>
    /// Each page instance builds its own DataAccess from the DBServer and DBCredential app
    /// settings.
    /// </summary>
    public DataAccess DAL { get; } = new DataAccess("DBServer", "DBCredential");

    public int UserId
    {
        get { return CurrentUser.UserId; }
        set { CurrentUser.UserId = value; }
    }

    public void DisplayMessageBox(string text)
    {
        // Passing true makes JavaScriptStringEncode add the surrounding quotes, so the text
        // becomes one string literal in the alert call.
        ClientScript.RegisterStartupScript(GetType(), "message",
            "alert(" + HttpUtility.JavaScriptStringEncode(text, true) + ");", true);
    }

    protected override void OnLoad(EventArgs e)
    {
        // An empty session reads as id 0, so it counts as not logged in; the raw URL is
        // URL-encoded into ReturnUrl, which LoginRedirect reads back.
        if (RequireLogin && AlravanCurrentUser.CurrentLoginDetailsId == 0)
            Response.Redirect("~/Login.aspx?ReturnUrl=" + HttpUtility.UrlEncode(Request.RawUrl));
        base.OnLoad(e);
    }
}

public class CommonFunctions
{
    private readonly DataAccess dal;

    public CommonFunctions(DataAccess dal)
    {
        this.dal = dal;
    }

    // Records a login session for the signed-in user; NewId is its id.
    public Message SaveLoginDetails()
    {
        // The RETURNING clause yields one row with one column, so Rows[0][0] is the id of the new
        // row.
        return new Message { NewId = (int)dal.Execute("INSERT INTO LoginDetails (UserId, LoginTime) "
            + "VALUES (@p0, @p1) RETURNING LoginDetailsId", CurrentUser.UserId, DateTime.Now).Rows[0][0] };
    }
}

public static class AlravanCurrentUser
{
    public static int CurrentLoginDetailsId
    {
        get { return (int?)HttpContext.Current.Session["CurrentLoginDetailsId"] ?? 0; }
        set { HttpContext.Current.Session["CurrentLoginDetailsId"] = value; }
    }
}
