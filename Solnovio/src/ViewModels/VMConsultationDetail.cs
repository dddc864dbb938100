/*
 * Loads the full record of one consultation and shows a retry dialog when that load fails.
 * LoadData first requests a clinic token and writes it to Mclub.Session, and only then requests
 * the consultation detail. It merges the detail with the summary ConsultationRecord given at
 * construction, adding one medicine per entry of the response's recipe. The view model belongs to
 * either a consultation detail page or a recipe page, and the retry button resets whichever of the
 * two was supplied. LoadData reports the outcome both through its return value (null on failure)
 * and through the public succesDataLoad flag.
 */
using System;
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

namespace SolnoVio.ViewModels
{
    public class VMConsultationDetail : ViewModelMaster
    {
        private ConsultationRecord consultation;
        private PageConsultationDetail parentPage;
        private PageRecipe parentPageRecipe;
        /// <summary>
        /// Cleared at the start of every LoadData call and set to true only after the token call,
        /// the detail call and all parsing have succeeded. If parsing throws, the exception
        /// propagates and the flag stays false.
        /// </summary>
        public bool succesDataLoad;
        private readonly IOperations operServices = new Operations();
        ServicesFactory sf = new ServicesFactory();
        /// <summary>
        /// Each constructor sets only one of the two page references and leaves the other null.
        /// ShowFailLoading relies on this to decide which page to reset.
        /// </summary>
        public VMConsultationDetail(INavigation navigation, ConsultationRecord consultation, PageConsultationDetail pcd) 
        {
            parentPage = pcd;
            this.Navigation = navigation;
            this.consultation = consultation;
        }

        public VMConsultationDetail(INavigation navigation, ConsultationRecord consultation, PageRecipe pcd)
        {
            parentPageRecipe = pcd;
            this.Navigation = navigation;
            this.consultation = consultation;
        }

        /// <summary>
        /// Returns null when either service call reports failure. Otherwise it returns a record
        /// combining the summary fields held since construction with the fetched detail fields and
        /// medicines.
        /// </summary>
        public async Task<ConsultationDetailRecord> LoadData()
        {
            ConsultationDetailRecord cdr = null;
            succesDataLoad = false;
            var clinicServiceToken = await operServices.GetClinicsToken();
            if (clinicServiceToken.success)
            {
                // The token is stored in the shared session before the detail request is made, so
                // it must succeed first.
                Mclub.Session.tokenClinic = (string)clinicServiceToken.data["access_token"];

                var task = await operServices.GetConsultationsDetailRecords(consultation.consultaId);
                if (task.success)
                {
                    
                    // Only the first element of data.consulta is read. An empty array throws here,
                    // and a missing field makes its .ToString() call below throw, because JObject
                    // indexing returns null for absent keys.
                    JToken d = task.data["data"]["consulta"][0];
                    // Fields that the list screen already had (date, doctor, ids, diseases) come
                    // from the summary record. The rest come from the detail response.
                    cdr = new ConsultationDetailRecord()
                    {
                        fecha = consultation.fecha,
                        userId = consultation.userId,
                        nombreMedico = consultation.nombreMedico,
                        apPatMedico = consultation.apPatMedico,
                        consultaId = consultation.consultaId,
                        cedula = consultation.cedula,
                        medicoId = consultation.medicoId,
                        enfermedades = consultation.enfermedades,


                        direccion= d["direccion"].ToString(),
                        clinicaId = d["clinicaId"].ToString(),
                        problemaPresentado = d["problemaPresentado"].ToString(),
                        latitud = d["latitud"].ToString(),
                        longitud = d["longitud"].ToString(),
                        analisis = d["analisis"].ToString(),
                        observacionesGrales = d["observacionesGrales"].ToString(),
                        observaciones = d["observaciones"].ToString(),
                        clinica = d["clinica"].ToString()

                    };
                    // Each element of recipe.medicines becomes one ConsultationMedicine, appended
                    // in response order.
                    foreach (JToken e in d["recipe"]["medicines"])
                    {
                        ConsultationMedicine cm = new ConsultationMedicine()
                        {
                            clave = e["clave"].ToString(),
                            frecuencia = e["frecuencia"].ToString(),
                            dosisClave = e["dosisClave"].ToString(),
                            indicaciones = e["indicaciones"].ToString(),
                            dosis = e["dosis"].ToString(),
                            duracionFrec = e["duracionFrec"].ToString(),
                            dosisSKU = e["dosisSKU"].ToString(),
                            concentracionSKU = e["concentracionSKU"].ToString(),
                            nombreClave = e["nombreClave"].ToString(),
                            comercialClave = e["comercialClave"].ToString(),
                            presentacionClave = e["presentacionClave"].ToString(),
                            frecuenciaFrec = e["frecuenciaFrec"].ToString(),
                            via = e["via"].ToString(),
                            presentacionSKU = e["presentacionSKU"].ToString(),
                            nombreSKU = e["nombreSKU"].ToString(),
                            cantidadSKU = e["cantidadSKU"].ToString(),
                            cantidadClave = e["cantidadClave"].ToString(),
                            comercialSKU = e["comercialSKU"].ToString(),
                            duracion = e["duracion"].ToString(),
                            descripcionClave= e["descripcionClave"].ToString(),
                            unidadMedidaClave= e["unidadMedidaClave"].ToString(),
                            SKU = e["SKU"].ToString(),
                            consultaId= e["consultaId"].ToString()
                        };

                        cdr.recipe.Add(cm);
                    }

                    
                    
                    succesDataLoad = true;
                }
            }
            // A null result means the token or detail call failed. A caller can also check
            // succesDataLoad.
            return cdr;
        }

        /// <summary>
        /// The popup is pushed first and its button handlers are attached afterwards, on button2
        /// (exit) and button1 (retry).
        /// </summary>
        public async Task ShowFailLoading()
        {
            InfoGeneralDialog welcomeDialog = new InfoGeneralDialog("Revisa tu consulta", "Por el momento no pudimos leer la información de la consulta. Por favor inténtalo nuevamente", "Salir", "Reintentar", Navigation);
           
                await PopupNavigation.Instance.PushAsync(welcomeDialog, true);
          
            var buttonGoToHome = new TapGestureRecognizer();
            // Exit closes the popup and then pops the current page off the navigation stack,
            // returning to the previous screen.
            buttonGoToHome.Command = new Command(async () =>
            {
                await PopupNavigation.Instance.PopAsync(true);
                await Navigation.PopAsync();
                
               
            });
            welcomeDialog.button2.GestureRecognizers.Add(buttonGoToHome);

            var buttonRetry = new TapGestureRecognizer();
            // Retry closes the popup and hands control back to the owning page through Reset. Only
            // one branch can run, since only one page reference is set.
            buttonRetry.Command = new Command(async () =>
            {
             
                    await PopupNavigation.Instance.PopAsync(true);
                    if (parentPage != null)
                    {
                        parentPage.Reset();
                    }
                    else if (parentPageRecipe != null)
                    {
                        parentPageRecipe.Reset();
                    }
                
                
            });
            welcomeDialog.button1.GestureRecognizers.Add(buttonRetry);
        }
        

    }

    

}
