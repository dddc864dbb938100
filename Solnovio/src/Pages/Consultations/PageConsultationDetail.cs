/*
 * Builds a read-only detail screen for one consultation. The constructor sets up a
 * VMConsultationDetail as the binding context and calls Reset. Reset creates an empty scrollable
 * stack and passes it to Init, which schedules ScreenBuilder on the main thread. ScreenBuilder
 * shows a loading dialog while the view model fetches the detail record, then either lets the view
 * model report the failure or fills the stack. Filling follows a fixed order: a map with a clinic
 * pin, then labelled sections for date, doctor, licence, diagnosis, treatment and observations,
 * then a numbered prescription list. An empty value or the string "0" is treated as missing and
 * shown as fallback text.
 */
using System;
using Acr.UserDialogs;
using SolnoVio.Helpers;
using SolnoVio.ViewModels;
using SolnoVio.Implementations;
using Xamarin.Forms.Maps;
using Xamarin.Forms;
using SolnoVio.Models.Consultation;
using System.Threading.Tasks;
using System.Globalization;

namespace SolnoVio.Pages.Consultations
{
    public class PageConsultationDetail : ContentPage
    {
        /// <summary>
        /// Outer container that becomes the page Content; each call to Reset replaces it with a new
        /// instance, so earlier controls are dropped rather than cleared.
        /// </summary>
        StackLayout bgLayout;
        /// <summary>
        /// View model that loads the detail data; ScreenBuilder reads its succesDataLoad flag after
        /// each LoadData to decide whether to build or report failure.
        /// </summary>
        VMConsultationDetail bind;
        ConsultationRecord consultation;
      
        public PageConsultationDetail(ConsultationRecord consultation, bool showMap)
        {
            Title = "Detalle de Consulta";
            this.consultation = consultation;
            // The view model must exist before Reset, because the build path started there awaits
            // bind.LoadData.
            bind = new VMConsultationDetail(Navigation, consultation, this);
            BindingContext = bind;
            Reset();
        }

        public void Reset()
        {
            bgLayout = new StackLayout();
            var slRoot = new StackLayout
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand
            };
            bgLayout.Children.Add(new ScrollView
            {
                Content = slRoot,
            });

            // Init only schedules the build and returns at once, so Content is set to the
            // still-empty layout first and the sections appear once the data has loaded.
            Init(slRoot);

            Content = bgLayout;
        }

        /// <summary>
        /// Seccion de funciones que dan fomrato a la pagina
        /// </summary>
        #region screenBuilder
        //construye la pagina
        private void Init(StackLayout slRoot)
        {
            // Posting to the main thread keeps the awaited load and all control creation on the UI
            // thread.
            Device.BeginInvokeOnMainThread(async () =>
            {
                await ScreenBuilder(slRoot);
                
            });
        }

        /// <summary>
        /// Awaits the view model's load between showing and hiding the loading dialog, and builds
        /// content only if the view model flagged success. On failure nothing is added to slRoot,
        /// and the page stays an empty scroll view. The returned value is always null; the real
        /// result is the controls added to slRoot.
        /// </summary>
        public async Task<StackLayout> ScreenBuilder(StackLayout slRoot)
        {

            UserDialogs.Instance.ShowLoading();
            var data = await bind.LoadData();
            UserDialogs.Instance.HideLoading();
            if (!bind.succesDataLoad)
            {
                await bind.ShowFailLoading();
            }
            else
            {
                ConsultBuid(data, slRoot);
            }

            return null;
        }

        private void ConsultBuid(ConsultationDetailRecord d, StackLayout slRoot)
        {
            // The map is added first so it sits above the text block; info then holds every label
            // inside 15 units of padding.
            MapBuilder(d, slRoot);

            // datos de la consulta
            var info = new StackLayout { HorizontalOptions = LayoutOptions.FillAndExpand, Padding = 15 };
            slRoot.Children.Add(info);

            Label lblDateTitle = new Label { Text = "Fecha" };
            lblDateTitle.TextColor = ColorManager.UXGray;
            lblDateTitle.FontAttributes = FontAttributes.Bold;
            var txtDate = lblDateTitle;
            info.Children.Add(txtDate);
            
            Label lblDate = new Label { Text = d.fecha.ToString("dd/MM/yyyy") };
            lblDate.TextColor = ColorManager.UXGray;
            lblDate.Margin = new Thickness(0, 0, 0, 15);
            var txtDateValue = lblDate;
            info.Children.Add(txtDateValue);

            Label lblDoctorTitle = new Label { Text = "Atendido por" };
            lblDoctorTitle.TextColor = ColorManager.UXGray;
            lblDoctorTitle.FontAttributes = FontAttributes.Bold;
            var txtDoctor = lblDoctorTitle;
            info.Children.Add(txtDoctor);
            
            Label lblDoctorValue = new Label { Text = $"{d.nombreMedico} {d.apPatMedico}"};
            lblDoctorValue.TextColor = ColorManager.UXGray;
            var txtDoctorValue = lblDoctorValue;
            info.Children.Add(txtDoctorValue);

            // A missing licence number shows the placeholder text instead of leaving an empty
            // line.
            Label lblMedicalLicenseValue = new Label { Text = (string.IsNullOrEmpty(d.cedula)) ? "XXXXXXX" : d.cedula };
            lblMedicalLicenseValue.TextColor = ColorManager.UXGray;
            lblMedicalLicenseValue.Margin = new Thickness(0, 0, 0, 15);
            var txtMedicalLicenseValue = lblMedicalLicenseValue;
            info.Children.Add(txtMedicalLicenseValue);

            // Joins the diagnoses with commas, so ["A", "B"] gives "A, B". With an empty list the
            // string stays empty, and the whole diagnosis section, title included, is left out.
            string Disease = "";
            for(var i = 0; i < d.enfermedades.Count; i++)
            {
                Disease += (i == 0 ? "" : ", ") + d.enfermedades[i];
            }

            if(!string.IsNullOrEmpty(Disease))
            {
                Label lblDagTitle = new Label { Text = "Diagnóstico" };
                lblDagTitle.TextColor = ColorManager.UXGray;
                lblDagTitle.FontAttributes = FontAttributes.Bold;
                var txtDiagnosticTitle = lblDagTitle;
                info.Children.Add(txtDiagnosticTitle);

                Label lblDag = new Label { Text = (string.IsNullOrEmpty(Disease)) ? "Sin diagnóstico" : Disease };
                lblDag.TextColor = ColorManager.UXGray;
                lblDag.Margin = new Thickness(0, 0, 0, 15);
                var txtDiagnosticValue = lblDag;
                info.Children.Add(txtDiagnosticValue);
            }

            Label lblTreatmentTitle = new Label { Text = "Tratamiento" };
            lblTreatmentTitle.TextColor = ColorManager.UXGray;
            lblTreatmentTitle.FontAttributes = FontAttributes.Bold;
            var txtTreatmentTitle = lblTreatmentTitle;
            info.Children.Add(txtTreatmentTitle);
            
            // Treatment text comes from observacionesGrales; empty or "0" shows "No especificado".
            Label lblTreatment = new Label { Text = (string.IsNullOrEmpty(d.observacionesGrales) || d.observacionesGrales == "0") ? "No especificado" : d.observacionesGrales};
            lblTreatment.TextColor = ColorManager.UXGray;
            lblTreatment.Margin = new Thickness(0, 0, 0, 15);
            var txtTreatmentValue = lblTreatment;
            info.Children.Add(txtTreatmentValue);

            Label lblObsTitle = new Label { Text = "Observaciones" };
            lblObsTitle.TextColor = ColorManager.UXGray;
            lblObsTitle.FontAttributes = FontAttributes.Bold;
            var txtObservationsTitle = lblObsTitle;
            info.Children.Add(txtObservationsTitle);
            
            Label lblObs = new Label { Text = (string.IsNullOrEmpty(d.observaciones) || d.observaciones == "0") ? "Sin observaciones" : d.observaciones};
            lblObs.TextColor = ColorManager.UXGray;
            lblObs.Margin = new Thickness(0, 0, 0, 15);
            var txtObservationsValue = lblObs;
            info.Children.Add(txtObservationsValue);

            // Medications are appended inside info, so they share its padding and follow the
            // observations.
            MedBuilder(d,info);
        }

        /// <summary>
        /// Lists each recipe entry that has a usable name as a numbered grid row. Column 0 holds
        /// the number, and column 1 holds a stack with the upper-cased name and a dosage line.
        /// count advances only for entries that are shown, so numbers and rows stay consecutive
        /// even when entries are skipped.
        /// </summary>
        public void MedBuilder(ConsultationDetailRecord d, StackLayout slRoot)
        {
            // Set on the first shown entry so that the title and the grid are added to slRoot
            // exactly once; with no usable entries, neither appears.
            bool flag = false;

            Grid grdMedications = new Grid();
            BuilderExtension.Grid_AddColums(30, 1, grdMedications);
            BuilderExtension.Grid_AddColums(new int[] { 1 }, grdMedications);
            int count = 1;

            for(int i = 0; i < d.recipe.Count; i++)
            {

                string medication = null;

              // The commercial name takes priority. The generic name is used only when the
              // commercial one is "0". If both are "0", medication stays null and the entry is
              // skipped.
              if(d.recipe[i].comercialSKU != "0")
                {
                    medication = d.recipe[i].comercialSKU;
                }else if(d.recipe[i].nombreSKU != "0")
                {
                    medication = d.recipe[i].nombreSKU;
                }

                if(!string.IsNullOrEmpty(medication))
                {
                    if(!flag)
                    {
                        flag = true;

                        Label lblComcTitle = new Label { Text = "Prescripción médica", FontAttributes = FontAttributes.Bold };
                        lblComcTitle.TextColor = ColorManager.UXGray;
                        slRoot.Children.Add(lblComcTitle);
                        slRoot.Children.Add(grdMedications);
                    }

                    Label lblMedInc = new Label() { Text = count.ToString() + ".-", FontAttributes = FontAttributes.Bold };
                    lblMedInc.TextColor = ColorManager.UXGray;
                    // Row index is count - 1, so the first shown entry lands in row 0.
                    grdMedications.Children.Add(lblMedInc,0 , count - 1);

                    StackLayout slMedicationDetail = new StackLayout { HorizontalOptions = LayoutOptions.FillAndExpand };
                    grdMedications.Children.Add(slMedicationDetail,1, count - 1);

                    Label lblMedication = new Label() { Text = medication.ToUpper(), FontAttributes = FontAttributes.Bold };
                    lblMedication.TextColor = ColorManager.UXGray;
                    slMedicationDetail.Children.Add(lblMedication);

                    // For example, dosis "1", dosisSKU "tableta", frecuencia "8" and
                    // frecuenciaFrec "horas" give "1 tableta cada 8 horas"; a frequency of 0 gives
                    // "1 tableta - dosis única" instead.
                    string recipe = (d.recipe[i].dosis + " " +
                                    d.recipe[i].dosisSKU +
                                    (Convert.ToInt32(d.recipe[i].frecuencia) == 0 ? " - dosis única" : " cada " + d.recipe[i].frecuencia + " " + d.recipe[i].frecuenciaFrec));

                    // Duration is added only for repeated doses. duracion "7" with duracionFrec
                    // "días" adds " durante 7 días", while 0 adds " por tiempo indefinido"; a
                    // single dose gets no duration text.
                    if( Convert.ToInt32(d.recipe[i].frecuencia) != 0)
                        recipe += (Convert.ToInt32(d.recipe[i].duracion) == 0) ? " por tiempo indefinido" : " durante " + d.recipe[i].duracion + " " + d.recipe[i].duracionFrec;

                    Label lblDesc = new Label { Text =recipe };
                    lblDesc.TextColor = ColorManager.UXGray;
                    slMedicationDetail.Children.Add(lblDesc);

                    count++;
                }
            }
        }

        /// <summary>
        /// Adds a 200-high map centred on the clinic with one pin, inside its own full-width stack
        /// so it takes the top of slRoot.
        /// </summary>
        public void MapBuilder(ConsultationDetailRecord d, StackLayout slRoot)
        {
            StackLayout sl = new StackLayout { HorizontalOptions = LayoutOptions.FillAndExpand, WidthRequest = 130 };
            slRoot.Children.Add(sl);

            // Fallback centre used when the record has no coordinates; the map still renders, and
            // a toast says the exact location could not be obtained.
            Position point = new Position(19.408114, -99.1665245);

            // Coordinates are parsed only when d is non-null and neither value equals its zero
            // literal; any other text that is not a number makes Double.Parse throw.
            if(d != null && d.latitud != "0.0" && d.longitud != "0,0")
            {
                // Double.Parse uses the invariant culture, so the decimal separator it accepts
                // does not depend on device settings.
                point = new Position(Double.Parse(d.latitud, CultureInfo.InvariantCulture), Double.Parse(d.longitud, CultureInfo.InvariantCulture));
            }
            else
            {
                UserDialogs.Instance.Toast("No se pudo obtener la ubicación exacta de la clinica");
            }

            // The visible region is a 0.3 mile radius around the point, and the user's own
            // location is not drawn.
            Map map = new Map(MapSpan.FromCenterAndRadius(point, Distance.FromMiles(0.3)))
            {
                IsShowingUser = false,
                HeightRequest = 200,
                HorizontalOptions = LayoutOptions.FillAndExpand,
            };

            // The pin's address and label fall back to generic medical-centre text when the record
            // field is empty or "0".
            Pin pin = new Pin
            {
                Position = point,
                Address = (string.IsNullOrEmpty(d.direccion) || d.direccion == "0" ) ? "Centro Médico" : d.direccion ,
                Label = (string.IsNullOrEmpty(d.clinica) || d.clinica == "0" ) ? "CENTRO MÉDICO" : d.clinica
            };
            map.Pins.Add(pin);

            sl.Children.Add(map);
        }

        #endregion
    }
}
