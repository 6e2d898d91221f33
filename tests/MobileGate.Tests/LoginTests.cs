/*
 * Checks a failed login: with a wrong password, no login response is set and the alert carries the
 * server's fault message.
 */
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
        public void WrongPasswordShowsTheServersMessage()
        {
            var viewModel = _app.Login(password: "0000");

            Assert.Null(viewModel.LoginResponse);
            Assert.Contains("Wrong password.", viewModel.AlertMessage.Message);
        }
    }
}
