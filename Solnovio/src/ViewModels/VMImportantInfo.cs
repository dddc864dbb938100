/*
 * Finishes the health survey once the user accepts the terms. It checks connectivity, fetches the
 * risk results for the current survey number, and builds a protocol request from the first
 * result's diseases and risks. It then fetches the weight assessment, assigns a monitoring
 * protocol (falling back to a fixed default), stores everything on the session user, caches it for
 * owners, records the protocol and survey number remotely, and opens the home page with the
 * results. One loading dialog is hidden and reshown with new text between stages.
 */
using System;
using Xamarin.Forms;
using System.Threading.Tasks;
using System.Runtime.CompilerServices;
using Plugin.FacebookClient;
using SolnoVio.Pages.HealthSurvey;
using SolnoVio.Pages.Tabbed;
using Plugin.Share;
using Plugin.Share.Abstractions;
using Acr.UserDialogs;
using SolnoVio.Implementations;
using SolnoVio.Helpers;
using System.Collections.Generic;
using SolnoVio.Models;
using Newtonsoft.Json.Linq;
using SolnoVio.Interfaces;

namespace SolnoVio.ViewModels
{
    public class VMImportantInfo : ViewModelMaster
    {
        public VMImportantInfo(INavigation navigation)
        {
            this.Navigation = navigation;
            LoadDefault();
        }

        Command commandBack;
        public const string CommandBackPropertyName = "CommandBack";
        public Command CommandBack
        {
            get
            {
                return commandBack ?? (commandBack = new Command(async () => await
                    ExecuteCommandBack()));
            }
        }

        /// <summary>
        /// Bound to the terms switch; without it ExecuteCommandNext only shows a toast.
        /// </summary>
        private bool isToggledTerms;
        public const string IsToggledTermsPropertyName = "IsToggledTerms";
        public bool IsToggledTerms
        {
            get { return isToggledTerms; }
            set
            {
                isToggledTerms = value;
            }
        }

        Command commandNext;
        public const string CommandNextPropertyName = "CommandNext";
        public Command CommandNext
        {
            get
            {
                return commandNext ?? (commandNext = new Command(async () => await
                    ExecuteCommandNext()));
            }
        }

        private readonly IOperations operServices = new Implementations.Operations();
        /// <summary>
        /// Used only for the connectivity check before any remote call.
        /// </summary>
        private ServicesFactory sf = new ServicesFactory();

        public void LoadDefault()
        {

        }

        async Task ExecuteCommandBack()
        {
            await Navigation.PopAsync(); 
        }

        /// <summary>
        /// Runs the survey completion steps in a fixed order: results, then weight, then protocol,
        /// then saving; each later stage reads state set by earlier ones.
        /// </summary>
        async Task ExecuteCommandNext()
        {
            UserDialogs.Instance.ShowLoading("");
            // Offline use stops here with an alert, and the loading dialog is hidden first so it
            // does not stay over the alert.
            if (!await sf.IsConnected())
            {
                UserDialogs.Instance.HideLoading();
                await Xamarin.Forms.Application.Current.MainPage.DisplayAlert("Precaución", MelvetoException.NoConection.Message, "Aceptar");
                return;
            }

            if (isToggledTerms)
            {
                var usr = Melveto.Session.CurrentUser;

                //---- Obtiene RESULTADOS para elaborar el PLAN -----
                OperResult<JObject> operr = await operServices.getRiesgoSurvey(Convert.ToInt32(Melveto.Session.Encuesta.num_encuesta));
                if (!operr.success)
                {
                    UserDialogs.Instance.HideLoading();
                    UserDialogs.Instance.Toast("Error al guardar el cuestionario, intente de nuevo");
                    return;
                }
                // The results are read from the "get" array of the response and mapped to
                // Resultado objects.
                JArray resultWrap = (JArray)operr.data["get"];
                List<Resultado> resultados = resultWrap.ToObject<List<Resultado>>();

                //---- Construir objeto para enfermedades ---------- 
                String gender = Convert.ToInt32(Melveto.Session.CurrentUser.edad) < 12 ? "N" : Melveto.Session.CurrentUser.genero; 
                // Gender is sent as "N" for users under 12 and as the stored gender otherwise; the
                // two lists collect the disease ids and risks for the protocol request.
                List<object> enfer = new List<object>();
                List<object> riesgo = new List<object>();

                object request;
                if (resultados.Count > 0)
                {
                    // Only the first result entry feeds the protocol request, while the full list
                    // is still stored and passed to the home page.
                    Resultado result = resultados[0];
                    if (result.enfermedades.Count > 0)
                    {
                        foreach (Enfermedade enfermedad in result.enfermedades)
                        {
                            // Diseases with an empty id are skipped.
                            if (!String.IsNullOrEmpty(enfermedad.id_enfermedad))
                            {                               
                                enfer.Add(new
                                {
                                    id_enfermedad = enfermedad.id_enfermedad
                                });
                            }
                        }
                    }
                    if (result.riesgos.Count > 0)
                    {
                        foreach (Riesgo item in result.riesgos)
                        {
                            // Risks with id 0 are skipped; an empty tipo_mensaje is sent as
                            // "bajo", and other values are lowercased, so "Alto" becomes "alto".
                            if (item.id_enfermedad != 0)
                            {
                                riesgo.Add(new
                                {
                                    id_enfermedad = item.id_enfermedad,
                                    tipo_de_riesgo = String.IsNullOrEmpty(item.tipo_mensaje) ? "bajo" : item.tipo_mensaje.ToLower()
                                });
                            }
                        }
                    }

                    // With results, the request carries both lists and gender; with none, it
                    // carries only gender.
                    request = new { enfermedades = enfer, riesgos = riesgo, gender = gender };
                }
                else
                {
                    request = new { gender = gender };
                }
           
                //---- Evaluar peso  ---- 
                Peso weight = new Peso();
                // Hiding and showing again swaps the loading text for the next stage.
                UserDialogs.Instance.HideLoading();
                UserDialogs.Instance.ShowLoading("¡Gracias por contestar tu encuesta de salud!\nEstamos analizando tu peso");
                OperResult<JObject> operw = await operServices.getWeightSurvey();
                // A failed weight call leaves the user's weightResults unchanged.
                if (operw.success)
                {
                    weight.risk = (String)operw.data["data"]["risk"];
                    weight.color = (String)operw.data["data"]["color"];
                    weight.title = (String)operw.data["data"]["title"];
                    weight.message = (String)operw.data["data"]["message"];

                    Melveto.Session.CurrentUser.weightResults = weight;
                }

                //---- Asignar PLAN ----
                UserDialogs.Instance.HideLoading();
                UserDialogs.Instance.ShowLoading("¡Estamos evaluando los riesgos y enfermedades identificados para personalizar tu protocolo de salud!");
                OperResult<JObject> operp = await operServices.AssignProtocol(request);
                // A failed protocol assignment still sets a protocol, with the fixed default id
                // and name, so the steps below always have a monitoringPlanId.
                if (operp.success)
                {
                    Melveto.Session.CurrentUser.protocol = new Models.Protocol
                    {
                        monitoringPlanId = (String)operp.data["monitoringPlanId"],
                        nombre = (String)operp.data["nombre"]
                    };
                }
                else
                {
                    Melveto.Session.CurrentUser.protocol = new Models.Protocol
                    {
                        monitoringPlanId = "105",
                        nombre = "Default"
                    };
                }
                                

                // Both branches store the results on the session user, but only the owner also
                // records the survey number and refreshes the 25-hour cache.
                if (Melveto.Session.IsOwner)
                {
                    Melveto.Session.CurrentUser.healthResults = resultados;
                    Melveto.Session.CurrentUser.encuestaId = Melveto.Session.Encuesta.num_encuesta;
                    Melveto.Cache.SetCachedObject(CacheKeys.User, Melveto.Session.CurrentUser, 25 * 3600); // 25h
                }
                else
                {
                    Melveto.Session.CurrentUser.healthResults = resultados;
                }


                //----- Set plan set concretar encuesta -----
                await operServices.SetProtocol(Melveto.Session.CurrentUser.protocol.monitoringPlanId);
                var request2 = new
                {
                    encuestaId = Melveto.Session.Encuesta.num_encuesta
                };
                await operServices.UpdateUserAccount(request2);



                // Resetting this static flag makes the results view show again for the new survey.
                PageResults.ShowedOnce = false;
                await Navigation.PushAsync(new SolnoVio.Pages.Tabbed.PageHome(true, resultados));
            }
            else
            {
               UserDialogs.Instance.Toast(" Debe aceptar los términos y condiciones");
            }
            // Hides the dialog from the start of the method after either branch; early returns
            // above hide it themselves.
            UserDialogs.Instance.HideLoading();
        }
    }
}
