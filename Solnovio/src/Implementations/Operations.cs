/*
 * Wraps the app's remote HTTP calls as one method per call. Each method picks an endpoint from
 * Endpoints, filling placeholders with string.Format where it takes ids, and chooses an HTTP verb,
 * an optional body and optional headers. It hands these to a newly created ServicesFactory and
 * returns that task without awaiting it, so callers await and inspect the result. Bodies are
 * caller-supplied objects, anonymous objects built here, or key-value arrays sent with a form
 * Content-Type header. The class has no fields: shared state lives in the static Session, whose
 * tokenClinic is read for Bearer headers and whose currentPageProtocol is written by
 * GetProtocolSteps.
 */
using System;
using System.Net.Http;
using SolnoVio.Helpers;
using SolnoVio.Models.Consultation;
using User = SolnoVio.Models.User;
using SolnoVio.Interfaces;
using System.Threading.Tasks;
using Newtonsoft.Json.Linq;
using SolnoVio.Models;
using System.Collections.Generic;
using static SolnoVio.Helpers.Melveto;
using Plugin.Media.Abstractions;
using System.IO;
using Plugin.Geolocator.Abstractions;

namespace SolnoVio.Implementations
{
    /// <summary>
    /// Implements IOperations by delegating to ServicesFactory. The fourth FactoryService argument
    /// is true for some endpoints and false for others, and its effect is decided inside
    /// ServicesFactory, so a new method should match the value used by neighbouring calls to the
    /// same service.
    /// </summary>
    public class Operations : IOperations
    {
        /// <summary>
        /// There is nothing to initialise because the class holds no fields, so any instance
        /// behaves like any other and can be created per use.
        /// </summary>
        public Operations()
        {
        }

        /// <summary>
        /// The request is passed through unchanged as the body. T only lets any shape be sent, and
        /// the reply comes back as an untyped JObject for the caller to read.
        /// </summary>
        public Task<OperResult<JObject>> UserValidation<T>(T request)
        {
            return new ServicesFactory().FactoryService<JObject>(Endpoints.userNameUri, HttpMethod.Post, request, true);
        }

        public Task<OperResult<JObject>> DisableAccount()
        {
            // The verb is built from its name because PATCH is not one of the static HttpMethod
            // members used elsewhere in this class. The same construction appears in
            // PatchMembership and CandidatesRPM.
            var _method = new HttpMethod("PATCH");

            // PATCH is sent with a null body, so only the URL and whatever ServicesFactory adds go
            // out with the request.
            return new ServicesFactory().FactoryService<JObject>(Endpoints.disableAccount, _method, null, true);
        }

        public Task<OperResult<JObject>> EmailAndCodeValidation<T>(T request, string token)
        {
            // The token is not sent as a header; string.Format substitutes it into the
            // RpmValidateCode template, so it becomes part of the address.
            return new ServicesFactory().FactoryService<JObject>(string.Format(Endpoints.RpmValidateCode, token), HttpMethod.Post, request, true);
        }

        public Task<OperResult<JObject>> BitrixImageToken()
        {
            // This is a GET with no body. BitrixUploadImage does not read an endpoint constant and
            // instead takes its full upload address as an argument.
            return new ServicesFactory().FactoryService<JObject>(Endpoints.bitrixImageToken, HttpMethod.Get, null, false);
        }

        public Task<OperResult<JObject>> BitrixUploadImage(string endPoint,Stream fileStream)
        {
            // The stream is wrapped under the key file and is not read, rewound or disposed here.
            // The caller keeps ownership and should leave it open until the returned task
            // completes.
            var request = new { file = fileStream };

            return new ServicesFactory().FactoryService<JObject>(endPoint, HttpMethod.Post, request, true);
        }

        public Task<OperResult<JObject>> EmailAndCodeValidationAnonymous<T>(T request)
        {
            // string.Format receives only the template, so no value is substituted into this URL.
            return new ServicesFactory().FactoryService<JObject>(string.Format(Endpoints.RpmValidateCodeAnonymous), HttpMethod.Post, request, true);
        }

        public Task<OperResult<JObject>> MailValidation<T>(T request)
        {
            // This call passes false as the fourth argument, while UserValidation passes true.
            return new ServicesFactory().FactoryService<JObject>(Endpoints.userMail, HttpMethod.Post, request, false);
        }

        public Task<string> GetURL(string endPoint)
        {
            // This uses FactoryServiceRaw, so the caller gets the response as a plain string
            // rather than an OperResult. endPoint must be a complete address because no Endpoints
            // template is applied.
            return new ServicesFactory().FactoryServiceRaw<string>(endPoint, HttpMethod.Get);
        }

        public Task<OperResult<JObject>> RegisterBTB<T>(T request)
        {
            var header = new Dictionary<string, string>();
            // The Accept-version header with value v1 is added the same way in RegisterBTB,
            // UserRegistration, ResetPassword and UpdateUserAccount. Calls that build no
            // dictionary send no such header.
            header.Add("Accept-version", "v1");

            return new ServicesFactory().FactoryService<JObject>(Endpoints.RegisterBTB, HttpMethod.Post, request, false, header);
        }

        public Task<OperResult<JObject>> MembershipB2B<T>(T request)
        {
            // The request object goes out unchanged as a POST body to the B2B membership endpoint.
            return new ServicesFactory().FactoryService<JObject>(Endpoints.postMembershibB2B, HttpMethod.Post, request, false);
        }

        public Task<OperResult<JObject>> PatchMembership<T>(T request, string id)
        {
            var _method = new HttpMethod("PATCH");

            // This writes to the same membershipdetailUri template that getMembershipDetail reads
            // with GET. id fills the placeholder in both, so a detail can be read back with the id
            // used here.
            return new ServicesFactory().FactoryService<JObject>(string.Format(Endpoints.membershipdetailUri, id), _method, request, true);
        }

        public Task<OperResult<JObject>> CandidatesRPM<T>(T request, int id)
        {
            var _method = new HttpMethod("PATCH");

            // This uses the same URL as GetCandidatesRPM: PATCH writes the candidates for the id
            // and GET reads them.
            return new ServicesFactory().FactoryService<JObject>(string.Format(Endpoints.RpmCandidates, id), _method, request, false);
        }

        public Task<OperResult<JObject>> GetCandidatesRPM(int id)
        {
            // GET with a null body; the int id is formatted into the RpmCandidates template.
            return new ServicesFactory().FactoryService<JObject>(string.Format(Endpoints.RpmCandidates, id), HttpMethod.Get, null, false);
        }

        public Task<OperResult<JObject>> GetImageB2B(int id)
        {
            // The id goes into the URL only, and the result is returned as an untyped JObject.
            return new ServicesFactory().FactoryService<JObject>(string.Format(Endpoints.GetImageB2B, id), HttpMethod.Get, null, false);
        }

        public Task<OperResult<JObject>> UserRegistration<T>(T request)
        {
            var header = new Dictionary<string, string>();
            header.Add("Accept-version", "v1");

            // This sends the Accept-version v1 header with a POST of the caller's registration
            // object.
            return new ServicesFactory().FactoryService<JObject>(Endpoints.registryUri, HttpMethod.Post, request, true, header);
        }

        public Task<OperResult<JObject>> ResetPassword<T>(T request)
        {
            var header = new Dictionary<string, string>();
            header.Add("Accept-version", "v1");

            // PUT is used here rather than POST, with the same v1 version header as registration.
            return new ServicesFactory().FactoryService<JObject>(Endpoints.resetPasswordUri, HttpMethod.Put, request, true, header);
        }

        public Task<OperResult<JObject>> SignIn<T>(T request)
        {
            // The caller's request is posted unchanged and the raw JObject reply is returned.
            return new ServicesFactory().FactoryService<JObject>(Endpoints.signInUri, HttpMethod.Post, request, true);
        }

        public Task<OperResult<List<Plan>>> GetAllPlans()
        {
            // Unlike most calls here, the reply is deserialised into a typed List<Plan> instead of
            // a JObject.
            return new ServicesFactory().FactoryService<List<Plan>>(Endpoints.plansUri, HttpMethod.Get, null, true);
        }

        public Task<OperResult<UserConfig>> GetAppConfig()
        {
            // This reads a typed UserConfig from getConfigURI. It is a different endpoint from the
            // one GetUserConfig uses.
            return new ServicesFactory().FactoryService<UserConfig>(Endpoints.getConfigURI, HttpMethod.Get, null, true);
        }

        public Task<OperResult<List<JObject>>> GetUserConfig()
        {
            // getUserConfigURI serves three verbs: GET here returns a list of JObjects, POST in
            // CreateUserConfig and PUT in UpdateUserConfig write a Config.
            return new ServicesFactory().FactoryService<List<JObject>>(Endpoints.getUserConfigURI, HttpMethod.Get, null, true);
        }

        public Task<OperResult<string>> CreateUserConfig(Config config)
        {
            // POST creates the configuration, and the reply is taken as a string rather than a
            // JObject.
            return new ServicesFactory().FactoryService<string>(Endpoints.getUserConfigURI, HttpMethod.Post, config, true);
        }

        public Task<OperResult<string>> UpdateUserConfig(Config config)
        {
            // This is the same URI and body type as CreateUserConfig, but with PUT so an existing
            // configuration is replaced.
            return new ServicesFactory().FactoryService<string>(Endpoints.getUserConfigURI, HttpMethod.Put, config, true);
        }

        public Task<OperResult<JObject>> GetProtocol()
        {
            // GET and SetProtocol's POST share setProtocolURI, so the protocol set there can be
            // read back here.
            return new ServicesFactory().FactoryService<JObject>(Endpoints.setProtocolURI, HttpMethod.Get, null, true);
        }

        public Task<OperResult<JObject>> SetProtocol(string monitoringId)
        {
            // The monitoring id is sent under the field name monitoringProtocol.
            var request = new
            {
                monitoringProtocol = monitoringId,
            };

            return new ServicesFactory().FactoryService<JObject>(Endpoints.setProtocolURI, HttpMethod.Post, request, true);
        }

        public Task<OperResult<JObject>> SaveFavoriteTip(string stepId, bool isFavorite)
        {
            // The body pairs the step id with the favourite flag, so a tip can be marked or
            // unmarked with the same call.
            var request = new
            {
                monitoringProtocolStepId = stepId,
                isFavorite = isFavorite
            };

            var header = new Dictionary<string, string>();
            header.Add("Accept", "application/json");
            // Session.tokenClinic is read when this line runs, so it has to be set before the
            // call. If it is null, concatenation yields just "Bearer " with nothing after it.
            header.Add("Authorization", "Bearer " + Session.tokenClinic);

            return new ServicesFactory().FactoryService<JObject>(Endpoints.setFavoriteURI, HttpMethod.Post, request, false, header);
        }

        public Task<OperResult<List<JObject>>> GetFavoriteTips()
        {
            var header = new Dictionary<string, string>();
            header.Add("Accept", "application/json");
            header.Add("Authorization", "Bearer " + Session.tokenClinic);

            // This reads favourites from getFavoriteURI, a different endpoint from setFavoriteURI.
            // It sends the same Accept and Bearer headers as SaveFavoriteTip.
            return new ServicesFactory().FactoryService<List<JObject>>(Endpoints.getFavoriteURI, HttpMethod.Get, null, true, header);
        }

        public Task<OperResult<List<User>>> GetFamily()
        {
            // The family list is deserialised into the User model, which is aliased at the top of
            // the file to avoid a name clash.
            return new ServicesFactory().FactoryService<List<User>>(Endpoints.familyUri, HttpMethod.Get, null, true);
        }

        public Task<OperResult<List<CreditCard>>> GetCreditCards()
        {
            // GET and SetCreditCard's POST share paymentsUri: one lists the stored cards and the
            // other adds one.
            return new ServicesFactory().FactoryService<List<CreditCard>>(Endpoints.paymentsUri, HttpMethod.Get, null, true);
        }

        public Task<OperResult<JObject>> SetCreditCard<T>(T request)
        {
            return new ServicesFactory().FactoryService<JObject>(Endpoints.paymentsUri, HttpMethod.Post, request, true);
        }

        public Task<OperResult<JObject>> SelectCreditCard<T>(T request)
        {
            // Selecting a card uses its own selectCard endpoint rather than paymentsUri.
            return new ServicesFactory().FactoryService<JObject>(Endpoints.selectCard, HttpMethod.Post, request, true);
        }

        public Task<OperResult<JObject>> PayPaymentPlan<T>(T request)
        {
            // This posts the caller's payment request to payPaymentsUri and returns the raw reply.
            return new ServicesFactory().FactoryService<JObject>(Endpoints.payPaymentsUri, HttpMethod.Post, request, true);
        }

        public Task<OperResult<JObject>> AssignProtocol<T>(T request)
        {
            // The caller's object is posted unchanged to assign a protocol.
            return new ServicesFactory().FactoryService<JObject>(Endpoints.assignProtocolUri, HttpMethod.Post, request, true);
        }

        public Task<OperResult<JObject>> CreateUpdUserHrm<T>(T request)
        {
            // The same POST is used for create and update; the request content decides which one
            // happens.
            return new ServicesFactory().FactoryService<JObject>(Endpoints.hrmUserUri, HttpMethod.Post, request, false);
        }

        public Task<OperResult<JObject>> LoginEhtAdmin()
        {
            // The body follows the password grant form: username and password come from Endpoints
            // constants and grant_type is fixed to password.
            var request = new[] {
                        new KeyValuePair<string, string>("password", Endpoints.AdminPassword),
                        new KeyValuePair<string, string>("username", Endpoints.AdminUsername),
                        new KeyValuePair<string, string>("grant_type", "password")
                    };
            var header = new Dictionary<string, string>();
            // This Content-Type header tells ServicesFactory to send the key-value array as
            // form-urlencoded data rather than as a JSON body.
            header.Add("Content-Type", "application/x-www-form-urlencoded");
            
            return new ServicesFactory().FactoryService<JObject>(Endpoints.EthAdminAuthUri, HttpMethod.Post, request, true, header);
        }

        public Task<OperResult<Consultations>> GetConsultations(string idEht)
        {
            var header = new Dictionary<string, string>();
            header.Add("Accept", "application/json");
            header.Add("Authorization", "Bearer " + Session.tokenClinic);
            
            // idEht is placed in the URL and the reply is deserialised into the typed
            // Consultations model.
            return new ServicesFactory().FactoryService<Consultations>(string.Format(Endpoints.EhtConsultationsUri, idEht), HttpMethod.Get, null, false, header);
        }

        public Task<OperResult<JObject>> GetConsultationsRecords(string idEht)
        {
            var header = new Dictionary<string, string>();
            header.Add("Accept", "application/json");
            header.Add("Authorization", "Bearer " + Session.tokenClinic);

            // The headers match GetConsultations, but this reads the records endpoint and returns
            // an untyped JObject.
            return new ServicesFactory().FactoryService<JObject>(string.Format(Endpoints.EhtConsultationsRecordsUri, idEht), HttpMethod.Get, null, false, header);
        }

        public Task<OperResult<JObject>> GetConsultationsDetailRecords(string idEht)
        {
            var header = new Dictionary<string, string>();
            header.Add("Accept", "application/json");
            header.Add("Authorization", "Bearer " + Session.tokenClinic);

            // The detail records endpoint is read with the same Bearer header built from
            // Session.tokenClinic.
            return new ServicesFactory().FactoryService<JObject>(string.Format(Endpoints.EhtConsultationsDetailRecordsUri, idEht), HttpMethod.Get, null, false, header);
        }

        //Protocol RPM
        public Task<OperResult<List<Tip>>> GetTips(string protocolId, string adminToken)
        {
            // Both values go into the URL by position, protocolId first and adminToken second, so
            // the admin token travels in the address rather than in a header.
            return new ServicesFactory().FactoryService<List<Tip>>(string.Format(Endpoints.RpmTipsUri, protocolId, adminToken), HttpMethod.Get, null, false);
        }
        
        public Task<OperResult<JObject>> GetStatement(string statementId, string adminToken)
        {
            // This follows the same pattern as GetTips, with statementId as the first argument and
            // adminToken as the second.
            return new ServicesFactory().FactoryService<JObject>(string.Format(Endpoints.RpmStatementUri, statementId, adminToken), HttpMethod.Get, null, false);
        }

        public Task<OperResult<JObject>> getSurvey()
        {
            // string.Format is given no arguments, so the survey URL is used as the template
            // stands.
            return new ServicesFactory().FactoryService<JObject>(string.Format(Endpoints.hrmGetSurvey), HttpMethod.Get, null, false);
        }

        public Task<OperResult<List<Seccion>>> getSurveySection(int idSurvey, int idHra)
        {
            // Argument order matters: idSurvey fills the first placeholder and idHra the second.
            return new ServicesFactory().FactoryService<List<Seccion>>(string.Format(Endpoints.hrmGetSurveySections, idSurvey, idHra), HttpMethod.Get, null, false);
        }

        public Task<OperResult<List<Pregunta>>> GetSurveyQuestions(int idHra, int idTema, int idNumEncuesta)
        {
            // The three ids fill the placeholders in the order idHra, idTema, idNumEncuesta.
            // Swapping them requests a different survey slice.
            return new ServicesFactory().FactoryService<List<Pregunta>>(string.Format(Endpoints.hrmGetSurveyQuestions, idHra, idTema, idNumEncuesta), HttpMethod.Get, null, false);
        }
        public Task<OperResult<JObject>> GetAllSurveyQuestions(int idNumEncuesta)
        {
            // Only the survey number is needed because this endpoint returns all of its questions
            // in one JObject.
            return new ServicesFactory().FactoryService<JObject>(string.Format(Endpoints.hrmGetSurveyAllQuestions, idNumEncuesta), HttpMethod.Get, null, false);
        }

        public Task<OperResult<JObject>> setSurverQuestions(List<Respuesta> answers)
        {
            // The answer list is wrapped under the field respuestas rather than sent as a bare
            // array.
            var request = new
            {
                respuestas = answers
            };

            return new ServicesFactory().FactoryService<JObject>(Endpoints.hrmRegisterSurveyQuestions, HttpMethod.Post, request, false);
        }

        public Task<OperResult<JObject>> getResultSurvey(int idNumEncuesta, int idHra)
        {
            // The order here is idNumEncuesta first and idHra second, the reverse of
            // getSurveySection.
            return new ServicesFactory().FactoryService<JObject>(string.Format(Endpoints.hrmResultSurvey, idNumEncuesta, idHra), HttpMethod.Get, null, false);
        }

        public Task<OperResult<JObject>> UpdateUserAccount<T>(T request)

        {
            var header = new Dictionary<string, string>();
            header.Add("Accept-version", "v1");

            // This is a PUT with the Accept-version v1 header. UpdateUserEHT below sends no
            // header.
            return new ServicesFactory().FactoryService<JObject>(Endpoints.UpdAccountUserUri, HttpMethod.Put, request, false, header);
        }

        public Task<OperResult<JObject>> UpdateUserEHT<T>(T request)

        {
            // This is a PUT of the caller's object to the EHT account endpoint with no extra
            // headers.
            return new ServicesFactory().FactoryService<JObject>(Endpoints.UpdAccountUserEHTUri, HttpMethod.Put, request, false);
        }

        public Task<OperResult<JObject>> RateService(int score, int beneficio, string _membresiaId)
        {
            // The score is sent as puntuacion alongside the membership id and the benefit id it
            // rates.
            var request = new
            {
                membresiaId = _membresiaId,
                beneficioPaqueteMembresiaId = beneficio,
                puntuacion = score
            };

            return new ServicesFactory().FactoryService<JObject>(Endpoints.rateServiceUri, HttpMethod.Put, request, false);
        }

        public Task<OperResult<JObject>> RegisterService(int beneficio, string _membresiaId)
        {
            var request = new
            {
                membresiaId = _membresiaId,
                beneficioPaqueteMembresiaId = beneficio
            };

            // beneficio is used twice, formatted into the URL and also sent in the body as
            // beneficioPaqueteMembresiaId.
            return new ServicesFactory().FactoryService<JObject>(string.Format(Endpoints.registerServiceUri, beneficio), HttpMethod.Post, request, false);
        }

        public Task<OperResult<JObject>> RegisterEht<T>(T request)
        {
            // The caller's patient object is posted unchanged to the EHT registration endpoint.
            return new ServicesFactory().FactoryService<JObject>(Endpoints.EthRegisterPatientUri, HttpMethod.Post, request, false);
        }

        public Task<OperResult<JObject>> LoginEht(string user, string password)
        {
            // The credentials go out as form fields named user and password, not as JSON.
            var request = new[] {
                        new KeyValuePair<string, string>("user", user),
                        new KeyValuePair<string, string>("password", password)
                    };
            var header = new Dictionary<string, string>();
            header.Add("Content-Type", "application/x-www-form-urlencoded");

            return new ServicesFactory().FactoryService<JObject>(Endpoints.EhtLoginUri, HttpMethod.Post, request, false, header);
        }

        public Task<OperResult<JObject>> UserEht(string ehtToken)
        {
            var header = new Dictionary<string, string>();
            // The EHT token is sent in a custom Eht-Token header, not in Authorization.
            header.Add("Eht-Token", ehtToken);
            
            return new ServicesFactory().FactoryService<JObject>(Endpoints.EhtUserUri, HttpMethod.Get, null, false, header);
        }

        public Task<OperResult<JObject>> ValidateEht(string userEht)
        {
            // The single string is wrapped as userEht in a JSON body.
            var request = new
            {
                userEht = userEht
            };
            
            return new ServicesFactory().FactoryService<JObject>(Endpoints.EhtValidateUri, HttpMethod.Post, request, false);
        }

        public Task<OperResult<JObject>> UserDetailsEht(string idEht)
        {
            // idEht fills the URL template and the request is a GET with no headers.
            return new ServicesFactory().FactoryService<JObject>(string.Format(Endpoints.EhtUserDetailsUri, idEht), HttpMethod.Get, null, false);
        }

        public Task<OperResult<JObject>> DecryptPassword(string encryptedPwd)
        {
            // The encrypted value is posted under encryptedPwd, and the server's reply carries the
            // result as a JObject.
            var request = new
            {
                encryptedPwd = encryptedPwd
            };

            return new ServicesFactory().FactoryService<JObject>(string.Format(Endpoints.decryptPwdUri), HttpMethod.Post, request, false);
        }

        //Bitrix
        public Task<OperResult<JObject>> UserBitrix(string crmId){
            // An empty dictionary is passed instead of null, so the call goes through the same
            // header-handling path with nothing to add.
            var header = new Dictionary<string, string>();

            return new ServicesFactory().FactoryService<JObject>(string.Format(Endpoints.userBitrixUri, crmId), HttpMethod.Get, null, false, header);
        }

        public Task<OperResult<JObject>> GetProtocolSteps(string protocolId, string page)
        {
            // This writes shared state before the request starts, so Session.currentPageProtocol
            // changes even if the request later fails. The page value itself is not part of this
            // request.
            SolnoVio.Helpers.Melveto.Session.currentPageProtocol = page;

            return new ServicesFactory().FactoryService<JObject>(string.Format(Endpoints.ProtocolStepsUri, protocolId), HttpMethod.Get, null, false);
        }

        public Task<OperResult<JObject>> GetProtocolStep(string protocolId, string stepId)
        {
            // protocolId fills the first placeholder and stepId the second.
            return new ServicesFactory().FactoryService<JObject>(string.Format(Endpoints.ProtocolStepUri, protocolId, stepId), HttpMethod.Get, null, false);
        }

        public Task<OperResult<JObject>> GetChatPhoto(string userId)
        {
            var header = new Dictionary<string, string>();
            header.Add("Accept", "application/json");
            header.Add("Authorization", "Bearer " + Session.tokenClinic);

            // userId goes into the URL, and the request carries the same Bearer header as the
            // other clinic calls.
            return new ServicesFactory().FactoryService<JObject>(string.Format(Endpoints.getConversationPhoto, userId), HttpMethod.Get, null, false, header);
        }

        public Task<OperResult<JObject>> GetClinicsToken()
        {
            // Only the grant type is in the body. It uses the client_credentials grant, unlike the
            // password grant in LoginEhtAdmin.
            var request = new[] {
                        new KeyValuePair<string, string>("grant_type", "client_credentials")
                    };
            var header = new Dictionary<string, string>();
            header.Add("Content-Type", "application/x-www-form-urlencoded");


            // The reply is returned raw, and this method does not store any token it contains into
            // Session.
            return new ServicesFactory().FactoryService<JObject>(Endpoints.ClinicsAuthUri, HttpMethod.Post, request, false, header);
        }

        public Task<OperResult<JObject>> getUserSearchEHTByUserName(string userName)
        {
            var request = new[] {
                        new KeyValuePair<string, string>("userName", userName)
                    };
            var header = new Dictionary<string, string>();
            // This sends multipart form data and, unlike the name and email searches, also adds
            // the Bearer header from Session.tokenClinic.
            header.Add("Content-Type", "multipart/form-data");

            header.Add("Authorization", "Bearer " + Session.tokenClinic);

            return new ServicesFactory().FactoryService<JObject>(Endpoints.SearchByUser, HttpMethod.Post, request, false, header);
        }

        public Task<OperResult<JObject>> getUserSearchEHTByEmail(string mail)
        {
            var request = new[] {
                        new KeyValuePair<string, string>("mail", mail)
                    };
            var header = new Dictionary<string, string>();
            header.Add("Content-Type", "application/x-www-form-urlencoded");

            return new ServicesFactory().FactoryService<JObject>(Endpoints.SearchByMail + "?mail=" + mail, HttpMethod.Post, request, false, header);
        }

        public Task<OperResult<JObject>> getUserSearchEHTByName(string birthday, string name, string apPat, string apMat)
        {
            // The four search fields are always present; a null argument is sent as a pair with a
            // null value.
            var request = new[] {
                        new KeyValuePair<string, string>("birthday", birthday),
                        new KeyValuePair<string, string>("name", name),
                        new KeyValuePair<string, string>("apPat", apPat),
                        new KeyValuePair<string, string>("apMat", apMat)
                    };
            var header = new Dictionary<string, string>();
            header.Add("Content-Type", "multipart/form-data");
            

            // No Authorization header is added, unlike the username search.
            return new ServicesFactory().FactoryService<JObject>(Endpoints.SearchByName, HttpMethod.Post, request, false, header);
        }

        public Task<OperResult<JObject>> saveUserEHT( string userName,
                                                      string password,
                                                      string email,
                                                      string isFamiliar,
                                                      string name,
                                                      string apPaterno,
                                                      string apMaterno,
                                                      string birthday,
                                                      string sexo,
                                                      string telefono)
        {
            // A list is used because email and sexo are optional, and the array length depends on
            // which ones are present.
            var request = new List<KeyValuePair<string, string>>();
            request.Add(new KeyValuePair<string, string>("userName", userName));
            request.Add(new KeyValuePair<string, string>("password", password));
            request.Add(new KeyValuePair<string, string>("isFamiliar", isFamiliar));
            // email is left out when it is null or empty; a call with an empty string sends no
            // email key at all.
            if (!string.IsNullOrEmpty(email)) {
                request.Add(new KeyValuePair<string, string>("email", email));
            }
            request.Add(new KeyValuePair<string, string>("name", name));
            request.Add(new KeyValuePair<string, string>("apPaterno", apPaterno));
            request.Add(new KeyValuePair<string, string>("apMaterno", apMaterno));
            request.Add(new KeyValuePair<string, string>("birthday", birthday));
            // sexo follows the same rule as email. Every other field is added even when its value
            // is null.
            if (!string.IsNullOrEmpty(sexo))
            {
                request.Add(new KeyValuePair<string, string>("sexo", sexo));
            }
            request.Add(new KeyValuePair<string, string>("telefono", telefono));

            // The list is turned into the same KeyValuePair array shape the other form calls pass
            // to ServicesFactory.
            var arrayRequest = request.ToArray();

            var header = new Dictionary<string, string>();
            header.Add("Content-Type", "multipart/form-data");


            return new ServicesFactory().FactoryService<JObject>(Endpoints.CreateUserEHT, HttpMethod.Post, arrayRequest, false, header);
        }

        public Task<OperResult<JObject>> GetClinics(Position position)
        {
            // double.ToString follows the current culture, so a locale with a comma separator
            // gives 19,43. Replace turns that into 19.43 for both coordinates. The radio field is
            // fixed at 10 for every search.
            var request = new[] {
                        new KeyValuePair<string, string>("latitud", position.Latitude.ToString().Replace(",",".")),
                        new KeyValuePair<string, string>("longitud", position.Longitude.ToString().Replace(",", ".")),
                        new KeyValuePair<string, string>("radio", "10"),
                    };

            var header = new Dictionary<string, string>();
            header.Add("Content-Type", "multipart/form-data");

            return new ServicesFactory().FactoryService<JObject>(Endpoints.ClinicsListUri, HttpMethod.Post, request, false, header);
        }

        public Task<OperResult<JObject>> GetClinicSchedule(string clinicId)
        {
            return new ServicesFactory().FactoryService<JObject>(string.Format(Endpoints.ClinicsScheduleUri, clinicId), HttpMethod.Get, null, false);
        }

        public Task<OperResult<JObject>> GetClinicAddress(string clinicId)
        {
            return new ServicesFactory().FactoryService<JObject>(string.Format(Endpoints.ClinicsAddressUri, clinicId), HttpMethod.Get, null, false);
        }

        public Task<OperResult<JObject>> BookClinicConsultation(string clinicId, string patientId, string patientName, string date, string hour)
        {
            // clinicId goes only into the URL. The patient id, name, date and hour go as form
            // fields, in the string formats the caller supplies.
            var request = new[] {
                        new KeyValuePair<string, string>("usuarioId", patientId),
                        new KeyValuePair<string, string>("paciente", patientName),
                        new KeyValuePair<string, string>("fecha", date),
                        new KeyValuePair<string, string>("hora", hour),
                    };

            var header = new Dictionary<string, string>();
            header.Add("Content-Type", "multipart/form-data");

            return new ServicesFactory().FactoryService<JObject>(string.Format(Endpoints.ClinicsBookingUri, clinicId), HttpMethod.Post, request, false, header);
        }

        public Task<OperResult<Membership>> getMembershipDetail(string id)
        {
            // This reads the same membershipdetailUri that PatchMembership writes, and the reply
            // is deserialised into a typed Membership.
            return new ServicesFactory().FactoryService<Membership>(string.Format(Endpoints.membershipdetailUri, id), HttpMethod.Get, null, true);
        }

        public Task<OperResult<User>> SignInFamily(string partnerId)
        {
            var request = new
            {
                partnerId = partnerId
            };

            // The reply is deserialised straight into User, so the family member's data comes back
            // as a typed model.
            return new ServicesFactory().FactoryService<User>(Endpoints.familyLogin, HttpMethod.Post, request, true);
        }

        public Task<OperResult<List<Tema>>> getSurveyTemas(int type)
        {
            // type fills the only placeholder, and the topics come back as a typed List<Tema>.
            return new ServicesFactory().FactoryService<List<Tema>>(string.Format(Endpoints.hrmGetSurveyTemas, type), HttpMethod.Get, null, true);
        }

        public Task<OperResult<List<Pregunta>>> GetSurveyPreguntas(int numEncuesta, int idTema)
        {
            // numEncuesta fills the first placeholder and idTema the second.
            return new ServicesFactory().FactoryService<List<Pregunta>>(string.Format(Endpoints.hrmGetSurveyPreguntas, numEncuesta, idTema), HttpMethod.Get, null, true);
        }

        public Task<OperResult<List<JObject>>> setSurveyRespuesta<T>(T request)
        {
            // The reply is expected as a list of JObjects. setSurveyRespuestaSave posts to a
            // different endpoint and expects a single object.
            return new ServicesFactory().FactoryService<List<JObject>>(Endpoints.hrmSetSurveyRespuestas, HttpMethod.Post, request, false);
        }

        public Task<OperResult<JObject>> setSurveyRespuestaSave<T>(T request)
        {
            return new ServicesFactory().FactoryService<JObject>(Endpoints.hrmSetSurveyRespuestaSave, HttpMethod.Post, request, false);
        }

        public Task<OperResult<JObject>> getRiesgoSurvey(int numEncuesta)
        {
            // The survey number is formatted into the URL and the risk result is returned as a
            // JObject.
            return new ServicesFactory().FactoryService<JObject>(string.Format(Endpoints.hrmGetRiesgoSurvey, numEncuesta), HttpMethod.Get, null, false);
        }

        public Task<OperResult<JObject>> refreshMHRAToken()
        {
            // This is a POST with a null body, so nothing but the endpoint and factory settings go
            // with the refresh.
            return new ServicesFactory().FactoryService<JObject>(Endpoints.hrmRefreshToken, HttpMethod.Post, null, false);
        }

        public Task<OperResult<JObject>> getWeightSurvey()
        {
            // This is a plain GET with no parameters or headers.
            return new ServicesFactory().FactoryService<JObject>(Endpoints.hrmGetWeightSurvey, HttpMethod.Get, null, false);
        }

        public Task<OperResult<JObject>> setFireBaseRefresh<T>(T request)
        {
            // The caller's object is posted unchanged and the raw reply is returned.
            return new ServicesFactory().FactoryService<JObject>(Endpoints.setRefreshFirebase, HttpMethod.Post, request, false);

        }

        public Task<OperResult<TwilioToken>> getTwilioToken<T>(T request)
        {
            // The caller's request is posted and the reply is deserialised into a typed
            // TwilioToken.
            return new ServicesFactory().FactoryService<TwilioToken>(Endpoints.createTwilioToken, HttpMethod.Post, request, true);
        }

        public Task<OperResult<TwilioRoom>> createTwilioRoom<T>(T request)
        {
            // The reply is deserialised into a typed TwilioRoom model.
            return new ServicesFactory().FactoryService<TwilioRoom>(Endpoints.createTwilioRoom, HttpMethod.Post, request, true);
        }

        public Task<OperResult<TwilioCredentials>> getTwilioCredentials()
        {
            // This GET takes no parameters and returns a typed TwilioCredentials model.
            return new ServicesFactory().FactoryService<TwilioCredentials>(Endpoints.getTwilioCredentials, HttpMethod.Get, null, true);
        }

        public Task<OperResult<JObject>> deleteTwilioRoom(string channelSid)
        {
            // channelSid goes into the URL and DELETE is sent with no body.
            return new ServicesFactory().FactoryService<JObject>(string.Format(Endpoints.deleteTwilioRoom, channelSid), HttpMethod.Delete, null, false);
        }

        public Task<OperResult<FileS3>> uploadFileS3(Stream fileStream, string filename)
        {
            // As in BitrixUploadImage, the stream is not disposed here, so the caller keeps it
            // open until the task completes. The filename travels in the same multipart body.
            var request = new { file = fileStream, filename = filename };
            var header = new Dictionary<string, string>();
            header.Add("Content-Type", "multipart/form-data");

            return new ServicesFactory().FactoryService<FileS3>(Endpoints.updloadFileS3, HttpMethod.Post, request, false, header);
        }

        public Task<OperResult<FileResponse>> getPresignedUrl(int fileId)
        {
            // The int fileId fills the URL placeholder, and the reply is deserialised into a
            // FileResponse.
            return new ServicesFactory().FactoryService<FileResponse>(string.Format(Endpoints.retrievePresignedUrl, fileId), HttpMethod.Get, null, false);
        }
    }
}
