/*
 * View contracts for the login screen and for the admin master page's menu and search panels.
 */
using System;
using MVPClassLib.Views;

namespace AlravanMVP.Views;

public interface ILoginDetailsView : IView
{
    string UserName { get; set; }
    DateTime dtLoginTime { get; set; }
    bool isAdmin { get; set; }
    bool RequireAdmin { get; set; }
    string strPassword { get; set; }
}

public interface IAdminMaster
{
    void SetMenuVisible(bool visible);
    void SetSearchVisible(bool visible);
}
