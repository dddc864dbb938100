/*
 * Five login outcomes; OK is the zero value, so a default LoginState reads as OK.
 */
namespace SolnoVio.Interfaces
{
    public enum LoginState
    {
        OK,
        Failed,
        ServerError,
        Blocked,
        AppError
    }
}
