/*
 * Master page for admin screens that lets content pages show or hide its menu and search panels.
 */
using System.Web.UI;
using System.Web.UI.WebControls;

using AlravanMVP.Views;

public class Admin_Master : MasterPage, IAdminMaster
{
    protected Panel MenuPanel;
    protected Panel SearchPanel;

    public void SetMenuVisible(bool visible)
    {
        MenuPanel.Visible = visible;
    }

    public void SetSearchVisible(bool visible)
    {
        SearchPanel.Visible = visible;
    }
}
