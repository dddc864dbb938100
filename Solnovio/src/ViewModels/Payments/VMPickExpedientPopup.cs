/*
 * Looks up a person's expedients (UserEHT records) through a remote service and lets the user pick
 * one in a popup. LoadDefault picks a search by email, user name, or full name plus birthday. Each
 * search first fetches a clinics token into Session, then queries, reads the response's data.user
 * array, narrows it by the filter given at construction, and publishes the list and a list height.
 * Outcomes are mostly reported through loaderDialog.Complete. SelectItem marks one entry and
 * remembers it; the select command hands it to previousStatus.OnFinishAsync, and the ignore
 * command calls previousStatus.OnCancelAsync.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using Acr.UserDialogs;
using SolnoVio.AlertDialogs;
using SolnoVio.CellViews;
using SolnoVio.Helpers;
using static SolnoVio.Helpers.Melveto;
using SolnoVio.Implementations;
using SolnoVio.Interfaces;
using SolnoVio.Models;
using SolnoVio.Pages.Payments;
using Newtonsoft.Json.Linq;
using Xamarin.Forms;

namespace SolnoVio.ViewModels.Payments
{
  public class VMPickExpedientPopup : ViewModelMaster
    {
        /// <summary>
        /// Receives the chosen expedient or the cancellation; it is set only by the constructor.
        /// </summary>
        IPreviousStatus previousStatus;
        readonly IOperations operServices = new Operations();

        /// <summary>
        /// 0 keeps every user, 1 keeps only IsFamilar entries, 2 keeps only non-IsFamilar ones; any
        /// other value leaves the result null, so the search takes its empty-result path.
        /// </summary>
        int filter;

        /// <summary>
        /// The search methods write Complete on most of their paths, so the caller must assign this
        /// before running one or those writes throw a null reference.
        /// </summary>
        public LoaderDialog loaderDialog;

        double heightList;
        public const string HeightListPropertyName = "HeightList";

        ObservableCollection<UserEHT> sourceListExpedientes;
        public const string SourceListExpedientesPropertyName = "SourceListExpedientes";

        UserEHT selectedExpediente;

        Command commandIgnoreSelection;
        public const string CommandIgnoreSelectionPropertyName = "CommandIgnoreSelection";

        Command commandSelectExpedient;
        public const string CommandSelectExpedientPropertyName = "CommandSelectExpedient";

        PickExpedientPopup parent;

        /// <summary>
        /// Assigning here raises no change notification; ModifyHeight raises it after setting the
        /// value.
        /// </summary>
        public double HeightList
        {
            get { return heightList; }
            set
            {
                heightList = value;
            }
        }

        public ObservableCollection<UserEHT> SourceListExpedientes
        {
            get { return sourceListExpedientes; }
            set
            {
                sourceListExpedientes = value;
                OnPropertyChanged(SourceListExpedientesPropertyName);
            }
        }

        public Command CommandIgnoreSelection
        {
            get
            {
                // The command is built on first access and the same instance is returned
                // afterwards.
                return commandIgnoreSelection ?? (commandIgnoreSelection = new Command( () => {
                    ExecuteCommandIgnoreSelection();
                }));
            }
        }

        public Command CommandSelectExpedient
        {
            get
            {
                return commandSelectExpedient ?? (commandSelectExpedient = new Command( async () => {
                    await ExecuteCommandSelectExpedient();
                }));
            }
        }

        /// <summary>
        /// With the default filter of 0 no results are filtered out.
        /// </summary>
        public VMPickExpedientPopup(IPreviousStatus previousStatus,int filter = 0)
        {
            this.filter = filter;
            this.previousStatus = previousStatus;
        }

        /// <summary>
        /// Email takes precedence over user name, and the name search needs all four fields
        /// non-empty; if none qualify, no search runs and loaderDialog.Complete is left untouched.
        /// </summary>
        public async Task LoadDefault(UserEHT userSearch)
        {
            if (!string.IsNullOrEmpty(userSearch.email))
                await RefreshCardsByEmail(userSearch.email);
            else if (!string.IsNullOrEmpty(userSearch.userName))
                await RefreshCardsByUserName(userSearch.userName);
            else if (!string.IsNullOrEmpty(userSearch.name) && !string.IsNullOrEmpty(userSearch.apPaterno) && !string.IsNullOrEmpty(userSearch.apMaterno) && !string.IsNullOrEmpty(userSearch.bithday))
                await RefreshCardsUser(userSearch.name, userSearch.apPaterno, userSearch.apMaterno, userSearch.bithday);
        }

        #region List

        public async Task RefreshCardsByUserName(string userName)
        {
            //GetEHTToken
            OperResult<JObject> resultEHT = await operServices.GetClinicsToken();

            if (resultEHT.success)
            {
                //Se obtiene el token del session
                Session.tokenClinic = (string)resultEHT.data["access_token"];

                if (!string.IsNullOrEmpty(userName))
                {
                    //GetPaymentExpedientes
                    OperResult<JObject> result = await operServices.getUserSearchEHTByUserName(userName);

                    if (result.success)
                    {
                        //Se obtiene la data del response
                        JToken searchUser = result.data["data"]["user"];

                        //Se mapea la data obtenida a lista de objetos formate UserEHT
                        if (searchUser != null)
                        {
                            List<UserEHT> resultadoMutado = null;

                            // Example: the service returns three users, one with IsFamilar true;
                            // with filter 2 the list keeps the other two, with filter 1 it keeps
                            // one.
                            switch (filter)
                            {
                                case 0: resultadoMutado = searchUser.ToObject<List<UserEHT>>(); break;
                                case 1: resultadoMutado = searchUser.ToObject<List<UserEHT>>().Where(x => x.IsFamilar).ToList(); break;
                                case 2: resultadoMutado = searchUser.ToObject<List<UserEHT>>().Where(x => !x.IsFamilar).ToList(); break;
                            }
                            
                            // The list and its height are replaced only when at least one entry
                            // survives the filter; otherwise the previous list stays on screen.
                            if (resultadoMutado != null && resultadoMutado.Count > 0)
                            {
                                SourceListExpedientes = new ObservableCollection<UserEHT>(resultadoMutado);

                                OnPropertyChanged(SourceListExpedientesPropertyName);
                                ModifyHeight();
                                // Complete is set only after the list and height have been
                                // published.
                                loaderDialog.Complete = 0;
                            }
                            else
                            {
                                // In this search an empty filtered result reports 2, a missing
                                // user array or empty name reports 1, and a failed query reports
                                // 3.
                                loaderDialog.Complete = 2;
                            }

                        }
                        else
                        {
                            loaderDialog.Complete = 1;
                        }
                    }
                    else
                    {
                        loaderDialog.Complete = 3;
                    }
                }
                else
                {
                    loaderDialog.Complete = 1;
                }
            }
            else
            {
                loaderDialog.Complete = 1;
            }
        }

        /// <summary>
        /// Only the name is checked for emptiness here. Unlike the other searches, an empty
        /// filtered result cancels through previousStatus and shows a toast, and a successful query
        /// always ends with Complete 0, even when no user array came back.
        /// </summary>
        public async Task RefreshCardsUser(string name,string apPaterno,string apMaterno,string birthday)
        {
            //GetEHTToken
            OperResult<JObject> resultEHT = await operServices.GetClinicsToken();

            if (resultEHT.success)
            {
                //Se obtiene el token del session
                Session.tokenClinic = (string)resultEHT.data["access_token"];

                if (!string.IsNullOrEmpty(name))
                {
                    //GetPaymentExpedientes
                    OperResult<JObject> result = await operServices.getUserSearchEHTByName(birthday, name, apPaterno, apMaterno);

                    if (result.success)
                    {
                        //Se obtiene la data del response
                        JToken searchUser = result.data["data"]["user"];

                        //Se mapea la data obtenida a lista de objetos formate UserEHT
                        if (searchUser != null)
                        {
                            List<UserEHT> resultadoMutado = null;

                            switch (filter)
                            {
                                case 0: resultadoMutado = searchUser.ToObject<List<UserEHT>>(); break;
                                case 1: resultadoMutado = searchUser.ToObject<List<UserEHT>>().Where(x => x.IsFamilar).ToList(); break;
                                case 2: resultadoMutado = searchUser.ToObject<List<UserEHT>>().Where(x => !x.IsFamilar).ToList(); break;
                            }
                            
                            if (resultadoMutado != null && resultadoMutado.Count > 0)
                            {
                                SourceListExpedientes = new ObservableCollection<UserEHT>(resultadoMutado);

                                OnPropertyChanged(SourceListExpedientesPropertyName);
                                ModifyHeight();
                            }
                            else
                            {
                                // The popup's caller is told to cancel with a null sender and code
                                // 1, the only place that code is sent.
                                await previousStatus.OnCancelAsync(null,1);
                                UserDialogs.Instance.Toast("No se encontraron expedientes");
                            }
                          
                            // The loading indicator is hidden whether or not entries were found,
                            // but not when the user array is missing.
                            UserDialogs.Instance.HideLoading();

                        }

                        // Reached after any successful query, so Complete 0 also follows the
                        // empty-result cancellation above.
                        loaderDialog.Complete = 0;
                    }
                    else
                    {
                        loaderDialog.Complete = 3;
                    }
                }
                else
                {
                    loaderDialog.Complete = 1;
                }
            }
            else
            {
                loaderDialog.Complete = 1;
            }
        }

        /// <summary>
        /// It follows the user-name search, except that an empty filtered result reports 1 instead
        /// of 2.
        /// </summary>
        public async Task RefreshCardsByEmail(string email)
        {
            //GetEHTToken
            OperResult<JObject> resultEHT = await operServices.GetClinicsToken();

            if (resultEHT.success)
            {
                //Se obtiene el token del session
                Session.tokenClinic = (string)resultEHT.data["access_token"];

                if (!string.IsNullOrEmpty(email))
                {
                    //GetPaymentExpedientes
                    OperResult<JObject> result = await operServices.getUserSearchEHTByEmail(email);

                    if (result.success)
                    {
                        //Se obtiene la data del response
                        JToken searchUser = result.data["data"]["user"];

                        //Se mapea la data obtenida a lista de objetos formate UserEHT
                        if (searchUser != null)
                        {
                            List<UserEHT> resultadoMutado = null;

                            switch (filter)
                            {
                                case 0: resultadoMutado = searchUser.ToObject<List<UserEHT>>(); break;
                                case 1: resultadoMutado = searchUser.ToObject<List<UserEHT>>().Where(x => x.IsFamilar).ToList(); break;
                                case 2: resultadoMutado = searchUser.ToObject<List<UserEHT>>().Where(x => !x.IsFamilar).ToList(); break;
                            }
                            
                            if (resultadoMutado != null && resultadoMutado.Count > 0)
                            {
                                SourceListExpedientes = new ObservableCollection<UserEHT>(resultadoMutado);

                                OnPropertyChanged(SourceListExpedientesPropertyName);
                                ModifyHeight();
                                loaderDialog.Complete = 0;
                            }
                            else
                            {
                                // Here an empty filtered result and a missing user array both
                                // report 1.
                                loaderDialog.Complete = 1;
                            }


                        }
                        else
                        {
                            loaderDialog.Complete = 1;
                        }
                    }
                    else
                    {
                        loaderDialog.Complete = 3;
                    }
                }
                else
                {
                    loaderDialog.Complete = 1;
                }
            }
            else
            {
                loaderDialog.Complete = 1;
            }

        }

        /// <summary>
        /// Height is row count times VCellExpedientes.RowHeight plus 10; with 4 entries and a
        /// RowHeight of 60 this gives 250.
        /// </summary>
        void ModifyHeight()
        {
            HeightList = SourceListExpedientes.Count * VCellExpedientes.RowHeight + 10;

            OnPropertyChanged(HeightListPropertyName);
        }

        /// <summary>
        /// At most one entry ends up flagged: every flagged entry is cleared, then the entry that
        /// Equals the argument is flagged.
        /// </summary>
        public void SelectItem(UserEHT exp)
        {
            // ToList takes a snapshot so the entries can be modified after the query has been
            // evaluated.
            foreach (UserEHT e in sourceListExpedientes.Where(ca => ca.seleccionado == 1).ToList())
                e.seleccionado = 0;

            sourceListExpedientes.Where(ca => ca.Equals(exp)).FirstOrDefault().seleccionado = 1;
            // Assigning a new collection over the same entries raises the property change, so the
            // bound list picks up the changed seleccionado flags.
            SourceListExpedientes = new ObservableCollection<UserEHT>(sourceListExpedientes);

            OnPropertyChanged(SourceListExpedientesPropertyName);

            // The selection is stored for the select command and is kept when a later search
            // replaces the list.
            selectedExpediente = exp;
        }

        #endregion
        #region Commands

        /// <summary>
        /// Without a prior SelectItem call, the user only sees a toast and previousStatus is not
        /// notified.
        /// </summary>
        public async Task ExecuteCommandSelectExpedient()
        {
            if (selectedExpediente == null)
            {

                UserDialogs.Instance.Toast("Selecciona un expediente");
                return;
            }

            await previousStatus.OnFinishAsync(selectedExpediente);
        }

        public void ExecuteCommandIgnoreSelection()
        {
            // The cancel is sent with previousStatus itself as sender and code 0, unlike the code
            // 1 sent when the name search finds nothing.
            previousStatus.OnCancelAsync(previousStatus, 0);
        }

        #endregion
    
    }
}
