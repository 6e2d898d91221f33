using MobileGate.Models;
using MobileGate.Views;
using Stubs.Host;
using Xamarin.Forms;
using Xunit;

namespace MobileGate.Tests
{
    [Collection("app")]
    public class LoginTests
    {
        readonly AppFixture _app;

        public LoginTests(AppFixture app)
        {
            _app = app;
        }

        [Fact]
        public void LoginReachesTheModeScreen()
        {
            var viewModel = _app.Login();

            Assert.Null(viewModel.AlertMessage);
            Assert.False(string.IsNullOrEmpty(Common.Current.LoginResponse.SessionId));
            Assert.Equal("Short-term", _app.Ui(() => viewModel.AreaName));
        }

        [Fact]
        public void WrongPasswordShowsTheServersMessage()
        {
            var viewModel = _app.Login(password: "0000");

            Assert.Null(viewModel.LoginResponse);
            Assert.Contains("Wrong password.", viewModel.AlertMessage.Message);
        }
    }
}
