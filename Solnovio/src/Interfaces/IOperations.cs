/*
 * Declares the asynchronous back-end operations the app relies on: account sign-in and
 * registration, memberships and plans, family members, protocols and tips, credit cards and
 * payments, surveys, clinics and consultations, video-call tokens and rooms, and file uploads.
 * Every member except GetURL returns a Task of OperResult, so callers handle one wrapper whatever
 * the payload. That payload is a typed model, a list, a string or an untyped JObject whose fields
 * the caller reads itself. Generic members take the request as any type T, so its shape is set by
 * the caller rather than by the signature.
 */
using Acr.UserDialogs;
using SolnoVio.Models;
using SolnoVio.Models.Consultation;
using User = SolnoVio.Models.User;
using Microsoft.AppCenter.Analytics;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Plugin.Geolocator.Abstractions;
using Plugin.Permissions;
using Plugin.Permissions.Abstractions;
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using System.Reactive.Linq;
using System.Threading.Tasks;
using Xamarin.Essentials;

namespace SolnoVio.Interfaces
{
    public interface IOperations
    {
        /// <summary>
        /// The request is accepted as any T and the reply is returned as a JObject, so the compiler
        /// checks the shape of neither.
        /// </summary>
        Task<OperResult<JObject>> UserValidation<T>(T request);

        Task<OperResult<JObject>> DisableAccount();
        Task<OperResult<JObject>> BitrixImageToken();
        /// <summary>
        /// The image is passed as a Stream and the destination as a raw endpoint string.
        /// </summary>
        Task<OperResult<JObject>> BitrixUploadImage(string endPoint, Stream fileStream);

        /// <summary>
        /// Differs from the Anonymous variant below only by the extra token argument.
        /// </summary>
        Task<OperResult<JObject>> EmailAndCodeValidation<T>(T request,string token);
        Task<OperResult<JObject>> EmailAndCodeValidationAnonymous<T>(T request);
        Task<OperResult<JObject>> RegisterBTB<T>(T request);
        Task<OperResult<JObject>> MembershipB2B<T>(T request);
        /// <summary>
        /// Ids are not uniform here: CandidatesRPM, GetImageB2B and GetCandidatesRPM take an int,
        /// while PatchMembership takes a string.
        /// </summary>
        Task<OperResult<JObject>> CandidatesRPM<T>(T request, int id);
        Task<OperResult<JObject>> PatchMembership<T>(T request,string id);
        Task<OperResult<JObject>> GetImageB2B(int id);
        Task<OperResult<JObject>> GetCandidatesRPM(int id);
        Task<OperResult<JObject>> MailValidation<T>(T request);

        Task<OperResult<JObject>> UserRegistration<T>(T request);
        Task<OperResult<JObject>> SignIn<T>(T request);
        Task<OperResult<JObject>> ResetPassword<T>(T request);

        Task<OperResult<List<Plan>>> GetAllPlans();
        Task<OperResult<List<User>>> GetFamily();
        /// <summary>
        /// The only member not wrapped in OperResult; it yields a bare string for the given
        /// endpoint.
        /// </summary>
        Task<string> GetURL(string endPoint);
        Task<OperResult<JObject>> SetProtocol(string monitoringId);
        Task<OperResult<JObject>> GetProtocol();

        /// <summary>
        /// One call covers both marking and unmarking, chosen by isFavorite.
        /// </summary>
        Task<OperResult<JObject>> SaveFavoriteTip(string stepId, bool isFavorite);
        Task<OperResult<List<JObject>>> GetFavoriteTips();
        Task<OperResult<User>> SignInFamily(string partnerId);
        Task<OperResult<List<CreditCard>>> GetCreditCards();
        Task<OperResult<JObject>> SetCreditCard<T>(T request);
        Task<OperResult<JObject>> SelectCreditCard<T>(T request);
        Task<OperResult<JObject>> PayPaymentPlan<T>(T request);
        Task<OperResult<JObject>> CreateUpdUserHrm<T>(T request);
        Task<OperResult<JObject>> LoginEhtAdmin();
        Task<OperResult<UserConfig>> GetAppConfig();
        Task<OperResult<List<JObject>>> GetUserConfig();
        /// <summary>
        /// The writes return a String payload, while GetUserConfig returns a list of JObjects and
        /// GetAppConfig returns a typed UserConfig.
        /// </summary>
        Task<OperResult<String>> CreateUserConfig(Config config);
        Task<OperResult<String>> UpdateUserConfig(Config config);
        Task<OperResult<JObject>> RegisterEht<T>(T request);
        /// <summary>
        /// Takes user and password as separate strings, unlike SignIn, which takes a request
        /// object.
        /// </summary>
        Task<OperResult<JObject>> LoginEht(string user, string password);
        Task<OperResult<JObject>> UserEht(string request);
        Task<OperResult<JObject>> UserDetailsEht(string idEht);
        Task<OperResult<JObject>> ValidateEht(string userEht);
        Task<OperResult<JObject>> AssignProtocol<T>(T risks);
        Task<OperResult<JObject>> DecryptPassword(string password);
        Task<OperResult<JObject>> RateService(int score, int beneficio, String membresiaId);
        Task<OperResult<JObject>> RegisterService(int beneficio, String membresiaId);
        Task<OperResult<Consultations>> GetConsultations(string idEht);
        Task<OperResult<JObject>> GetConsultationsRecords(string idEht);
        Task<OperResult<JObject>> GetConsultationsDetailRecords(string idEht);
        /// <summary>
        /// Needs an admin token passed in, as GetStatement does.
        /// </summary>
        Task<OperResult<List<Tip>>> GetTips(string protocolId, string adminToken);
        Task<OperResult<JObject>> GetProtocolSteps(string protocolId, string currentPage);
        Task<OperResult<JObject>> GetProtocolStep(string protocolId, string stepId);
        Task<OperResult<JObject>> GetStatement(string statementId, string adminToken);
        Task<OperResult<JObject>> getSurvey();
        Task<OperResult<List<Seccion>>> getSurveySection(int idSurvey,int idHra);
        Task<OperResult<List<Pregunta>>> GetSurveyQuestions(int idHra,int idTema, int idNumEncuesta);
        Task<OperResult<JObject>> GetAllSurveyQuestions(int idNumEncuesta);
        Task<OperResult<JObject>> setSurverQuestions(List<Respuesta> answers);
        Task<OperResult<JObject>> getResultSurvey(int idNumEncuesta, int idHra);
        Task<OperResult<JObject>> UpdateUserAccount<T>(T request);
        Task<OperResult<JObject>> UpdateUserEHT<T>(T request);
        Task<OperResult<JObject>> GetClinics(Position position);
        Task<OperResult<JObject>> getUserSearchEHTByEmail(string mail);
        Task<OperResult<JObject>> getUserSearchEHTByUserName(string userName);
        /// <summary>
        /// All four arguments are strings, so swapping them still compiles; birthday comes first.
        /// </summary>
        Task<OperResult<JObject>> getUserSearchEHTByName(String birthday, string name, string apPat, string apMat);
        /// <summary>
        /// Ten positional string arguments, isFamiliar among them; their order must match exactly
        /// because the compiler cannot catch a swap.
        /// </summary>
        Task<OperResult<JObject>> saveUserEHT(string userName, string password, string email, string isFamiliar, string name, string apPaterno, string apMaterno, string birthday, string sexo, string telefono);
        Task<OperResult<JObject>> GetClinicsToken();
        Task<OperResult<JObject>> GetClinicSchedule(string clinicId);
        Task<OperResult<JObject>> GetClinicAddress(string clinicId);
        /// <summary>
        /// Date and hour are passed as separate strings.
        /// </summary>
        Task<OperResult<JObject>> BookClinicConsultation(string clinicId, string patientId, string patientName, string date, string hour);
        Task<OperResult<Membership>> getMembershipDetail(string id);
        Task<OperResult<List<Tema>>> getSurveyTemas(int type);
        Task<OperResult<List<Pregunta>>> GetSurveyPreguntas(int numEncuesta, int idTema);
        Task<OperResult<List<JObject>>> setSurveyRespuesta<T>(T request);
        Task<OperResult<JObject>> setSurveyRespuestaSave<T>(T request);
        Task<OperResult<JObject>> getRiesgoSurvey(int numEncuesta);
        Task<OperResult<JObject>> getWeightSurvey();
        Task<OperResult<JObject>> setFireBaseRefresh<T>(T request);
        Task<OperResult<JObject>> refreshMHRAToken();
        Task<OperResult<TwilioToken>> getTwilioToken<T>(T request);
        Task<OperResult<TwilioRoom>> createTwilioRoom<T>(T request);
        Task<OperResult<TwilioCredentials>> getTwilioCredentials();
        /// <summary>
        /// Rooms are deleted by a channel SID string, while createTwilioRoom takes a generic
        /// request.
        /// </summary>
        Task<OperResult<JObject>> deleteTwilioRoom(string channelSid);
        Task<OperResult<FileS3>> uploadFileS3(Stream fileStream, string filename);
        /// <summary>
        /// Takes an int file id, whereas uploadFileS3 takes a Stream plus a file name and returns a
        /// FileS3.
        /// </summary>
        Task<OperResult<FileResponse>> getPresignedUrl(int fileId);
    }
}
