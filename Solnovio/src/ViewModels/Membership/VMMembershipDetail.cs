/*
 * Backs the membership detail page with a stored INavigation and one benefits command. The
 * constructor sets Navigation before calling LoadDefault. CommandBenefits is built on first read,
 * reused afterwards, and runs ExecuteCommandBenefits through an async lambda.
 */
using SolnoVio.AlertDialogs;
using SolnoVio.Helpers;
using SolnoVio.Interfaces;
using SolnoVio.Models;
using SolnoVio.Pages.Membership;
using Microsoft.AppCenter;
using Microsoft.AppCenter.Analytics;
using Newtonsoft.Json.Linq;
using Rg.Plugins.Popup.Services;
using System;
using Xamarin.Essentials;
using Xamarin.Forms;
using SolnoVio.Implementations;
using Acr.UserDialogs;
using Xamarin.Forms.Xaml;
using System.Threading.Tasks;

namespace SolnoVio.ViewModels.Membership
{
    public class VMMembershipDetail : ViewModelMaster
    {
        #region Atributos

        Command commandBenefits;
        public Command CommandBenefits
        {
            get
            {
                // The ?? keeps one command instance for every read of the property, so repeated
                // bindings share it.
                return this.commandBenefits ?? (this.commandBenefits = new Command(async () => await ExecuteCommandBenefits()));
            }
        }
        public const string CommandBenefitsPropertyName = "CommandBenefits";

        private readonly IOperations operServices = new Operations();

        #endregion

        #region Constructor

        public VMMembershipDetail(INavigation navigation)
        {
            Navigation = navigation;
            LoadDefault();
        }

        #endregion

        #region Loads
        public void LoadDefault()
        {
            
        }

        #endregion

        #region  Commandos 
        async Task ExecuteCommandBenefits()
        {
        }
        #endregion
    }
}
