/*
 * Contract that generates and verifies OTPs, both steps answering with an OTPResponse.
 */
using SolnoVio.Models;
using System.Threading.Tasks;

namespace SolnoVio.Interfaces
{
    public interface IOtpService
    {
        Task<OTPResponse> Generate(GenerateOTPREquest otprequest);
        Task<OTPResponse> Verify(VerifyOtpRequest request);
    }
}
