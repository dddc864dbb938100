/*
 * Shows the prescription for one consultation. The constructor creates the view model and calls
 * Reset. Reset builds a fresh scrolling layout and queues ScreenBuilder on the main thread.
 * ScreenBuilder loads the consultation detail through the view model while a loading dialog is
 * shown. On success MedBuilder fills the layout with numbered medication rows; on failure the view
 * model's failure display runs.
 */
using System;
using System.Threading.Tasks;
using Xamarin.Essentials;
using Xamarin.Forms;

using SolnoVio.Implementations;
using SolnoVio.Helpers;
using SolnoVio.Models.Consultation;
using SolnoVio.ViewModels;
using Acr.UserDialogs;

namespace SolnoVio.Pages.Consultations
{
    public class PageRecipe : ContentPage
    {
        private VMConsultationDetail bind;
        private ConsultationRecord consultation;

        public PageRecipe(ConsultationRecord consultation)
        {
            this.Title = "Receta";
            this.consultation = consultation;

            // The view model must exist before Reset runs, because ScreenBuilder reads it through
            // bind.
            this.bind = new VMConsultationDetail(this.Navigation, this.consultation, this);
            this.BindingContext = bind;

            Reset();
        }

        StackLayout bgLayout = new StackLayout();
        public void Reset()
        {
            // A new layout on every call means a repeated Reset replaces the old content instead
            // of appending to it.
            bgLayout = new StackLayout();

            StackLayout slRoot = new StackLayout
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand,
                Padding = 15
            };

            bgLayout.Children.Add(new ScrollView
            {
                Content = slRoot
            });

            Init(slRoot);

            // Content is assigned at once, so the page shows an empty scroll area until the queued
            // load fills slRoot.
            this.Content = bgLayout;
        }

        void Init(StackLayout slRoot)
        {
            // Init does not await the queued lambda, so Reset and the constructor return before
            // any data is loaded.
            Device.BeginInvokeOnMainThread(async () => await ScreenBuilder(slRoot));
        }


        public async Task<StackLayout> ScreenBuilder(StackLayout slRoot)
        {
            UserDialogs.Instance.ShowLoading("");

            var consultas = await bind.LoadData();

            // The dialog is hidden before the success flag is checked, so it closes on both
            // outcomes.
            UserDialogs.Instance.HideLoading();

            if (!bind.succesDataLoad)
            {
                await bind.ShowFailLoading();
            }
            else
            {
                MedBuilder(consultas, slRoot);
            }

            // The result is always null, and Init ignores it.
            return null;
        }
        public void MedBuilder(Models.Consultation.ConsultationDetailRecord d, StackLayout slRoot)
        {
            bool mostradoenceabezado = false;
            Grid grid1 = new Grid();
            BuilderExtension.Grid_AddColums(30f, 1, grid1);
            BuilderExtension.Grid_AddColums(new int[] { 1 }, grid1);
            // ind is the 1-based display number, and ind - 1 is the grid row. It advances only for
            // items that have a product, so skipped items leave no gaps. For example, items [A, no
            // product, B] become rows 0 and 1, labelled "1.-" and "2.-".
            int ind = 1;
            for (int i = 0; i < d.recipe.Count; i++)
            {
                string producto = null;
                // "0" marks an absent name, and the commercial name is preferred. When both are
                // "0", producto stays null and the item is skipped.
                if (d.recipe[i].comercialSKU != "0")
                {
                    producto = d.recipe[i].comercialSKU;
                }
                else if (d.recipe[i].nombreSKU != "0")
                {
                    producto = d.recipe[i].nombreSKU;
                }
                
                if (!string.IsNullOrEmpty(producto))
                {
                    // The header and the grid are added only once, at the first shown item, so the
                    // grid always sits directly below the header.
                    if (!mostradoenceabezado)
                    {
                        mostradoenceabezado = true;
                        Label lbl4 = new Label
                        {
                            Text = "Prescripción médica",
                            FontAttributes = FontAttributes.Bold
                        };
                        lbl4.TextColor = ColorManager.UXGray;
                        slRoot.Children.Add(lbl4);
                        slRoot.Children.Add(grid1);
                    }

                    Label lbl4_ = new Label
                    {
                        Text = ind.ToString() + ".-",
                        FontAttributes = FontAttributes.Bold
                    };
                    lbl4_.TextColor = ColorManager.UXGray;

                    grid1.Children.Add(lbl4_, 0, ind - 1);
                    StackLayout sl4 = new StackLayout
                    {
                        HorizontalOptions = LayoutOptions.FillAndExpand
                    };
                    grid1.Children.Add(sl4, 1, ind - 1);


                    Label lbl42 = new Label
                    {
                        Text = producto.ToUpper(),
                        FontAttributes = FontAttributes.Bold,
                    };
                    lbl42.TextColor = ColorManager.UXGray;
                    sl4.Children.Add(lbl42);

                    // With dosis "1", dosisSKU "tableta", frecuencia "8" and frecuenciaFrec
                    // "horas", this gives "1 tableta cada 8 horas". A frecuencia of 0 gives "1
                    // tableta - dosis única".
                    string textomedicamento = d.recipe[i].dosis + " " +d.recipe[i].dosisSKU+ (Convert.ToInt32(d.recipe[i].frecuencia) == 0 ? " - dosis única" : " cada " + d.recipe[i].frecuencia + " " + d.recipe[i].frecuenciaFrec);
                    // Duration is appended only to repeated doses. A duracion of 7 with "días"
                    // adds " durante 7 días", and 0 adds " por tiempo indefinido".
                    if (Convert.ToInt32(d.recipe[i].frecuencia) != 0)
                    {
                        textomedicamento +=( Convert.ToInt32(d.recipe[i].duracion) == 0 ? " por tiempo indefinido" : " durante " + d.recipe[i].duracion + " " + d.recipe[i].duracionFrec);
                    }

                    Label lbl42_ = new Label
                    {
                        Text = textomedicamento
                    };
                    lbl42_.TextColor = ColorManager.UXGray;
                    sl4.Children.Add(lbl42_);

                    ind++;
                }
            }

            // This branch runs when no item had a product name, which includes an empty recipe.
            // The header is still shown, followed by a message naming the consultation id.
            if (!mostradoenceabezado)
            {
                Label lbl4 = new Label
                {
                    Text = "Prescripción médica",
                    FontAttributes = FontAttributes.Bold
                };
                lbl4.TextColor = ColorManager.UXGray;
                slRoot.Children.Add(lbl4);

                Label lblconsultanosepresentaotroscaldefecha = new Label
                {
                    Text = string.Format("La consulta {0} no contiene información de prescripción médica.", d.consultaId)
                };
                lblconsultanosepresentaotroscaldefecha.TextColor = ColorManager.UXGray;
                slRoot.Children.Add(lblconsultanosepresentaotroscaldefecha);
            }
        }
    }
}
