/*
 * Drives the header form of a transfer. InitFormAsync chooses the facade loader from the
 * FormAction. SetEditModel hooks the model's PropertyChanged so any edit marks the form dirty and
 * disables delete. HandleValidSubmitAsync saves through Modificar, or through Alta for both new
 * and cloned documents, and a successful Alta switches the form to Modificar and reloads the
 * stored header. Every flag change goes through SetUIFlags, which raises OnFormStateChanged so the
 * page renders again. Closing and deleting ask for confirmation through popups, and CloseFormAsync
 * always navigates to "/".
 */
using Microsoft.AspNetCore.Components;
using Microsoft.Extensions.Localization;
using MyApp.Application.Features.MagatzemFeatures.Projections;
using MyApp.Common.Data.Models;
using MyApp.Common.Enums;
using MyApp.Common.Services;
using MyApp.Common.Wrapper;
using MyApp.TraspassosMagatzem.StdFormPlugin.Data.Models;
using MyApp.TraspassosMagatzem.StdFormPlugin.Facades;
using MyApp.TraspassosMagatzem.StdSharedPlugin.App.Translations;
using MyApp.TraspassosMagatzem.StdSharedPlugin.Data.Requests;

namespace MyApp.TraspassosMagatzem.StdFormPlugin.Controllers
{
    /// <summary>
    /// Header form controller of a transfer: loads the document for Alta, Modificar or Clonar, tracks
    /// unsaved changes, saves (a new or cloned document is then edited as Modificar), deletes after
    /// confirmation and closes back to the start page.
    /// </summary>
    public class TraspasMagatzemFormController : ITraspasMagatzemFormController
    {
        #region FIELDS

        private readonly IAdsToastService _toastService;
        private readonly ITraspasMagatzemFormFacade _facade;
        private readonly IStringLocalizer<TraspassosMagatzemTranslation> _trad;
        private readonly NavigationManager _navigationManager;

        /// <summary>
        /// One list serves both the origin and the destination dropdown; it is reloaded each time
        /// either dropdown opens.
        /// </summary>
        public List<MagatzemMinimalRes> MagatzemsDataSource { get; private set; } = new();

        /// <summary>
        /// Raised at the end of every SetUIFlags call, also when no flag actually changed.
        /// </summary>
        public event Action OnFormStateChanged;

        /// <summary>
        /// Picks the loader and the save path, the toolbar title, the Articles tab and the
        /// read-only warehouses; it becomes Modificar after a successful Alta or Clonar save.
        /// </summary>
        private FormAction _formAction { get; set; }
        public bool IsLoadingForm { get; set; }
        public int ActiveTabIndex { get; set; }
        public bool ExpandGroups { get; set; }
        public TraspasMagatzemModel EditModel { get; set; }
        public TraspasMagatzemRootModel RootModel { get; set; }
        public bool MostrarSortirPopupVisible { get; set; }
        public bool IsValidationFlyoutButtonVisible { get; set; }
        public bool IsValidationFlyoutOpen { get; set; }

        //Eliminar
        public bool IsDirty { get; set; }
        /// <summary>
        /// True after loading only in Modificar, false after any edit, and true again after a
        /// successful save.
        /// </summary>
        public bool IsEliminarModelButtonEnabled { get; set; }
        public bool MostrarEliminarModelPopupVisible { get; set; }

        #endregion

        #region CONSTRUCTOR
        /// <summary>
        /// Makes a second Dispose a no-op.
        /// </summary>
        private bool _disposed = false;
        public TraspasMagatzemFormController(IAdsToastService toastService
                                           , ITraspasMagatzemFormFacade facade
                                           , IStringLocalizer<TraspassosMagatzemTranslation> trad
                                           , NavigationManager navigationManager)
        {
            _toastService = toastService ?? throw new ArgumentNullException("ToastService not ijected");
            _facade = facade ?? throw new ArgumentNullException("Facade not ijected");
            _trad = trad ?? throw new ArgumentNullException("Trad not ijected");
            _navigationManager = navigationManager ?? throw new ArgumentNullException("NavigationManager not ijected");
        }
        #endregion

        #region VIEW UI FLAGS SETTER

        /// <summary>Sets the flags given (the others keep their value) and tells the form to render.</summary>
        private void SetUIFlags(bool? mostrarSortirPopupVisible = null
                              , bool? mostrarEliminarModelPopupVisible = null
                              , bool? isEliminarModelButtonEnabled = null
                              , bool? isDirty = null
                              , bool? expandGroups = null
                              , bool? isLoadingForm = null
                              , bool? isValidationFlyoutOpen = null
                              , bool? isValidationFlyoutButtonVisible = null)
        {
            MostrarSortirPopupVisible = mostrarSortirPopupVisible ?? MostrarSortirPopupVisible;
            MostrarEliminarModelPopupVisible = mostrarEliminarModelPopupVisible ?? MostrarEliminarModelPopupVisible;
            IsEliminarModelButtonEnabled = isEliminarModelButtonEnabled ?? IsEliminarModelButtonEnabled;
            IsDirty = isDirty ?? IsDirty;
            ExpandGroups = expandGroups ?? ExpandGroups;
            IsLoadingForm = isLoadingForm ?? IsLoadingForm;
            IsValidationFlyoutOpen = isValidationFlyoutOpen ?? IsValidationFlyoutOpen;
            IsValidationFlyoutButtonVisible = isValidationFlyoutButtonVisible ?? IsValidationFlyoutButtonVisible;
            // The null-conditional call lets the controller work with no subscriber attached.
            OnFormStateChanged?.Invoke();
        }
        #endregion

        #region FORM UI RETURN FUNCTIONS
        /// <summary>
        /// HandleValidSubmitAsync also returns early when nothing is dirty, so a submit with Save
        /// disabled does nothing.
        /// </summary>
        public bool GetCanSave() => IsDirty;
        /// <summary>The Articles tab needs a stored document, so it shows only in Modificar.</summary>
        public bool GetDependentTabsVisible() => _formAction == FormAction.Modificar;
        public bool GetTancarPopupVisible() => MostrarSortirPopupVisible;
        /// <summary>
        /// RootModel is null outside Modificar, so a new or cloned header is never read-only here.
        /// </summary>
        public bool GetIsFormReadOnly() => RootModel is not null && RootModel.Estat == EstatsDocumentEnum.Finalitzat;
        /// <summary>The warehouses of a stored document can no longer change.</summary>
        public bool GetIsCodiReadOnly() => _formAction == FormAction.Modificar;
        /// <summary>
        /// Alta, and any action other than Modificar or Clonar, gets the "new" title.
        /// </summary>
        public string SetejaToolbarTitle() => _formAction switch
        {
            FormAction.Modificar => BuscarTrad("Modificar traspàs de magatzem"),
            FormAction.Clonar => BuscarTrad("Clonar traspàs de magatzem"),
            _ => BuscarTrad("Nou traspàs de magatzem")
        };
        #endregion

        #region FORM LOGIC CONTROL FUNCTIONS
        /// <summary>
        /// The form component calls this before InitFormAsync for every action except Alta, and
        /// skips initialisation when it returns false.
        /// </summary>
        public Task<bool> ValidaRegistreExisteixPerSessioAsync(Guid id) => _facade.ValidaRegistreExisteixPerSessioAsync(id);

        public async Task InitFormAsync(FormAction formAction, Guid id, int codiExercici, string codiSerie)
        {
            // Must be set before SetEditModel runs, because SetEditModel reads it to decide
            // whether to build RootModel.
            _formAction = formAction;
            // The loading state renders before any await, so the form shows it while the data
            // loads.
            SetUIFlags(expandGroups: true, isLoadingForm: true);
            MagatzemsDataSource = await _facade.MagatzemCmbDataAsync();
            // If a loader returns null, SetEditModel leaves EditModel null and keeps the previous
            // RootModel.
            if (formAction == FormAction.Modificar) SetEditModel(await _facade.InitModificarModelAsync(id));
            else if (formAction == FormAction.Clonar) SetEditModel(await _facade.InitClonarModelAsync(id));
            else SetEditModel(await _facade.InitAltaModelAsync(codiExercici, codiSerie));
            // Delete is offered only for a document that is already stored.
            SetUIFlags(isEliminarModelButtonEnabled: formAction == FormAction.Modificar, isLoadingForm: false);
        }

        /// <summary>Reloads the stored header after a line change; unsaved header changes are kept as they are.</summary>
        public async Task RefreshFormAsync()
        {
            // This step needs EditModel to be set, because its Id picks the document to reload.
            if (IsDirty) return;
            SetEditModel(await _facade.InitModificarModelAsync(EditModel.Id));
            // IsDirty is already false here; the call mainly triggers a render with the reloaded
            // header.
            SetUIFlags(isDirty: false);
        }

        /// <summary>
        /// Replaces the edited header, moving the change handler to the new instance; a stored header
        /// also gives the root model that the lines use.
        /// </summary>
        private void SetEditModel(TraspasMagatzemModel model)
        {
            // Unhooking the old instance stops edits on a discarded model from marking this form
            // dirty.
            if (EditModel is not null) EditModel.PropertyChanged -= OnViewModelPropertyChangedEventHandler;
            EditModel = model;
            if (model is null) return;
            model.PropertyChanged += OnViewModelPropertyChangedEventHandler;
            // The key, state, date and warehouses are copied now, so later header edits reach the
            // lines grid only after the next SetEditModel.
            RootModel = _formAction != FormAction.Modificar ? null : new TraspasMagatzemRootModel
            {
                PkeysDto = new TraspasMagatzemPkeysReq { KeyDoc = model.KeyDoc },
                Estat = model.Estat,
                Data = model.Data,
                CodiMagatzemOrigen = model.CodiMagatzemOrigen,
                CodiMagatzemDesti = model.CodiMagatzemDesti
            };
        }

        /// <summary>
        /// Delete stays disabled until the edits are saved, so it only ever acts on the stored
        /// state.
        /// </summary>
        private void OnViewModelPropertyChangedEventHandler(object? sender, System.ComponentModel.PropertyChangedEventArgs e)
            => SetUIFlags(isEliminarModelButtonEnabled: false, isDirty: true);

        //DB OPS
        #region HANDLERS
        private async Task<Result<int>> AltaModelHandlerAsync()
        {
            var response = await _facade.AltaModelAsync(EditModel);
            // On failure _formAction and EditModel are left as they are, so the user can correct
            // the data and save again.
            if (!response.Succeeded) return await Result<int>.FailAsync(0, response.Messages.FirstOrDefault()!);
            // A stored document is edited from now on, which also shows the Articles tab.
            _formAction = FormAction.Modificar;
            // Because _formAction was switched first, this reload also builds RootModel for the
            // lines grid from the stored document's Id.
            SetEditModel(await _facade.InitModificarModelAsync(response.Data.Id));
            return await Result<int>.SuccessAsync(1, response.Messages.FirstOrDefault()!);
        }
        private async Task<Result<int>> ModificarModelHandlerAsync()
        {
            var response = await _facade.ModificarModelAsync(EditModel);
            if (!response.Succeeded) return await Result<int>.FailAsync(0, response.Messages.FirstOrDefault()!);
            // The reload replaces the edited instance with the stored one, so values changed on
            // save are shown.
            SetEditModel(await _facade.InitModificarModelAsync(EditModel.Id));
            return await Result<int>.SuccessAsync(1, response.Messages.FirstOrDefault()!);
        }
        private async Task<Result<int>> EliminarModelHandlerAsync()
        {
            var response = await _facade.EliminarModelAsync(EditModel);
            if (!response.Succeeded) return await Result<int>.FailAsync(0, response.Messages.FirstOrDefault()!);
            return await Result<int>.SuccessAsync(1, response.Messages.FirstOrDefault()!);
        }
        #endregion

        #endregion

        #region FORM UI OPS

        private void DisplayToast(Result<int> result)
        {
            var toast = new ResultToastModel(result);
            _toastService.ShowToast(toast.ResultDescription, toast.AdsToastLevel);
        }
        private async Task CloseFormAsync()
        {
            // Both popups are closed before leaving, so the state is clear if the page renders
            // again.
            SetUIFlags(mostrarSortirPopupVisible: false, mostrarEliminarModelPopupVisible: false);
            _navigationManager.NavigateTo("/");
            await Task.CompletedTask;
        }
        public string BuscarTrad(string trad) => _trad[trad];
        public void CanviarEstatGroups() => SetUIFlags(expandGroups: !ExpandGroups);
        public void CanviarEstatValidationFlyout() => SetUIFlags(isValidationFlyoutOpen: !IsValidationFlyoutOpen);
        public void TancarValidationFlyout() => SetUIFlags(isValidationFlyoutOpen: false);
        #endregion

        #region FORM ACTIONS
        public async Task HandleValidSubmitAsync()
        {
            // An unchanged form is not sent to the facade and shows no toast.
            if (!IsDirty) return;
            SetUIFlags(isValidationFlyoutOpen: false, isValidationFlyoutButtonVisible: false);
            // A cloned document is saved as a new one, the same as an Alta.
            var dbResult = _formAction == FormAction.Modificar ? await ModificarModelHandlerAsync() : await AltaModelHandlerAsync();
            DisplayToast(dbResult);
            // On failure IsDirty stays true and delete stays disabled, so the edits remain
            // pending.
            if (dbResult.Succeeded) SetUIFlags(isEliminarModelButtonEnabled: true, isDirty: false);
        }
        public async Task HandleInvalidSubmitAsync()
        {
            // The invalid-record toast goes through the same path as save results, with -1 as its
            // data; groups expand and the validation flyout button appears.
            DisplayToast(await Result<int>.FailAsync(-1, _trad["Registre invàlid, revisa els camps!"]));
            SetUIFlags(expandGroups: true, isValidationFlyoutButtonVisible: true);
        }
        public async Task EliminarModelAsync()
        {
            // Only opens the confirmation; the deletion itself happens in
            // OnAcceptEliminarModelAsync.
            SetUIFlags(mostrarEliminarModelPopupVisible: true);
            await Task.CompletedTask;
        }
        public async Task OnAcceptEliminarModelAsync()
        {
            var result = await EliminarModelHandlerAsync();
            DisplayToast(result);
            // On success the form closes and navigates away; on failure the confirmation popup
            // stays open after the toast.
            if (result.Succeeded) await CloseFormAsync();
        }
        public async Task OnRejectEliminarModelAsync()
        {
            SetUIFlags(mostrarEliminarModelPopupVisible: false);
            await Task.CompletedTask;
        }
        public async Task TancarFormAsync()
        {
            // Unsaved changes ask first; OnAcceptTancarAsync then closes without saving.
            if (IsDirty) SetUIFlags(mostrarSortirPopupVisible: true);
            else await CloseFormAsync();
        }
        /// <summary>
        /// Closes without saving, so any unsaved edits are discarded.
        /// </summary>
        public Task OnAcceptTancarAsync() => CloseFormAsync();
        public async Task OnRejectTancarAsync()
        {
            SetUIFlags(mostrarSortirPopupVisible: false);
            await Task.CompletedTask;
        }
        #endregion FORM ACTIONS

        #region FORM DropDowns Events
        public async Task OnDropDownMagatzemOrigenVisibleChangedAsync(bool value)
        {
            // The list is reloaded only when a dropdown opens; closing it does nothing.
            if (value) MagatzemsDataSource = await _facade.MagatzemCmbDataAsync();
        }
        public Task OnDropDownMagatzemDestiVisibleChangedAsync(bool value) => OnDropDownMagatzemOrigenVisibleChangedAsync(value);
        #endregion

        #region DISPOSE
        public void Dispose()
        {
            if (_disposed) return;
            // Dispose only detaches the model handler; the injected services are left as they are.
            if (EditModel is not null) EditModel.PropertyChanged -= OnViewModelPropertyChangedEventHandler;
            _disposed = true;
        }
        #endregion DISPOSE
    }
}
