/*
 * Drives the app through UserRun command scripts to check both ways in: the client login with a
 * username and password, and the portal, which keeps named users, each with its own server link.
 * Run returns the output of its commands. Until waits for a text and returns what was shown up to
 * it. A UserRun built with true and an earlier run's Data restarts over the same saved files.
 */
using System;
using System.IO;
using Xunit;

public class AccountTests
{
    [Fact]
    public void StartShowsTheClientLoginAndQuitEnds()
    {
        // A fresh program starts on the client login, and calling Quit ends the run so RunProgram
        // can return its output.
        Assert.Contains("panels: ClientLoginPanel", UserRun.RunProgram("show", "call GameController.Quit"));
    }

    [Fact]
    public void ClientLoginDownloadsTheCataloguesAndRemembersTheUser()
    {
        var user = new UserRun();
        // Remember-me is ticked first, and the restarted run at the end checks that the
        // credentials were kept.
        user.Run("set toggleCheckbox on");
        user.LoginClient("demo", "demo123");

        string seen = user.Until("Live, Movies and Series loaded successfully");
        Assert.Contains("DashBoardPanel", seen);
        // A fresh run has no PIN saved, so once the loader hides, the parental-control setup panel
        // is expected.
        Assert.Contains("ParentalControlPanel", user.Until("loader: hidden"));
        // The shown nickname, Developer, comes from the account data, not from the typed username.
        Assert.Contains("Logged In : Developer", user.Run("print Dasboard_LoggedInNicKNameTxt"));
        Assert.Contains("Expiration", user.Run("print Dasboard_ExpDateTxt"));

        var restarted = new UserRun(true, user.Data);
        Assert.Contains("demo123", restarted.Run("print ClientPassword_InputField"));
        Assert.Contains("demo", restarted.Run("print ClientUserName_InputField"));
    }

    [Theory]
    [InlineData("", "demo123", "Please Fill All Credentials !!")]
    [InlineData("demo", "wrong", "Invalid Username or Password ! please try again")]
    [InlineData("expired", "expired123", "Your account status has expired!")]
    [InlineData("banned", "banned123", "This account has been banned. Please contact your provider.")]
    public void ClientLoginErrorsShowTheirMessage(string username, string password, string message)
    {
        var user = new UserRun();
        user.LoginClient(username, password);

        // Every failing row puts its message in a toast and leaves the run on the client login.
        Assert.Contains(message, user.Until("toast: "));
        Assert.Contains("panels: ClientLoginPanel", user.Run("show"));
    }

    [Fact]
    public void ClientLoginWithoutServerShowsTheNetworkError()
    {
        // http_proxy is read by the whole process, so its old value is put back in finally.
        // Nothing is expected to listen on port 1 of the local machine, so the login is refused.
        string proxy = Environment.GetEnvironmentVariable("http_proxy");
        Environment.SetEnvironmentVariable("http_proxy", "http://127.0.0.1:1");
        try
        {
            var user = new UserRun();
            user.LoginClient("demo", "demo123");
            Assert.Contains("refused", user.Until("toast: "), StringComparison.OrdinalIgnoreCase);
        }
        finally
        {
            Environment.SetEnvironmentVariable("http_proxy", proxy);
        }
    }

    [Fact]
    public void SecondLoginStartsFromTheSavedCatalogue()
    {
        var user = UserRun.LoggedIn();

        // No download toast appears, so the category counts below must come from the catalogue
        // already saved.
        Assert.DoesNotContain("loaded successfully", user.Run("show"));
        user.Run("call ScreenHandler.OpenCatergotyListPanel Live_Stream");
        Assert.Contains("News | 3", user.Until("Adults | 2"));
    }

    [Fact]
    public void PortalAddsLogsInAndDeletesUsers()
    {
        // With false the run starts on the portal login. The link is the shared test server's host
        // and port, with http chosen in the dropdown.
        var user = new UserRun(false);
        user.Run("type NickName_InputField Home", "type Link_InputField 127.0.0.1:" + UserRun.Server.Port, "set LinkDropDown http",
            "type UserName_InputField demo", "type Password_InputField demo123", "call GameController.LoginUser");
        Assert.Contains("User Added Successfully", user.Until("Username : demo"));
        // A listed user shows its nickname, the host without its port, the username and the
        // creation time.
        Assert.Contains("Home | URL : 127.0.0.1 | Username : demo | Created at", user.Run("show"));

        user.Run("click Home");
        Assert.Contains("DashBoardPanel", user.Until("Live, Movies and Series loaded successfully"));
        Assert.Contains("Logged In : Home", user.Run("print Dasboard_LoggedInNicKNameTxt"));

        user.Until("loader: hidden");
        // For a portal user, logout opens the user list over the dashboard instead of the client
        // login.
        user.Run("call ScreenHandler.ShowHideMenu", "set menuDropDown 3", "click YES");
        string shown = user.Run("show");
        Assert.Contains("panels: DashBoardPanel, ManageUserPanel", shown);
        Assert.DoesNotContain("MenuPanel", shown);
        // A right click and then YES deletes the user and leaves the portal login without it.
        user.Run("rclick Home", "click YES");
        user.Until("panels: loginPanel");
        Assert.DoesNotContain("Username : demo", user.Run("show"));
    }

    [Fact]
    public void PortalUserWithReservedCharactersInThePasswordLogsIn()
    {
        // & and # have a meaning of their own in URLs, and the login must still succeed with them
        // in the password.
        var user = new UserRun(false);
        user.Run("type NickName_InputField Family", "type Link_InputField 127.0.0.1:" + UserRun.Server.Port, "set LinkDropDown http",
            "type UserName_InputField family", "type Password_InputField tv&home#1", "call GameController.LoginUser");
        user.Until("Username : family");
        user.Run("click Family");
        Assert.Contains("DashBoardPanel", user.Until("Live, Movies and Series loaded successfully"));
    }

    // A portal user is added on a server of its own, whose data then changes from was to now; then the user clicks it.
    static string PortalUserClickedAfterAChange(UserRun user, string was, string now, string awaited)
    {
        // Working on a uniquely named temporary copy keeps data.json and other tests' data
        // unchanged.
        string data = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".json");
        File.WriteAllText(data, File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data.json")));
        ServerStandIn server = ServerStandIn.Start(0, data);
        user.Run("type NickName_InputField Own", "type Link_InputField 127.0.0.1:" + server.Port, "set LinkDropDown http",
            "type UserName_InputField demo", "type Password_InputField demo123", "call GameController.LoginUser");
        user.Until("Username : demo");
        server.Stop();

        // Replace swaps every occurrence of was, not just the first one.
        File.WriteAllText(data, File.ReadAllText(data).Replace(was, now));
        server = ServerStandIn.Start(server.Port, data);
        try
        {
            user.Run("click Own");
            return user.Until(awaited);
        }
        finally
        {
            server.Stop();
        }
    }

    [Theory]
    [InlineData("\"Active\"", "\"Banned\"", "Welcome to the demo server")]
    [InlineData("\"demo123\"", "\"changed\"", "Invalid Username or Password ! please try again")]
    public void PortalUserWhoseLoginNowFailsShowsTheError(string was, string now, string message)
    {
        var user = new UserRun(false);
        Assert.Contains(message, PortalUserClickedAfterAChange(user, was, now, "toast: "));
        // The portal user list stays open after the refused login.
        Assert.Contains("panels: ManageUserPanel", user.Run("show"));
    }

    [Fact]
    public void PortalUserRenewedByTheServerShowsTheNewExpiry()
    {
        var user = new UserRun(false);
        // A server expiry of 2040-06-30 must appear as June 30,2040, both on the dashboard and in
        // the account info.
        PortalUserClickedAfterAChange(user, "2035-12-31", "2040-06-30", "Live, Movies and Series loaded successfully");
        Assert.Contains("June 30,2040", user.Run("print Dasboard_ExpDateTxt"));
        user.Run("call ScreenHandler.UserInfo");
        Assert.Contains("June 30,2040", user.Run("print ExpiryDate"));
    }

    [Fact]
    public void LogoutReturnsToTheClientLogin()
    {
        var user = UserRun.LoggedIn();
        user.Run("call ScreenHandler.ShowHideMenu", "set menuDropDown 3", "click YES");
        string shown = user.Run("show");
        Assert.Contains("panels: ClientLoginPanel", shown);
        Assert.DoesNotContain("LogoutPopupPanel", shown);
    }
}
