/*
 * Newtonsoft attributes map the account API's JSON keys onto these data classes: login responses,
 * password updates, OTP requests and version checks. LoginResponse nests Metadata, which carries
 * Access and The2Fa. AccountLoginService reads Access.Allowed to tell a failed login from a
 * blocked one. Classes without JsonProperty attributes serialize under their own property names.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using SolnoVio.Models;

namespace SolnoVio.Interfaces
{
    public class LoginResponse
    {
        [JsonProperty("data")]
        public Dictionary<string, string> Data { get; set; }

        [JsonProperty("message")]
        public string Message { get; set; }

        [JsonProperty("metadata")]
        public Metadata Metadata { get; set; }
    }

    public class Metadata
    {
        [JsonProperty("access")]
        public Access Access { get; set; }

        /// <summary>
        /// Mapped from the key "2FA", which cannot be a C# identifier.
        /// </summary>
        [JsonProperty("2FA")]
        public The2Fa The2Fa { get; set; }
    }

    public class Access
    {
        [JsonProperty("allowed")]
        public bool Allowed { get; set; }

        /// <summary>
        /// Timestamps stay as strings and are not parsed here.
        /// </summary>
        [JsonProperty("dateTime")]
        public string DateTime { get; set; }
    }

    public class The2Fa
    {
        [JsonProperty("isUsing")]
        public bool IsUsing { get; set; }

        [JsonProperty("dateTime")]
        public string DateTime { get; set; }
    }

    public class UpdatePasswordRequest
    {
        [JsonProperty("userId")]
        public int UserId { get; set; }

        [JsonProperty("password")]
        public string Password { get; set; }

        [JsonProperty("confirmPassword")]
        public string ConfirmPassword { get; set; }
    }

    public class VerifyOtpRequest
    {
        /// <summary>
        /// The code is sent as a JSON number.
        /// </summary>
        [JsonProperty("code")]
        public long Code { get; set; }

        [JsonProperty("action")]
        public string Action { get; set; }
    }

    public class GenerateOTPREquest
    {
        [JsonProperty("key")]
        public string Key { get; set; }
        [JsonProperty("action")]
        public string Action { get; set; }
    }

    public class OTPResponse
    {
        public bool Success { get; set; }
        public string Message { get; set; }
        public int UserId { get; set; }
    }

    public class Verification
    {
        public bool HasEightLetters { get; set; }
        public bool HasCamelCase { get; set; }
        public bool HasNumbers { get; set; }
        public bool HasSpecialChar { get; set; }
    }

    public class Account
    {
        public string Email { get; set; }
        public string Name { get; set; }
        public string Token { get; set; }
        public string UserId { get; set; }
    }

    public class VersionResponse
    {
        [JsonProperty("data")]
        public Data Data { get; set; }
    }

    public class Data
    {
        [JsonProperty("version")]
        public string Version { get; set; }

        [JsonProperty("since")]
        public string Since { get; set; }

        [JsonProperty("forceUpgrade")]
        public bool ForceUpgrade { get; set; }

        [JsonProperty("recommendUpgrade")]
        public bool RecommendUpgrade { get; set; }

        [JsonProperty("os")]
        public List<string> OS { get; set; }
    }
}
