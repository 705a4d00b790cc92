/*
 * Checks a login view's user name and password against the Users table and writes back the
 * matching user's id and admin flag, plus a result message.
 */
using System.Data;
using AlravanMVP.Views;
using MVPClassLib.DataAccess;
using MVPClassLib.General;

namespace AlravanMVP.Presenters;

public class LoginDetailsPresenter
{
    private readonly ILoginDetailsView view;
    private readonly DataAccess dal;

    public LoginDetailsPresenter(ILoginDetailsView view, DataAccess dal, bool isNew)
    {
        this.view = view;
        this.dal = dal;
    }

    // messageID 1 when no user has this name and password.
    public void FillValues()
    {
        DataTable users = dal.Execute("SELECT UserId, IsAdmin FROM Users WHERE UserName = @p0 AND Password = @p1",
            view.UserName, view.strPassword);
        if (users.Rows.Count > 0)
        {
            // Only the first matching row is used; with no match, UserId and isAdmin keep whatever
            // the view already held.
            view.UserId = (int)users.Rows[0]["UserId"];
            view.isAdmin = (bool)users.Rows[0]["IsAdmin"];
        }
        view.errorMessage = new Message { messageID = users.Rows.Count > 0 ? 0 : 1 };
    }
}
