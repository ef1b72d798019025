/*
 * Lists and edits the lines of one transfer. InitGridAsync loads the rows of RootModel's KeyDoc
 * through the facade. Alta, Modificar and Clonar only store the row's keys in PKeys and open the
 * line popup, whose close triggers a reload. Deleting takes two steps: EliminarModelAsync stores
 * PKeys and shows the confirmation, and OnAcceptEliminarModelAsync deletes using those keys. Every
 * change that reloads the grid then invokes RefreshParentForm so the header form can reload as
 * well.
 */
using DevExpress.Blazor;
using Microsoft.AspNetCore.Components;
using Microsoft.Extensions.Localization;
using MyApp.Common.Data.Models;
using MyApp.Common.Enums;
using MyApp.Common.Services;
using MyApp.Common.Wrapper;
using MyApp.TraspassosMagatzem.StdFormPlugin.Data.Models;
using MyApp.TraspassosMagatzem.StdFormPlugin.Data.Responses;
using MyApp.TraspassosMagatzem.StdFormPlugin.Facades;
using MyApp.TraspassosMagatzem.StdSharedPlugin.App.Translations;
using MyApp.TraspassosMagatzem.StdSharedPlugin.Data.Requests;

namespace MyApp.TraspassosMagatzem.StdFormPlugin.Controllers
{
    /// <summary>
    /// Lines grid of one transfer: lists the lines of RootModel's document, opens the line popup
    /// and deletes a line after confirmation; after a change or a closed popup it reloads and tells
    /// the header form to refresh.
    /// </summary>
    public class TraspasMagatzemArticleGridController(ITraspasMagatzemArticleGridFacade facade
                                                     , IStringLocalizer<TraspassosMagatzemTranslation> trad
                                                     , IAdsToastService toastService) : ITraspasMagatzemArticleGridController
    {
        public bool IsLoadingGrid { get; private set; }
        public object DataSource { get; private set; }
        /// <summary>
        /// A row is identified by the document key plus the line number, the same pair that Pkeys
        /// copies into PKeys.
        /// </summary>
        public IReadOnlyList<string> KeyFieldNames { get; } = ["KeyDoc", "Linia"];
        public IGrid GridRef { get; set; }
        public EventCallback RefreshParentForm { get; set; }
        public TraspasMagatzemRootModel? RootModel { get; set; }
        public TraspasMagatzemArticlePkeysReq? PKeys { get; set; }
        public bool ShowPopupForm { get; private set; }
        public FormAction PopupFormAction { get; private set; }
        public bool MostrarEliminarModelPopupVisible { get; private set; }

        public string BuscarTrad(string text) => trad[text];

        public async Task InitGridAsync()
        {
            IsLoadingGrid = true;
            // With no RootModel or no PkeysDto there is no stored document to query, so the grid
            // gets a null source and the facade is not called.
            DataSource = RootModel?.PkeysDto is null ? null : await facade.LoadDataSourceAsync(RootModel.PkeysDto.KeyDoc);
            IsLoadingGrid = false;
        }

        /// <summary>Lines can change only while the document is stored and not finished, as in GetIsFormReadOnly.</summary>
        private bool IsDocumentEditable() => RootModel?.PkeysDto is not null && RootModel.Estat != EstatsDocumentEnum.Finalitzat;
        public bool CanAltaRecord() => IsDocumentEditable();
        public bool CanModificarRecord() => IsDocumentEditable();
        public bool CanClonarRecord() => IsDocumentEditable();
        public bool CanEliminarRecord() => IsDocumentEditable();

        public Task AltaModelAsync() => ShowPopupFormAsync(FormAction.Alta, null);
        public Task ModificarModelAsync(object dataItem) => ShowPopupFormAsync(FormAction.Modificar, dataItem);
        public Task ClonarModelAsync(object dataItem) => ShowPopupFormAsync(FormAction.Clonar, dataItem);

        private Task ShowPopupFormAsync(FormAction formAction, object dataItem)
        {
            // For Alta the dataItem is null, so PKeys becomes null and the popup opens without a
            // line key.
            PKeys = Pkeys(dataItem);
            PopupFormAction = formAction;
            ShowPopupForm = true;
            return Task.CompletedTask;
        }

        /// <summary>
        /// Anything that is not a tabular row, including null, gives null rather than throwing.
        /// </summary>
        private static TraspasMagatzemArticlePkeysReq Pkeys(object dataItem)
            => dataItem is ObtenirTraspasMagatzemArticlesTabularRes row ? new TraspasMagatzemArticlePkeysReq { KeyDoc = row.KeyDoc, Linia = row.Linia } : null;

        public async Task PopupFormIsClosedAsync()
        {
            ShowPopupForm = false;
            await RefreshAsync();
        }

        public Task EliminarModelAsync(object dataItem)
        {
            PKeys = Pkeys(dataItem);
            MostrarEliminarModelPopupVisible = true;
            return Task.CompletedTask;
        }

        public async Task OnAcceptEliminarModelAsync()
        {
            // PKeys must still hold the row chosen in EliminarModelAsync; nothing else sets it
            // between the popup opening and this accept.
            var response = await facade.EliminarModelAsync(PKeys.KeyDoc, PKeys.Linia);
            // The facade response is turned into a Result (1 on success, 0 on failure) carrying
            // its first message, so ResultToastModel can pick the toast text and level.
            var result = response.Succeeded
                ? await Result<int>.SuccessAsync(1, response.Messages.FirstOrDefault()!)
                : await Result<int>.FailAsync(0, response.Messages.FirstOrDefault()!);
            var toast = new ResultToastModel(result);
            toastService.ShowToast(toast.ResultDescription, toast.AdsToastLevel);
            // The confirmation closes whether or not the delete worked.
            MostrarEliminarModelPopupVisible = false;
            // A failed delete leaves the grid and the header as they were.
            if (result.Succeeded) await RefreshAsync();
        }

        public Task OnRejectEliminarModelAsync()
        {
            MostrarEliminarModelPopupVisible = false;
            return Task.CompletedTask;
        }

        private async Task RefreshAsync()
        {
            // The grid reloads first and the parent form second, so the header is refreshed
            // against the lines just reloaded.
            await InitGridAsync();
            await RefreshParentForm.InvokeAsync();
        }
    }
}
