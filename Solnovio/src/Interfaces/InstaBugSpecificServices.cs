/*
 * Account contracts for login, password update and two-factor setup. The login and 2FA setters
 * return their interface type so calls can chain, for example
 * SetUserName(u).SetPassword(p).Execute(), and Execute yields a LoginState while GetResponse
 * returns the LoginResponse.
 */
using System.Reactive.Linq;
using System.Threading.Tasks;

namespace SolnoVio.Interfaces {
    public interface IAccountLoginService {
        IAccountLoginService SetPassword(string password);
        IAccountLoginService SetUserName(string username);
        Task<LoginState> Execute();
        LoginResponse GetResponse();
    }

    public interface IAccountPasswordService {
        Task<bool> UpdatePassword(UpdatePasswordRequest request);
    }

    public interface I2FAService {
        I2FAService SetToken(string token);
        Task<bool> Enable2FA();
        Task<bool> Skip2FA();
    }
}
