// Stand-in for the back office's authentication service (/ExternalDeviceWS/V3/AuthenticationService.asmx).
using System;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using SkidataFormsAuthenticationService;

namespace Stubs.Servers
{
    /// <summary>
    /// Tells a handheld who may log in on which device, opens a session at login and closes it,
    /// with the shift-end page, at logout.
    /// </summary>
    public class AuthenticationService : AuthenticationServiceBinding
    {
        private readonly BackOffice _backOffice;

        public AuthenticationService(BackOffice backOffice)
        {
            _backOffice = backOffice;
        }

        /// <summary>
        /// The users with their languages and the devices with their articles and validations.
        /// Any handheld may ask; a header, if sent, is not looked at.
        /// </summary>
        public Task<GetLoginInfoResponse> GetLoginInfoAsync(GetLoginInfoRequest request)
        {
            var data = _backOffice.Data;
            var loginInfo = new LoginInfo
            {
                UserInfos = data.Users.Select(user => new UserInfo
                {
                    FirstName = user.FirstName,
                    LastName = user.LastName,
                    UserId = user.UserId,
                    Languages = data.Languages.Where(l => user.Languages.Contains(l.LanguageId))
                        .Select(l => new LanguageInfo { LanguageId = l.LanguageId, DisplayName = l.DisplayName }).ToArray()
                }).ToArray(),
                DeviceInfos = data.Devices.Select(device => new DeviceInfo
                {
                    DeviceId = device.DeviceId,
                    DeviceName = device.DeviceName,
                    AreaName = device.AreaName,
                    TransferFromAreaName = device.TransferFromAreaName,
                    ExitAtPayment = device.ExitAtPayment,
                    Articles = device.Articles.Select(a => new ArticleInfo
                    {
                        ArticleId = a.ArticleId,
                        Name = a.Name,
                        ArticleType = a.ArticleType,
                        PrePaymentMode = a.PrePaymentMode,
                        PrePaymentUntil = NextTime(a.PrePaymentUntil),
                        PrePaymentRange = a.PrePaymentRange
                    }).ToArray(),
                    Validations = device.Validations.Select(v => new ValidationInfo { ValidationId = v.ValidationId, Name = v.Name }).ToArray(),
                    ElectronicValidations = device.ElectronicValidations.Select(v => new ElectronicValidationInfo { ValidationId = v.ValidationId, Name = v.Name }).ToArray(),
                    ExternalCardSystems = device.ExternalCardSystems.ToArray()
                }).ToArray()
            };
            return Task.FromResult(new GetLoginInfoResponse(loginInfo));
        }

        /// <summary>
        /// Checks device, user, password and language and opens a session with the user's access
        /// rights.
        /// </summary>
        public Task<LoginResponse1> LoginAsync(LoginRequest request)
        {
            var data = _backOffice.Data;
            var device = data.Devices.FirstOrDefault(d => d.DeviceId == request.parkingDeviceId);
            if (device == null)
            {
                throw new BackOfficeFault("Unknown device " + request.parkingDeviceId + ".");
            }
            var user = data.Users.FirstOrDefault(u => u.UserId == request.userId);
            if (user == null)
            {
                throw new BackOfficeFault("Unknown user " + request.userId + ".");
            }
            if (user.Password != request.password)
            {
                throw new BackOfficeFault("Wrong password.");
            }
            var language = data.Languages.FirstOrDefault(l => l.LanguageId == request.languageId && user.Languages.Contains(l.LanguageId));
            if (language == null)
            {
                throw new BackOfficeFault("Language " + request.languageId + " is not available for " + user.FirstName + " " + user.LastName + ".");
            }
            lock (_backOffice)
            {
                var session = _backOffice.OpenSession(user, device);
                return Task.FromResult(new LoginResponse1(new LoginResponse
                {
                    SessionId = session.Id,
                    AccessRights = user.AccessRights.Select(id => new AccessRight { Id = id }).ToArray()
                }));
            }
        }

        /// <summary>
        /// Ends the header's session and answers its shift-end page.
        /// </summary>
        public Task<LogoutResponse> LogoutAsync(LogoutRequest request)
        {
            lock (_backOffice)
            {
                var session = _backOffice.GetSession(request.AuthenticationHeader?.SessionId);
                var pages = PrintPages.ShiftEnd(_backOffice, session);
                _backOffice.CloseSession(session);
                return Task.FromResult(new LogoutResponse(PrintPages.ToAuthentication(pages)));
            }
        }

        /// <summary>
        /// The next time the clock shows a time of day ("HH:mm"): today, or tomorrow once passed.
        /// </summary>
        private static DateTime NextTime(string timeOfDay)
        {
            if (string.IsNullOrEmpty(timeOfDay))
            {
                return DateTime.Today;
            }
            var now = DateTime.Now;
            var time = DateTime.Today + TimeSpan.ParseExact(timeOfDay, "hh\\:mm", CultureInfo.InvariantCulture);
            return time > now ? time : time.AddDays(1);
        }
    }
}
