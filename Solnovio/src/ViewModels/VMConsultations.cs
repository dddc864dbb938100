/*
 * Builds the current user's consultation list, newest first, and shows the empty and failure
 * dialogs for that screen. LoadData requests a clinic token and stores it in Mclub.Session before
 * requesting consultations for the user's ehtId. It maps each entry to a ConsultationRecord with a
 * deduplicated disease list. On failure it returns an empty list just as it does when there are no
 * consultations, so succesDataLoad is what tells the two apart. Both dialog methods push the popup
 * first and attach their tap handlers afterwards.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Xamarin.Forms;
using SolnoVio.Models.Consultation;
using SolnoVio.Models;
using SolnoVio.Implementations;
using SolnoVio.Helpers;
using Acr.UserDialogs;
using SolnoVio.AlertDialogs;
using Rg.Plugins.Popup.Services;
using System.Web;
using System.Net.Http;
using Newtonsoft.Json.Linq;
using SolnoVio.Pages.Consultations;
using SolnoVio.Interfaces;
using SolnoVio.Pages.Tabbed;

namespace SolnoVio.ViewModels
{
    public class VMConsultations : ViewModelMaster
    {
        private PageConsultations parentPage;
        /// <summary>
        /// Cleared at the start of LoadData and set to true only after both service calls succeed.
        /// It stays true when the response holds no consultations.
        /// </summary>
        public bool succesDataLoad;
        private readonly IOperations operServices = new Operations();
        ServicesFactory sf = new ServicesFactory();
        public VMConsultations(INavigation navigation, PageConsultations parentPage) 
        {
            this.parentPage = parentPage;
            this.Navigation = navigation;
        }

        public async Task<List<ConsultationRecord>> LoadData()
        {
            List<ConsultationRecord> consultations = new List<ConsultationRecord>();
            succesDataLoad = false;
            var clinicServiceToken = await operServices.GetClinicsToken();
            if (clinicServiceToken.success)
            {
                Mclub.Session.tokenClinic = (string)clinicServiceToken.data["access_token"];

                var task = await operServices.GetConsultationsRecords(Mclub.Session.CurrentUser.ehtId);
                if (task.success)
                {
                    // A missing consultations key is treated as an empty result, not a failure.
                    if (task.data["data"]["consultations"] != null) { 
                        foreach (JToken c in task.data["data"]["consultations"])
                        {
                            ConsultationRecord cr = new ConsultationRecord()
                            {
                                fecha = Accesibility.GetDateTime(c["fecha"].ToString()),
                                userId = c["userId"].ToString(),
                                nombreMedico = c["nombreMedico"].ToString(),
                                apPatMedico = c["apPatMedico"].ToString(),
                                consultaId = c["consultaId"].ToString(),
                                cedula = c["cedula"].ToString(),
                                medicoId = c["medicoId"].ToString()
                            };


                            consultations.Add(cr);
                            // Diseases are read only when enfermedades is a JSON object; any other
                            // shape falls back to an empty array. Empty names and names already
                            // present are skipped, so ["Asma", "Asma", ""] yields ["Asma"].
                            foreach (JToken x in (c["enfermedades"] as JObject)?["enfermedad"] ?? new JArray())
                            {
                                String currentE = x["nombre"].ToString();
                                if (!String.IsNullOrEmpty(currentE) && !cr.enfermedades.Contains(currentE))
                                {
                                    cr.enfermedades.Add(currentE);
                                }
                            }
                        }
                    }
                    // Comparing y to x orders the list by fecha descending, so the most recent
                    // consultation comes first.
                    consultations.Sort(delegate (ConsultationRecord x, ConsultationRecord y) {
                        return y.fecha.CompareTo(x.fecha);
                    });
                    succesDataLoad = true;
                }
            }
            return consultations;
        }

        /// <summary>
        /// Only button1 has a label ("Entendido"). Tapping it closes the popup and pushes a new
        /// PageHome onto the stack.
        /// </summary>
        public async Task ShowEmptyLoading()
        {
            InfoGeneralDialog welcomeDialog = new InfoGeneralDialog("Aún no tienes consultas", "No tienes ninguna consulta registrada. Cuando tengas consultas, se mostrarán en esta sección", null, "Entendido", Navigation);
            await PopupNavigation.Instance.PushAsync(welcomeDialog, true);
            var buttonGoToHome = new TapGestureRecognizer();
            buttonGoToHome.Command = new Command(async () =>
            {
                
                await PopupNavigation.Instance.PopAsync(true);
                await Navigation.PushAsync(new PageHome());
            });
            welcomeDialog.button1.GestureRecognizers.Add(buttonGoToHome);

        }

        public async Task ShowFailLoading()
        {
            InfoGeneralDialog welcomeDialog = new InfoGeneralDialog("Revisa tus consultas", "Por el momento no pudimos leer la información de tus consultas. Por favor inténtalo nuevamente", "Salir", "Reintentar", Navigation);
            await PopupNavigation.Instance.PushAsync(welcomeDialog, true);
            var buttonGoToHome = new TapGestureRecognizer();
            // Exit closes the popup and pushes a new PageHome, rather than popping back to an
            // earlier page.
            buttonGoToHome.Command = new Command(async () =>
            {
                
                await PopupNavigation.Instance.PopAsync(true);
                await Navigation.PushAsync(new PageHome());
            });
            welcomeDialog.button2.GestureRecognizers.Add(buttonGoToHome);

            var buttonRetry = new TapGestureRecognizer();
            // Retry hands control back to the page through Reset, which is expected to start
            // loading again.
            buttonRetry.Command = new Command(() =>
            {
                this.parentPage.Reset(); 
            });
            welcomeDialog.button1.GestureRecognizers.Add(buttonRetry);
         
        }
    }

    

}
