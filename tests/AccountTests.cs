using System;
using System.IO;
using Xunit;

public class AccountTests
{
    [Fact]
    public void StartShowsTheClientLoginAndQuitEnds()
    {
        Assert.Contains("panels: ClientLoginPanel", Session.RunProgram("show", "call GameController.Quit"));
    }

    [Fact]
    public void ClientLoginDownloadsTheCataloguesAndRemembersTheUser()
    {
        var session = new Session();
        session.Run("set toggleCheckbox on");
        session.LoginClient("demo", "demo123");

        string seen = session.Until("Live, Movies and Series loaded successfully");
        Assert.Contains("DashBoardPanel", seen);
        Assert.Contains("ParentalControlPanel", session.Until("loader: hidden"));
        Assert.Contains("Logged In : Developer", session.Run("print Dasboard_LoggedInNicKNameTxt"));
        Assert.Contains("Expiration", session.Run("print Dasboard_ExpDateTxt"));

        var restarted = new Session(true, session.Data);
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
        var session = new Session();
        session.LoginClient(username, password);

        Assert.Contains(message, session.Until("toast: "));
        Assert.Contains("panels: ClientLoginPanel", session.Run("show"));
    }

    [Fact]
    public void ClientLoginWithoutServerShowsTheNetworkError()
    {
        string proxy = Environment.GetEnvironmentVariable("http_proxy");
        Environment.SetEnvironmentVariable("http_proxy", "http://127.0.0.1:1");
        try
        {
            var session = new Session();
            session.LoginClient("demo", "demo123");
            Assert.Contains("refused", session.Until("toast: "), StringComparison.OrdinalIgnoreCase);
        }
        finally
        {
            Environment.SetEnvironmentVariable("http_proxy", proxy);
        }
    }

    [Fact]
    public void SecondLoginStartsFromTheSavedCatalogue()
    {
        var session = Session.LoggedIn();

        Assert.DoesNotContain("loaded successfully", session.Run("show"));
        session.Run("call ScreenHandler.OpenCatergotyListPanel Live_Stream");
        Assert.Contains("News | 3", session.Until("Adults | 2"));
    }

    [Fact]
    public void PortalAddsLogsInAndDeletesUsers()
    {
        var session = new Session(false);
        session.Run("type NickName_InputField Home", "type Link_InputField 127.0.0.1:" + Session.Server.Port, "set LinkDropDown http",
            "type UserName_InputField demo", "type Password_InputField demo123", "call GameController.LoginUser");
        Assert.Contains("User Added Successfully", session.Until("Username : demo"));
        Assert.Contains("Home | URL : 127.0.0.1 | Username : demo | Created at", session.Run("show"));

        session.Run("click Home");
        Assert.Contains("DashBoardPanel", session.Until("Live, Movies and Series loaded successfully"));
        Assert.Contains("Logged In : Home", session.Run("print Dasboard_LoggedInNicKNameTxt"));

        session.Until("loader: hidden");
        session.Run("call GameController.Logout");
        session.Run("rclick Home", "call GameController.Delete");
        string shown = session.Until("panels: loginPanel");
        Assert.DoesNotContain("Username : demo", session.Run("show"));
    }

    [Fact]
    public void PortalUserWhoseLoginNowFailsShowsTheServerMessage()
    {
        string data = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".json");
        File.WriteAllText(data, File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data.json")));
        ServerStandIn server = ServerStandIn.Start(0, data);
        var session = new Session(false);
        session.Run("type NickName_InputField Own", "type Link_InputField 127.0.0.1:" + server.Port, "set LinkDropDown http",
            "type UserName_InputField demo", "type Password_InputField demo123", "call GameController.LoginUser");
        session.Until("Username : demo");
        server.Stop();

        File.WriteAllText(data, File.ReadAllText(data).Replace("\"Active\"", "\"Banned\""));
        server = ServerStandIn.Start(server.Port, data);
        try
        {
            session.Run("click Own");
            Assert.Contains("Welcome to the demo server", session.Until("toast: "));
            Assert.Contains("panels: ManageUserPanel", session.Run("show"));
        }
        finally
        {
            server.Stop();
        }
    }

    [Fact]
    public void LogoutReturnsToTheClientLogin()
    {
        var session = Session.LoggedIn();
        session.Run("call GameController.Logout");
        Assert.Contains("panels: ClientLoginPanel", session.Run("show"));
    }
}
