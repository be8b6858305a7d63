using System;
using System.ComponentModel;
using System.Web;
using System.Web.Services;

namespace WebServiceAndFlash
{
  public class login : System.Web.Services.WebService
  {
    private System.ComponentModel.IContainer components = null;
    /// <summary>
    /// Fixed list of names that getList returns in this order; loginUser does not consult it.
    /// </summary>
    private string[] aUsers = {"admin","nisse","kalle", "Demo"};
    /// <summary>
    /// Read from the adminPassword application setting each time an instance is created; if the key
    /// is absent this is null, and String.Equals with a null argument returns false, so no login
    /// can match.
    /// </summary>
    private string sAdminPassword = System.Web.Configuration.WebConfigurationManager.AppSettings["adminPassword"];

    public login()
    {
      //CODEGEN: This call is required by the ASP.NET Web Services Designer
      InitializeComponent();
    }

    #region Component Designer generated code
    
    private void InitializeComponent()
    {
    }

    protected override void Dispose( bool disposing )
    {
      if (disposing && components != null)
      {
        components.Dispose();
      }
      base.Dispose(disposing);		
    }
    #endregion

    // <summary>
    // Checks the users login and if it succeeds the user info is returned in the object
    // </summary>
    // <param name="sUsername">string Username</param>
    // <param name="sPassword">string Password</param>
    [WebMethod]
    public oUsers loginUser(string sUsername,string sPassword)
    {
      oUsers theReturn = new oUsers();
      // Both the "Wrong user!" exception and any null-reference error from a null username or
      // password are caught and replaced by one "Error" exception, so callers see the same failure
      // either way.
      try
      {
        // The comparison is ordinal and case-sensitive, so "Admin" fails.
        if(sUsername.Equals("admin") && sPassword.Equals(sAdminPassword))
        {
          theReturn.sEmail = "admin@administrator.example";
          theReturn.sName = "Adam";
          theReturn.sPassword = sAdminPassword;
          theReturn.sUsername = "admin";
        }
        else
        {
          throw new ApplicationException("Wrong user!");
        }


      }
      catch
      {
        throw new ApplicationException("Error");
      }
      return theReturn;
    }

    [WebMethod]
    public oUserList[] getList()
    {
      // One entry per name, so four names give an array of length four, each object holding only
      // sName.
      oUserList[] theReturn = new oUserList[aUsers.Length];
      for(int i = 0;i<aUsers.Length; i++)
      {
        theReturn[i] = new oUserList();
        theReturn[i].sName = aUsers[i];
      }
      return theReturn;
    }
  }

  [Serializable]
  public class oUsers
  {
    public string sName;
    public string sEmail;
    public string sUsername;
    public string sPassword;
  }

  [Serializable]
  public class oUserList
  {
    public string sName;
    /// <summary>
    /// getList uses this parameterless constructor, and XML serialization of web method results
    /// requires one.
    /// </summary>
    public oUserList()
    {
    }
    public oUserList(string sTheName)
    {
      this.sName = sTheName;
    }
  }
}
