/*
 * Code-behind for a login page that anonymous visitors may open. Page_Load builds a
 * LoginDetailsPresenter over this page as its view, hides the master's menu and search, and makes
 * Enter press the login button. The login click checks that both boxes are filled, then calls
 * CheckValidLogin. CheckValidLogin runs the presenter and reads ErrMsg, which the errorMessage
 * property also reads and writes. On success the click saves a login record, stores its new id and
 * redirects.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

using AlravanMVP.General;

// Database Access and View imports
using AlravanMVP.Presenters;
using AlravanMVP.Views;

using MVPClassLib;
using MVPClassLib.DataAccess;
using MVPClassLib.General;
using MVPClassLib.Views;

public class Admin_Login : BasePage, ILoginDetailsView, IView
{
    protected Label lblUserName;
    protected TextBox txtUserName;
    protected RequiredFieldValidator UserRequired;
    protected Label lblPassword;
    protected TextBox txtPassword;
    protected RequiredFieldValidator PasswordReqd;
    protected Button btnLogin;
    protected Button btnReset;

    CommonFunctions objComm = new CommonFunctions(new DataAccess("DBServer", "DBCredential"));
    /// <summary>
    /// Shared result holder, where a messageID of 0 means success. CheckValidLogin and
    /// btnLogin_Click both test it, and btnLogin_Click replaces it with the save result.
    /// </summary>
    MVPClassLib.General.Message ErrMsg = new MVPClassLib.General.Message();

    #region Events

    protected void Page_Init(object sender, EventArgs e)
    {
        // Set in Init, before Load, so the page does not demand an existing login.
        RequireLogin = false;
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        //Focus on User Name Box
        this.txtUserName.Focus();
        // Rebuilt on every request. Click handlers run after Page_Load, so _LMP already exists
        // when CheckValidLogin uses it.
        _LMP = new LoginDetailsPresenter(this, DAL, false);

        if (this.Master is IAdminMaster)
        {
            ((IAdminMaster)this.Master).SetMenuVisible(false);
            ((IAdminMaster)this.Master).SetSearchVisible(false);
        }
        // UniqueID is the name the browser posts back, so pressing Enter raises btnLogin_Click.
        this.Page.Form.DefaultButton = this.btnLogin.UniqueID;
    }

    #endregion

    protected void btnLogin_Click(object sender, EventArgs e)
    {
        // These server-side checks stop the login from running with an empty name or password, and
        // put focus back on the empty box.
        if (string.IsNullOrEmpty(this.txtUserName.Text))
        {
            DisplayMessageBox("Please Enter User Name");
            this.txtUserName.Focus();
            return;
        }

        if (string.IsNullOrEmpty(this.txtPassword.Text))
        {
            DisplayMessageBox("Please Enter Password");
            this.txtPassword.Focus();
            return;
        }

        try
        {
            if (CheckValidLogin())
            {

                // After this call, ErrMsg holds the save result rather than the login check. Its
                // NewId is kept only when messageID is 0.
                ErrMsg = objComm.SaveLoginDetails();

                if (ErrMsg.messageID == 0)
                {
                    AlravanCurrentUser.CurrentLoginDetailsId = ErrMsg.NewId;

                    // Falls back to Default.aspx when no redirect target is set.
                    if (string.IsNullOrEmpty(this.LoginRedirect))
                        Response.Redirect("Default.aspx", false);
                    else
                        Response.Redirect(this.LoginRedirect);
                }
                else
                    DisplayMessageBox("The login could not be saved");

            }
        }
        catch (Exception ex)
        {
            DisplayMessageBox(ex.Message);
        }
    }

    protected void NewUser_Click(object sender, EventArgs e)
    {
        Response.Redirect("~/Ui/Pages/Registration.Aspx");
    }

    #region View

    #region ILoginDetailsView
    public string UserName
    {
        get { return txtUserName.Text; }
        set { txtUserName.Text = value; }
    }

    public DateTime dtLoginTime
    {
        get 
        {
            // The first read stores the current time in ViewState. Later postbacks then return
            // that same time rather than a new one.
            if (ViewState["dtLoginTime"] == null)
                ViewState["dtLoginTime"] = System.DateTime.Now;
            return ((DateTime)ViewState["dtLoginTime"]);
        }
        set { ViewState["dtLoginTime"] = value; }
            
    }

    public bool isAdmin
    {
        get { return CurrentUser.IsAdminUser;  }
        set { CurrentUser.IsAdminUser = value;  }
    }

    public bool RequireAdmin
    {
        // Always reports that admin rights are not required, and the setter discards its value.
        get { return false; }
        set { ;  }
    }



    public string strPassword
    {
        get { return txtPassword.Text; }
        set { txtPassword.Text = value; }
    }

    #endregion

    #region IView
    public void ClearVariables()
    {
    }

    public int KeyId
    {
        get { throw new NotImplementedException(); }
    }

    public MVPClassLib.General.Message errorMessage
    {
        get
        {
            return ErrMsg;
        }
        set
        {
            ErrMsg = value;
        }
    }

    #endregion

    #endregion

    #region Presenter

    private LoginDetailsPresenter _LMP;

    #endregion



    int IView.UserId
    {
        get { return base.UserId; }
        set { base.UserId = value; }
    }

    #region IView Members


    public bool validateUI()
    {
        throw new NotImplementedException();
    }

    #endregion

    private bool CheckValidLogin()
    {
        bool bValidLogin = false;
        _LMP.FillValues();
        // FillValues runs first, then ErrMsg.messageID is tested. For example, 0 gives true, while
        // any other value shows the error box and gives false.
        if (ErrMsg.messageID != 0)
        {
            DisplayMessageBox("The username or password you entered is incorrect");
        }
        else
            bValidLogin = true;

        return bValidLogin;
    }
    protected void btnReset_Click(object sender, EventArgs e)
    {
        // Empties both boxes and does not call the presenter.
        txtUserName.Text="";
        txtPassword.Text="";

    }
}
