/*
 * Drives the popup form for adding, changing, cloning and deleting one article line of a warehouse
 * transfer document, and holds every UI flag the view binds to. InitFormAsync opens the form: it
 * stores the parent document, loads the line through the facade for the given FormAction, and
 * fills the article and serial/lot lists for the origin warehouse. If no line can be loaded, it
 * closes the form instead. Each loaded model is hooked to PropertyChanged, so any edit marks the
 * form dirty and disables delete. Saving and deleting go through the facade and report the
 * returned Result in a toast; every close ends in CloseFormAsync, which notifies the parent.
 */
using MyApp.Application.Features.ArticleFeatures.Projections;
using MyApp.Application.Features.ExistenciaSerieLotFeatures.Projections;
using MyApp.Common.Data.Models;
using MyApp.Common.Enums;
using MyApp.Common.Services;
using MyApp.Common.Wrapper;
using MyApp.TraspassosMagatzem.StdFormPlugin.Data.Models;
using MyApp.TraspassosMagatzem.StdFormPlugin.Data.Responses;
using MyApp.TraspassosMagatzem.StdFormPlugin.Facades;
using MyApp.TraspassosMagatzem.StdSharedPlugin.App.Translations;
using MyApp.TraspassosMagatzem.StdSharedPlugin.Data.Requests;

using Microsoft.AspNetCore.Components;
using Microsoft.Extensions.Localization;

namespace MyApp.TraspassosMagatzem.StdFormPlugin.Controllers
{
    public class TraspasMagatzemArticleFormController : ITraspasMagatzemArticleFormController
    {
        #region FIELDS

        private IAdsToastService _toastService { get; set; }
        /// <summary>
        /// Every load, save and delete, and both dropdown lists, go through this facade; the
        /// controller itself makes no data calls.
        /// </summary>
        private ITraspasMagatzemArticleFormFacade _facade { get; set; }
        private readonly IStringLocalizer<TraspassosMagatzemTranslation> _trad;

        /// <summary>
        /// Rows for the article dropdown, taken from the origin warehouse of RootModel; they are
        /// fetched again each time the dropdown opens.
        /// </summary>
        public IEnumerable<ArticleTraspasMagatzemMinimalRes> ArticlesDataSource { get; private set; }
        /// <summary>
        /// Serial/lot rows for the current EditModel.CodiArticle in the origin warehouse; after a
        /// different article is picked they stay as they were until the serial/lot dropdown is
        /// opened again.
        /// </summary>
        public IEnumerable<SerieLotMinimalRes> SerieLotsDataSource { get; private set; }

        public event Action OnFormStateChanged;

        /// <summary>
        /// Chooses which loader InitFormAsync runs and whether a save inserts or updates; a
        /// successful insert switches it to Modificar, so later saves update that same line and
        /// GetDependentTabsVisible turns true.
        /// </summary>
        private FormAction _formAction { get; set; }
        /// <summary>
        /// Backs GetPopupVisible; InitFormAsync sets it true and only CloseFormAsync sets it false.
        /// </summary>
        private bool _showPopupForm { get; set; }
        public bool IsLoadingForm { get; set; }
        public int ActiveTabIndex { get; set; }
        public bool ExpandGroups { get; set; }
        /// <summary>
        /// The line being edited; each time a load replaces it, the new instance is hooked to
        /// OnViewModelPropertyChangedEventHandler so edits set IsDirty.
        /// </summary>
        public TraspasMagatzemArticleModel EditModel { get; set; }
        /// <summary>
        /// Header of the parent transfer document; it supplies the origin warehouse for both lists
        /// and the Finalitzat state that makes the form read only.
        /// </summary>
        public TraspasMagatzemRootModel RootModel { get; set; }
        public bool MostrarSortirPopupVisible { get; set; }
        public EventCallback OnFormIsClosing { get; set; }
        public bool IsValidationFlyoutButtonVisible { get; set; }
        public bool IsValidationFlyoutOpen { get; set; }

        //Eliminar
        public bool IsDirty { get; set; }
        /// <summary>
        /// Set true only after a line is loaded for Modificar or saved successfully, and set false
        /// on init and on every edit, so delete is offered only for a stored line with no unsaved
        /// changes.
        /// </summary>
        public bool IsEliminarModelButtonEnabled { get; set; }
        public bool MostrarEliminarModelPopupVisible { get; set; }

        #endregion

        #region CONSTRUCTOR
        /// <summary>
        /// Makes Dispose(bool) run its unsubscribe at most once.
        /// </summary>
        private bool _disposed = false;
        public TraspasMagatzemArticleFormController(IAdsToastService toastService
                                                , ITraspasMagatzemArticleFormFacade facade
                                                , IStringLocalizer<TraspassosMagatzemTranslation> trad)
        {
            // Each dependency is required, so a missing one makes construction fail with
            // ArgumentNullException instead of failing on first use.
            _toastService = toastService
                  ?? throw new ArgumentNullException("ToastService not ijected");
            _facade = facade
                  ?? throw new ArgumentNullException("Facade not ijected");
            _trad = trad
                  ?? throw new ArgumentNullException("Trad not ijected");
            // Starts with an empty model so getters such as GetSerieLotEnabled can read EditModel
            // before InitFormAsync has finished.
            EditModel = new();
        }
        #endregion

        #region VIEW UI FLAGS SETTER

        /// <summary>
        /// The one writer for the nine view flags; every caller passes all flags in this order, so
        /// swapping two arguments silently sets the wrong flag.
        /// </summary>
        private void SetUIFlags(bool mostrarSortirPopupVisible
                              , bool mostrarEliminarModelPopupVisible
                              , bool isEliminarModelButtonEnabled
                              , bool isDirty
                              , bool expandGroups
                              , bool isLoadingForm
                              , bool isValidationFlyoutOpen
                              , bool isValidationFlyoutButtonVisible
                              , bool showPopup)
        {
            MostrarSortirPopupVisible = mostrarSortirPopupVisible;
            MostrarEliminarModelPopupVisible = mostrarEliminarModelPopupVisible;

            IsEliminarModelButtonEnabled = isEliminarModelButtonEnabled;

            IsDirty = isDirty;
            ExpandGroups = expandGroups;
            IsLoadingForm = isLoadingForm;
            IsValidationFlyoutOpen = isValidationFlyoutOpen;
            IsValidationFlyoutButtonVisible = isValidationFlyoutButtonVisible;
            _showPopupForm = showPopup;
        }
        #endregion

        #region FORM UI RETURN FUNCTIONS
        public bool GetPopupVisible() => _showPopupForm;
        public bool GetCanSave() => IsDirty;
        /// <summary>
        /// Dependent tabs show only for a stored line: for Alta or Clonar they stay hidden until
        /// the first successful save switches the action to Modificar.
        /// </summary>
        public bool GetDependentTabsVisible() => _formAction == FormAction.Modificar;
        public bool GetTancarPopupVisible() => MostrarSortirPopupVisible;
        /// <summary>
        /// The serial/lot field is enabled only when the line's serial type is something other than
        /// Cap; that type comes from the loaded line or from the article picked in
        /// OnSelectedArticleEventHandlerAsync.
        /// </summary>
        public bool GetSerieLotEnabled() => EditModel.CodiTipusSerial != TipusSerialEnum.Cap;
        /// <summary>
        /// With no parent document loaded the form stays editable; it is read only only when the
        /// document state is Finalitzat.
        /// </summary>
        public bool GetIsFormReadOnly() => RootModel is not null && RootModel.Estat == EstatsDocumentEnum.Finalitzat;
        #endregion

        #region FORM LOGIC CONTROL FUNCTIONS
        public async Task InitFormAsync(TraspasMagatzemRootModel rootModel
                                        , FormAction formAction
                                        , TraspasMagatzemArticlePkeysReq? pkeys
                                        , EventCallback onFormIsClosing)
        {
            RootModel = rootModel;
            OnFormIsClosing = onFormIsClosing;
            _formAction = formAction;
            // Every SetUIFlags call follows the same pattern. An argument written as an assignment
            // changes that flag. An argument passed as the current value keeps the flag as it is.
            // Here the groups are expanded and the loading state is shown before any data is
            // fetched, and delete, the unsaved changes and the validation flyout of an earlier
            // line are cleared.
            SetUIFlags(MostrarSortirPopupVisible
                                , MostrarEliminarModelPopupVisible
                                , IsEliminarModelButtonEnabled = false
                                , IsDirty = false
                                , ExpandGroups = true
                                , IsLoadingForm = true
                                , IsValidationFlyoutOpen = false
                                , IsValidationFlyoutButtonVisible = false
                                , true);
            // Exactly one loader runs for Alta, Modificar or Clonar. Any other FormAction leaves
            // model null, and so does a loader that finds nothing; either way the form is closed
            // instead of shown.
            TraspasMagatzemArticleModel? model = null;

            if (formAction == FormAction.Alta) model = await InitAltaModelAsync();
            if (formAction == FormAction.Modificar) model = await InitModificarModelAsync(pkeys);
            if (formAction == FormAction.Clonar) model = await InitClonarModelAsync(pkeys);

            if (model is not null)
            {
                EditModel = model;
                // The lists load only after EditModel is set, because the serial/lot list is keyed
                // by the loaded line's article code.
                ArticlesDataSource = await _facade.ArticleCmbDataAsync(rootModel.CodiMagatzemOrigen);
                SerieLotsDataSource = await _facade.SerieLotCmbDataAsync(model.CodiArticle, rootModel.CodiMagatzemOrigen);
                SetUIFlags(MostrarSortirPopupVisible
                                , MostrarEliminarModelPopupVisible
                                , IsEliminarModelButtonEnabled
                                , IsDirty
                                , ExpandGroups
                                , IsLoadingForm = false
                                , IsValidationFlyoutOpen
                                , IsValidationFlyoutButtonVisible
                                , _showPopupForm);
            }
            else
            {
                // CloseFormAsync hides the popup again and invokes OnFormIsClosing, so the parent
                // learns the form could not be opened; IsLoadingForm is left true on this path.
                await CloseFormAsync();
                return;
            }
        }
        private async Task<TraspasMagatzemArticleModel?> InitAltaModelAsync()
        {
            TraspasMagatzemArticleModel? model = null;
            // A new line needs the parent document keys; without RootModel or its PkeysDto this
            // returns null and InitFormAsync closes the form.
            if (RootModel is not null && RootModel.PkeysDto is not null)
            {
                model = await _facade.InitAltaModelAsync(RootModel.PkeysDto);
                model.PropertyChanged += OnViewModelPropertyChangedEventHandler;
            }
            return model;
        }
        private async Task<TraspasMagatzemArticleModel?> InitModificarModelAsync(TraspasMagatzemArticlePkeysReq pkeys)
        {
            // Loads the stored line by document key and line number; only a line that is found
            // gets hooked for edits and enables delete.
            var model = await _facade.InitModificarModelAsync(pkeys.KeyDoc, pkeys.Linia);
            if (model is not null)
            {
                model.PropertyChanged += OnViewModelPropertyChangedEventHandler;
                CanEliminarModel();
            }
            return model;
        }
        /// <summary>
        /// Only the Modificar loader calls this, so new and cloned lines open with delete disabled.
        /// </summary>
        private void CanEliminarModel()
        {
            SetUIFlags(MostrarSortirPopupVisible
                                , MostrarEliminarModelPopupVisible
                                , IsEliminarModelButtonEnabled = true
                                , IsDirty
                                , ExpandGroups
                                , IsLoadingForm
                                , IsValidationFlyoutOpen
                                , IsValidationFlyoutButtonVisible
                                , _showPopupForm);
        }
        private async Task<TraspasMagatzemArticleModel?> InitClonarModelAsync(TraspasMagatzemArticlePkeysReq pkeys)
        {
            // The copy is later saved through AltaModelHandlerAsync as a new line, the same way as
            // Alta.
            var model = await _facade.InitClonarModelAsync(pkeys.KeyDoc, pkeys.Linia);
            if (model is not null)
            {
                model.PropertyChanged += OnViewModelPropertyChangedEventHandler;
            }
            return model;
        }
        /// <summary>
        /// Runs for a change to any property of EditModel. It marks the form dirty, which allows
        /// saving and makes closing ask for confirmation, and it disables delete until a save
        /// succeeds.
        /// </summary>
        private async void OnViewModelPropertyChangedEventHandler(object? sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            SetUIFlags(MostrarSortirPopupVisible
                                , MostrarEliminarModelPopupVisible
                                , IsEliminarModelButtonEnabled = false   //popup eliminar button
                                , IsDirty = true                        //guardar popup visible
                                , ExpandGroups 
                                , IsLoadingForm
                                , IsValidationFlyoutOpen
                                , IsValidationFlyoutButtonVisible
                                , _showPopupForm);
        }

        //DB OPS
        #region HANDLERS
        private async Task<Result<int>> AltaModelHandlerAsync()
        {
            // On failure it returns data 0 with the first facade message, and the action stays
            // Alta or Clonar, so a retry inserts again.
            var response = await _facade.AltaModelAsync(EditModel);
            if (!response.Succeeded) return await Result<int>.FailAsync(0, response.Messages.FirstOrDefault()!);
            // Switched before the reload so that from here on saves update the new line and the
            // dependent tabs show.
            _formAction = FormAction.Modificar;
           

            // Reloading from the keys the insert returned makes EditModel the stored line; if no
            // keys come back, the edited model stays in place.
            if (response.Data.PkeysReq is not null)
            {
                await RefreshModelModificatAsync(response.Data.PkeysReq.KeyDoc, response.Data.PkeysReq.Linia);
            }
            // Data 1 marks success; the first facade message becomes the toast text.
            return await Result<int>.SuccessAsync(1, response.Messages.FirstOrDefault()!);
        }
        private async Task<Result<int>> ModificarModelHandlerAsync()
        {
            var response = await _facade.ModificarModelAsync(EditModel);
            if (!response.Succeeded) return await Result<int>.FailAsync(0, response.Messages.FirstOrDefault()!);
            // The reload replaces EditModel with the stored version of the same line.
            await RefreshModelModificatAsync(EditModel.KeyDoc, EditModel.Linia);
            return await Result<int>.SuccessAsync(1, response.Messages.FirstOrDefault()!);
        }
        private async Task RefreshModelModificatAsync(int keyDoc, int linia)
        {
            // The reload creates a new instance, so it is subscribed again; if the facade returns
            // null, EditModel becomes null.
            EditModel = await _facade.InitModificarModelAsync(keyDoc, linia);
            if (EditModel is not null)
            {
                EditModel.PropertyChanged += OnViewModelPropertyChangedEventHandler;
            }
        }
        private async Task<Result<int>> EliminarModelHandlerAsync()
        {
            // Only the result is returned; closing the form after a successful delete is done by
            // OnAcceptEliminarModelAsync.
            var response = await _facade.EliminarModelAsync(EditModel);
            if (!response.Succeeded) return await Result<int>.FailAsync(0, response.Messages.FirstOrDefault()!);
            return await Result<int>.SuccessAsync(1, response.Messages.FirstOrDefault()!);
        }
        #endregion

        #endregion

        #region FORM UI OPS

        private void DisplayToast(Result<int> result)
        {
            // ResultToastModel turns the Result into the text and level that the toast service
            // shows.
            var toast = new ResultToastModel(result);
            _toastService.ShowToast(toast.ResultDescription, toast.AdsToastLevel);
        }
        /// <summary>
        /// The popup is hidden before the parent is notified, so the parent callback sees the form
        /// already closed. Closing drops the exit confirmation and any unsaved changes.
        /// </summary>
        private async Task CloseFormAsync()
        {
            SetUIFlags(MostrarSortirPopupVisible = false
                                , MostrarEliminarModelPopupVisible
                                , IsEliminarModelButtonEnabled
                                , IsDirty = false
                                , ExpandGroups
                                , IsLoadingForm
                                , IsValidationFlyoutOpen
                                , IsValidationFlyoutButtonVisible
                                , _showPopupForm = false);
            // Each CloseFormAsync call ends here, so the parent gets one callback per close,
            // whether the form was saved, deleted, discarded or never loaded.
            await OnFormIsClosing.InvokeAsync();
        }
        /// <summary>
        /// Handles the popup's own close request: the close is always cancelled and sent through
        /// TancarFormAsync, so unsaved changes still bring up the exit confirmation.
        /// </summary>
        public async Task PopupClosingAsync(DevExpress.Blazor.PopupClosingEventArgs args)
        {
            args.Cancel = true; //impide el cierre del flybox por ESC button
            await TancarFormAsync(); //controla siempre desde el botón de la toolbar el cierre : true = cierra popup
        }
        /// <summary>
        /// Returns the localized text for a key from the transfer translations resource.
        /// </summary>
        public string BuscarTrad(string trad) => _trad[trad];
        /// <summary>
        /// Flips ExpandGroups from true to false or from false to true; every other flag keeps its
        /// value.
        /// </summary>
        public void CanviarEstatGroups()
                => SetUIFlags(MostrarSortirPopupVisible
                                    , MostrarEliminarModelPopupVisible
                                    , IsEliminarModelButtonEnabled
                                    , IsDirty
                                    , ExpandGroups == true ?  false : true
                                    , IsLoadingForm
                                    , IsValidationFlyoutOpen
                                    , IsValidationFlyoutButtonVisible
                                    , _showPopupForm);
        /// <summary>
        /// Opens or closes the validation flyout, leaving its button visibility as it is.
        /// </summary>
        public void CanviarEstatValidationFlyout()
                => SetUIFlags(MostrarSortirPopupVisible
                                    , MostrarEliminarModelPopupVisible
                                    , IsEliminarModelButtonEnabled
                                    , IsDirty
                                    , ExpandGroups
                                    , IsLoadingForm
                                    , IsValidationFlyoutOpen == true ? false : true
                                    , IsValidationFlyoutButtonVisible
                                    , _showPopupForm);

        /// <summary>
        /// Closes the flyout but keeps its button, so the user can open it again.
        /// </summary>
        public void TancarValidationFlyout()
                => SetUIFlags(MostrarSortirPopupVisible
                                    , MostrarEliminarModelPopupVisible
                                    , IsEliminarModelButtonEnabled
                                    , IsDirty
                                    , ExpandGroups
                                    , IsLoadingForm
                                    , IsValidationFlyoutOpen = false
                                    , IsValidationFlyoutButtonVisible
                                    , _showPopupForm);
               
        #endregion

        #region FORM ACTIONS
        public async Task HandleValidSubmitAsync()
        {
            // An untouched form submits without any database call.
            if (!IsDirty) return;
            SetUIFlags(MostrarSortirPopupVisible
                                , MostrarEliminarModelPopupVisible
                                , IsEliminarModelButtonEnabled
                                , IsDirty
                                , ExpandGroups
                                , IsLoadingForm
                                , IsValidationFlyoutOpen = false
                                , IsValidationFlyoutButtonVisible = false
                                , _showPopupForm);
            Result<int> dbResult = new();
            // Clonar saves as an insert, like Alta; only Modificar updates. Example: clone a line,
            // edit a field, save: the line is inserted and _formAction becomes Modificar, so the
            // next save calls ModificarModelHandlerAsync.
            if (_formAction == FormAction.Alta || _formAction == FormAction.Clonar)
            {
                dbResult = await AltaModelHandlerAsync();
            }
            else
            {
                dbResult = await ModificarModelHandlerAsync();
            }
            // The toast is shown for both success and failure.
            DisplayToast(dbResult);

            // Only a successful save clears IsDirty and enables delete again; on failure the form
            // stays dirty, so the user can retry or is asked before closing.
            if (dbResult.Succeeded)
            {
                SetUIFlags(MostrarSortirPopupVisible
                                    , MostrarEliminarModelPopupVisible
                                    , IsEliminarModelButtonEnabled = true
                                    , IsDirty = false
                                    , ExpandGroups
                                    , IsLoadingForm
                                    , IsValidationFlyoutOpen
                                    , IsValidationFlyoutButtonVisible
                                    , _showPopupForm);
            }
        }
        /// <summary>
        /// Runs when validation fails: it shows a failure toast with code -1, expands the groups so
        /// invalid fields are visible, and shows the validation flyout button, leaving IsDirty as
        /// it was.
        /// </summary>
        public async Task HandleInvalidSubmitAsync()
        {
            var result = await Result<int>.FailAsync(-1, _trad["Registre invàlid, revisa els camps!"]);
            DisplayToast(result);
            SetUIFlags(MostrarSortirPopupVisible
                                , MostrarEliminarModelPopupVisible
                                , IsEliminarModelButtonEnabled
                                , IsDirty
                                , ExpandGroups = true
                                , IsLoadingForm
                                , IsValidationFlyoutOpen
                                , IsValidationFlyoutButtonVisible = true
                                , _showPopupForm);
        }
        /// <summary>
        /// Only opens the confirmation popup; the delete itself happens in
        /// OnAcceptEliminarModelAsync.
        /// </summary>
        public async Task EliminarModelAsync()
        {

            SetUIFlags(MostrarSortirPopupVisible
                                , MostrarEliminarModelPopupVisible = true
                                , IsEliminarModelButtonEnabled
                                , IsDirty
                                , ExpandGroups
                                , IsLoadingForm
                                , IsValidationFlyoutOpen
                                , IsValidationFlyoutButtonVisible
                                , _showPopupForm);
            await Task.CompletedTask;
        }
        public async Task OnAcceptEliminarModelAsync()
        {
            Result<int> result = await EliminarModelHandlerAsync();
            DisplayToast(result);

            // On failure the confirmation popup and the form both stay open, and only the toast
            // reports the error.
            if (result.Succeeded)
            {
                SetUIFlags(MostrarSortirPopupVisible
                                    , MostrarEliminarModelPopupVisible = false
                                    , IsEliminarModelButtonEnabled
                                    , IsDirty
                                    , ExpandGroups
                                    , IsLoadingForm
                                    , IsValidationFlyoutOpen
                                    , IsValidationFlyoutButtonVisible
                                    , _showPopupForm);
                // After a successful delete the form closes and the parent is notified through
                // OnFormIsClosing.
                await CloseFormAsync();
            }
        }
        public async Task OnRejectEliminarModelAsync()
        {
            // Hides the confirmation and leaves the line untouched.
            SetUIFlags(MostrarSortirPopupVisible
                                , MostrarEliminarModelPopupVisible = false
                                , IsEliminarModelButtonEnabled
                                , IsDirty
                                , ExpandGroups
                                , IsLoadingForm
                                , IsValidationFlyoutOpen
                                , IsValidationFlyoutButtonVisible
                                , _showPopupForm);
            await Task.CompletedTask;
        }
        public async Task TancarFormAsync()
        {
            // With unsaved changes the exit confirmation is shown instead of closing.
            // OnAcceptTancarAsync then closes and discards the changes, and OnRejectTancarAsync
            // keeps the form open.
            if (IsDirty) //popup sortir
            {
                SetUIFlags(MostrarSortirPopupVisible = true
                                    , MostrarEliminarModelPopupVisible
                                    , IsEliminarModelButtonEnabled
                                    , IsDirty
                                    , ExpandGroups
                                    , IsLoadingForm
                                    , IsValidationFlyoutOpen
                                    , IsValidationFlyoutButtonVisible
                                    , _showPopupForm);
                await Task.CompletedTask;
            }
            else //popuop tancar
            {
                await CloseFormAsync();
            }
        }
        public async Task OnAcceptTancarAsync()
        {
            // Closing here drops the unsaved changes, because CloseFormAsync clears IsDirty
            // without saving.
            await CloseFormAsync();
        }
        public async Task OnRejectTancarAsync()
        {
            SetUIFlags(MostrarSortirPopupVisible = false
                                    , MostrarEliminarModelPopupVisible
                                    , IsEliminarModelButtonEnabled
                                    , IsDirty
                                    , ExpandGroups
                                    , IsLoadingForm
                                    , IsValidationFlyoutOpen
                                    , IsValidationFlyoutButtonVisible
                                    , _showPopupForm);
            await Task.CompletedTask;
        }
        #endregion FORM ACTIONS

        #region FORM VALUE CHANGES EVENTS
        public async Task OnSelectedArticleEventHandlerAsync(ArticleTraspasMagatzemMinimalRes selectedArticle)
        {
            // A null selection leaves the line unchanged.
            if (selectedArticle is null) return;
            // Returns early when the same article is picked again and the line's average cost
            // still equals that article's cost, so an unchanged pick does not rewrite the fields.
            if (EditModel.Article?.CodiArticle == selectedArticle.CodiArticle && EditModel.Article?.PreuCostMig == EditModel.PreuCostMig) return;
            EditModel.Article = selectedArticle;
            EditModel.CodiArticle = selectedArticle.CodiArticle;
            EditModel.CodiFamilia = selectedArticle.CodiFamilia;
            EditModel.Descripcio = selectedArticle.NomArticle;
            // The serial type drives GetSerieLotEnabled; SerieLotsDataSource is not reloaded here,
            // only when the serial/lot dropdown next opens.
            EditModel.CodiTipusSerial = selectedArticle.CodiTipusSerial;
            EditModel.CodiUnitatArticle = selectedArticle.CodiUnitatArticle;
            EditModel.PreuCostMig = selectedArticle.PreuCostMig;
            await Task.CompletedTask;
        }

        #endregion

        #region FORM DropDowns Events

        public async Task OnDropDownArticleVisibleChangedAsync(bool value)
        {
            // The list is fetched again each time the dropdown opens (value true), so it shows the
            // facade's current data; closing the dropdown does nothing.
            if (value && RootModel is not null)
            {
                ArticlesDataSource = await _facade.ArticleCmbDataAsync(RootModel.CodiMagatzemOrigen);
            }
        }

        public async Task OnDropDownSerieLotVisibleChangedAsync(bool value)
        {
            if (value && RootModel is not null)
            {
                // Keyed by the article now on the line, so the serial/lot numbers of a newly
                // picked article appear here.
                SerieLotsDataSource = await _facade.SerieLotCmbDataAsync(EditModel.CodiArticle, RootModel.CodiMagatzemOrigen);
            }
        }
        #endregion

        #region DISPOSE
        ~TraspasMagatzemArticleFormController()
        {
            // The finalizer passes false, so it never touches EditModel; only an explicit Dispose
            // removes the PropertyChanged subscription.
            Dispose(false);
        }
        protected virtual void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                if (disposing)
                {
                    // Only the current EditModel is unsubscribed.
                    if (EditModel is not null)
                    {
                        EditModel.PropertyChanged -= OnViewModelPropertyChangedEventHandler;
                    }
                }
                _disposed = true;
            }
        }

        public void Dispose()
        {
            Dispose(true);
            // After an explicit Dispose the finalizer does not run.
            GC.SuppressFinalize(this);
        }
        #endregion DISPOSE
    }
}
