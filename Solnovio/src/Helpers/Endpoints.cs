namespace SolnoVio.Helpers
{
    /// <summary>
    /// Server addresses for DEV, UAT and production, chosen by App.DebugMode; any mode other than
    /// UAT or PRODUCCION falls back to DEV.
    /// </summary>
    public static partial class Endpoints
    {
        private static readonly string env_DEV = OnServer("https://api.memberportal.example/dev/");
        private static readonly string env_UAT = OnServer("https://uat.api.memberportal.example/uat/");
        private static readonly string env_PROD = OnServer("https://api.memberportal.example/prod/");

        private static string eht_DEV = OnServer("https://dev.records-core.example/eht-core-rest/");
        private static string eht_UAT = OnServer("https://uat.records-core.example/eht-core-rest/");
        private static string eht_PROD = OnServer("https://prod.records-core.example/eht-core-rest/");

        private static string ehtRest_DEV = OnServer("https://dev.patient-records.example/ehealthtracker-rest/");
        private static string ehtRest_UAT = OnServer("https://uat.patient-records.example/ehealthtracker-rest/");
        private static string ehtRest_PROD = OnServer("https://patient-records.example/ehealthtracker-rest/");

        private static string ehtWeb_DEV = OnServer("https://dev.patient-records.example/portal-web/login.jsp");
        private static string ehtWeb_UAT = OnServer("https://uat.patient-records.example/portal-web/login.jsp");
        private static string ehtWeb_PROD = OnServer("https://www.patient-records.example/portal-web/login.jsp");

        private static string rpm_DEV = OnServer("https://dev.records-core.example/eht-rpm-rest/");
        private static string rpm_UAT = OnServer("https://uat.records-core.example/eht-rpm-rest/");
        private static string rpm_PROD = OnServer("https://prod.records-core.example/eht-rpm-rest/");

        public static readonly string hrm_DEV = OnServer("https://hrm-dev.example:8000/");
        public static readonly string hrm_UAT = OnServer("https://uat.hrm.api.memberportal.example/");
        public static readonly string hrm_PROD = OnServer("https://hrm.api.memberportal.example/");

        public static readonly string clinic_DEV = OnServer("https://control.records-core.example/api/");
        public static readonly string clinic_UAT = OnServer("https://uat.api-wso2.memberportal.example/");
        public static readonly string clinic_PROD = OnServer("https://api-wso2.memberportal.example/");

        public static readonly string bitrix_DEV = OnServer("https://uat.contact-center.memberportal.example/");
        public static readonly string bitrix_UAT = OnServer("https://uat.contact-center.memberportal.example/");
        public static readonly string bitrix_PROD = OnServer("https://contact-center.memberportal.example/");

        /// <summary>
        /// Fixed when the class is first touched, using the ClinicHost of that moment; {0} is left
        /// in place for string.Format.
        /// </summary>
        public static readonly string getConversationPhoto = $"{ClinicHost}api_mc/1.0/users/{{0}}/chat";

		/// <summary>
		/// Base of the main API; every derived URI below starts with it and ends in a slash so
		/// paths join without one.
		/// </summary>
		public static string Environment
        {
            get
            {
                // Getters read App.DebugMode on each call, unlike the readonly URI fields, which
                // keep the host of the first access.
                switch (App.DebugMode)
                {
                    case DebugMode.UAT:
                        return env_UAT;
                    case DebugMode.PRODUCCION:
                        return env_PROD;
                }
                return env_DEV;
            }
        }

        public static string AdminUsername
        {
            get
            {
                // UAT and production share one admin account; only DEV differs.
                switch (App.DebugMode)
                {
                    case DebugMode.UAT:
                        return "admin@memberportal.example";
                    case DebugMode.PRODUCCION:
                        return "admin@memberportal.example";
                }

                return "devadmin";
            }
        }

        public static string AdminPassword
        {
            get
            {
                switch (App.DebugMode)
                {
                    case DebugMode.UAT:
                        return "<ADMIN_PASSWORD>";
                    case DebugMode.PRODUCCION:
                        return "<ADMIN_PASSWORD>";
                }
                return "<DEV_ADMIN_PASSWORD>";
            }
        }

        /// <summary>
        /// Host for the oauth and anonymous patient calls built below.
        /// </summary>
        private static string EhtHost
        {
            get
            {
                switch (App.DebugMode)
                {
                    case DebugMode.UAT:
                        return eht_UAT;
                    case DebugMode.PRODUCCION:
                        return eht_PROD;
                }
                return eht_DEV;
            }
        }

        public static string EhtR
        {
            get
            {
                switch (App.DebugMode)
                {
                    case DebugMode.UAT:
                        return ehtRest_UAT;
                    case DebugMode.PRODUCCION:
						return ehtRest_PROD;
                }
                return ehtRest_DEV;
            }
        }

        public static string EhtWeb
        {
            get
            {
                switch (App.DebugMode)
                {
                    case DebugMode.UAT:
                        return ehtWeb_UAT;
                    case DebugMode.PRODUCCION:
						return ehtWeb_PROD;
                }
                return ehtWeb_DEV;
            }
        }

        private static string RpmHost
        {
            get
            {
                switch (App.DebugMode)
                {
                    case DebugMode.UAT:
                        return rpm_UAT;
                    case DebugMode.PRODUCCION:
						return rpm_PROD;
                }
                return rpm_DEV;
            }
        }

        public static string hrmHost
        {
            get
            {
                switch (App.DebugMode)
                {
                    case DebugMode.UAT:
                        return hrm_UAT;
                    case DebugMode.PRODUCCION:
						return hrm_PROD;
                }
                return hrm_DEV;
            }
        }

        public static string ClinicHost
        {
            get
            {
                switch (App.DebugMode)
                {
                    case DebugMode.UAT:
                        return clinic_UAT;
                    case DebugMode.PRODUCCION:
						return clinic_PROD;
                }
                return clinic_DEV;
            }
        }

        public static string bitrixHost
        {
            get
            {
                switch (App.DebugMode)
                {
                    case DebugMode.UAT:
                        return bitrix_UAT;
                    case DebugMode.PRODUCCION:
						return bitrix_PROD;
                }
                return bitrix_DEV;
            }
        }

        /// <summary>
        /// UAT has no case of its own here, so it uses the DEV key.
        /// </summary>
        public static string XAPIKey // Llave SolnoVio
        {
            get
            {
                switch (App.DebugMode)
                {
                    case DebugMode.PRODUCCION:
                        return "<PROD_API_KEY>";
                }
                return "<DEV_API_KEY>";
            }
        }

        /// <summary>
        /// As with XAPIKey, UAT receives the DEV key.
        /// </summary>
        public static string XApiKeyTwilio // Llave Twilio
        {
            get
            {
				switch (App.DebugMode)
                {
                    case DebugMode.PRODUCCION:
						return "<PROD_TWILIO_API_KEY>";
                }
                return "<DEV_TWILIO_API_KEY>";
            }
        }

        /// <summary>
        /// All static URI fields are computed once, at type initialization, so App.DebugMode must
        /// be set before Endpoints is first used; switching environments later leaves these
        /// pointing at the first one.
        /// </summary>
        public static readonly string userNameUri = $"{Environment}account/validation/username";
        public static readonly string registryUri = $"{Environment}account/register";
        public static readonly string resetPasswordUri = $"{Environment}security/password";
        public static readonly string signInUri = $"{Environment}account/login";
        public static readonly string plansUri = $"{Environment}programs";
        public static readonly string familyUri = $"{Environment}account/partner";
        public static readonly string familyLogin = $"{Environment}account/partner/login";
        public static readonly string paymentsUri = $"{Environment}payments/credit-card";
        public static readonly string payPaymentsUri = $"{Environment}payments/payment";
        /// <summary>
        /// Doubled braces survive interpolation as {0}, a placeholder for string.Format.
        /// </summary>
        public static readonly string userBitrixUri = $"{Environment}bitrix/user/{{0}}";
        public static readonly string decryptPwdUri = $"{Environment}account/decryptedPassword";
        public static readonly string rateServiceUri = $"{Environment}benefit/score";
        public static readonly string registerServiceUri = $"{Environment}bitrix/set-benefit/";
        public static readonly string membershipdetailUri = $"{Environment}account/membership/{{0}}";
        public static readonly string assignProtocolUri = $"{Environment}protocols/assignment";
        public static readonly string setProtocolURI = $"{Environment}protocols/user";
        public static readonly string setFavoriteURI = $"{Environment}protocols/user/favorites";
        public static readonly string getFavoriteURI = $"{Environment}protocols/user/favorites";
        public static readonly string getConfigURI = $"{Environment}adminsys/ConfigUsuario";
        public static readonly string getUserConfigURI = $"{Environment}configuser";
        public static readonly string disableAccount = $"{Environment}account/user/desactive-membership";
        /// <summary>
        /// Same register path as registryUri, with the query flag that marks a business
        /// registration.
        /// </summary>
        public static readonly string RegisterBTB = $"{Environment}account/register?isB2B=true";
        public static readonly string postMembershibB2B = $"{Environment}memberships";
		public static readonly string selectCard = $"{Environment}payments/select-card";

        // HRM
        public static readonly string hrmUserUri = $"{hrmHost}api/v2/user";
        /// <summary>
        /// Survey paths take their arguments through string.Format; hrmGetSurveyPreguntas needs two
        /// values and hrmGetSurveyQuestions three, in URL order.
        /// </summary>
        public static readonly string hrmGetSurvey = $"{hrmHost}api/v2/encuestas";
        public static readonly string hrmGetSurveyTemas = $"{hrmHost}api/v2/temas/{{0}}";
        public static readonly string hrmGetSurveyPreguntas = $"{hrmHost}api/v2/preguntas/{{0}}/{{1}}";
        public static readonly string hrmSetSurveyRespuestas = $"{hrmHost}api/v2/respuestas";
        public static readonly string hrmSetSurveyRespuestaSave = $"{hrmHost}api/v2/respuestas/save";

        public static readonly string hrmGetSurveySections = $"{hrmHost}api/v2/temasUsuario/{{0}}/{{1}}";
        public static readonly string hrmGetSurveyQuestions = $"{hrmHost}api/v2/temaPregunta/{{0}}/{{1}}/{{2}}";
        public static readonly string hrmGetSurveyAllQuestions = $"{hrmHost}api/v2/formulario/{{0}}";
        public static readonly string hrmRegisterSurveyQuestions = $"{hrmHost}api/v2/forPreRespuestas";
        public static readonly string hrmResultSurvey = $"{hrmHost}api/v2/calculoRiesgo/{{0}}/{{1}}";
        public static readonly string hrmGetRiesgoSurvey = $"{hrmHost}api/v2/riesgos/{{0}}";
        public static readonly string hrmGetWeightSurvey = $"{hrmHost}api/v2/peso";
        public static readonly string hrmRefreshToken = $"{hrmHost}api/v2/user/token/refresh";

        public static readonly string TermsUri = "https://s3.us-east-2.amazonaws.com/solnovio-web/terminos_y_condiciones.html";
        public static readonly string PrivacyUri = "https://s3.us-east-2.amazonaws.com/solnovio-web/Aviso+de+Privacidad.html";
        public static readonly string UpdAccountUserUri = $"{Environment}account/user";
        public static readonly string UpdAccountUserEHTUri = $"{Environment}account/userEHT";
        /// <summary>
        /// Format {0} with the data to encode as a Code128 image; the value is put in the query as
        /// given.
        /// </summary>
        public static readonly string membershipCodeBarUri = "https://barcode.tec-it.com/barcode.ashx?data={0}&code=Code128&dpi=96&dataseparator=%27%20alt=%27Barcode%20Generator%20TEC-IT%27";
        /// <summary>
        /// The password, username and grant type go as form fields in the body, not in the URL.
        /// </summary>
        public static readonly string EthAdminAuthUri = $"{EhtHost}oauth/token";
        public static readonly string EthRegisterPatientUri = $"{EhtHost}anonymous/patients";
        public static readonly string EhtUserUri = $"{EhtR}rest/principal";
        public static readonly string EhtUserDetailsUri = $"{EhtR}rest/patient/{{0}}/profile/details";
        public static readonly string EhtValidateUri = $"{EhtR}rest/me/verify_email";
        public static readonly string EhtLoginUri = $"{EhtR}rest/login";

        public static readonly string EhtConsultationsUri = $"{EhtR}rest/patient/{{0}}/medical-consultation";
		public static readonly string EhtConsultationsRecordsUri = $"{ClinicHost}api_mc/get_consultation_records/{{0}}";
        public static readonly string EhtConsultationsDetailRecordsUri = $"{ClinicHost}api_mc/get_prescription/{{0}}";

		/// <summary>
		/// Both the id and the access token are filled by string.Format: id in {0}, token in {1}.
		/// </summary>
		public static readonly string RpmTipsUri = $"{RpmHost}monitoring_plans/{{0}}/steps?access_token={{1}}";
        public static readonly string RpmStatementUri = $"{RpmHost}statements/{{0}}?access_token={{1}}";
        public static readonly string GetImageB2B = $"{RpmHost}candidates/{{0}}/branding";
        public static readonly string RpmValidateCode = $"{RpmHost}candidates/validate-code?access_token={{0}}";
        public static readonly string RpmValidateCodeAnonymous = $"{RpmHost}anonymous/validate-code";
        public static readonly string RpmCandidates = $"{RpmHost}candidates/{{0}}";

        public static readonly string ProtocolStepsUri = $"{ClinicHost}api_mc/s3/v2/{{0}}";
        public static readonly string ProtocolStepUri = $"{ClinicHost}api_mc/s3/{{0}}/{{1}}";

        public static readonly string ClinicsAuthUri = $"{ClinicHost}token";
        public static readonly string ClinicsListUri = $"{ClinicHost}api_mc/1.0/getNearClinics";

        public static readonly string ClinicsScheduleUri = $"{ClinicHost}api_mc/1.0/clinics/schedule/{{0}}";
        public static readonly string ClinicsAddressUri = $"{ClinicHost}api_mc/1.0/clinics/address/{{0}}";
        public static readonly string ClinicsBookingUri = $"{ClinicHost}api_mc/1.0/clinics/booking/{{0}}";

        public static readonly string SearchByMail = $"{ClinicHost}api_mc/search_user_mail";
        public static readonly string SearchByUser = $"{ClinicHost}api_mc/search_user_name";
        public static readonly string SearchByName = $"{ClinicHost}api_mc/search_user_params";

        public static readonly string CreateUserEHT = $"{ClinicHost}api_mc/save_user";

        public static readonly string setRefreshFirebase = $"{Environment}notifications/refresh";
        public static readonly string userMail = $"{Environment}account/validation/usernameFamily";

        /// <summary>
        /// Upload goes to one fixed folder id in the contact-center host of the current
        /// environment.
        /// </summary>
        public static readonly string bitrixImageToken = $"{bitrixHost}rest/1/<BITRIX_WEBHOOK_TOKEN>/disk.folder.uploadFile?id=1213";
        public static readonly string DentistPhone = "5555550100";
        public static readonly string DrugStorePhone = "5555550101";
        public static readonly string SolnoVioLogo = "SolnoVio.Images.logo.png";

        public static readonly string createTwilioRoom = $"{Environment}media-channels";
        public static readonly string deleteTwilioRoom = $"{Environment}media-channels/{{0}}";
        public static readonly string createTwilioToken = $"{Environment}media-channels/auth";
        public static readonly string getTwilioCredentials = $"{Environment}media-channels/credentials";

        /// <summary>
        /// {0} is the file identifier whose pre-signed download address is requested.
        /// </summary>
        public static readonly string retrievePresignedUrl = $"{EhtR}rest/medical-test/file/{{0}}";
        public static readonly string updloadFileS3 = $"{EhtR}rest/file";

    }
}
