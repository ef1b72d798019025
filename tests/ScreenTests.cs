/*
 * These bUnit tests render the transfer form and the article grid on top of the full service
 * registration from TestApp. They drive the components with DOM change and click events, then
 * check the markup, the database and bUnit's navigation history. Form waits until the header
 * inputs exist before returning. Escriu and Clica wrap the change and click events. Navegacions
 * shows whether closing the form navigated away. Elements are found mostly by their name
 * attribute, and popups are answered through popup-primary and popup-secondary.
 */
using Bunit;
using Bunit.TestDoubles;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.DependencyInjection;
using MyApp.Common.Enums;
using MyApp.TraspassosMagatzem.StdFormPlugin.Components;
using MyApp.TraspassosMagatzem.StdFormPlugin.Controllers;
using MyApp.TraspassosMagatzem.StdFormPlugin.Data.Models;
using MyApp.TraspassosMagatzem.StdSharedPlugin.Data.Requests;

namespace MyApp.Tests;

public class ScreenTests : TestApp
{
    /// <summary>
    /// Exercise and series are fixed. The default Id is Guid.Empty, which Alta passes. Waiting for
    /// the reference textbox is needed because the form loads asynchronously and its inputs do not
    /// exist before that.
    /// </summary>
    private IRenderedComponent<TraspasMagatzemForm> Form(FormAction accio, Guid id = default)
    {
        var cut = Render<TraspasMagatzemForm>(p => p.Add(x => x.FormAction, accio).Add(x => x.Id, id)
            .Add(x => x.CodiExercici, 2026).Add(x => x.CodiSerie, "A"));
        cut.WaitForElement("input[name=referencia_textbox]");
        return cut;
    }

    private static async Task Escriu(IRenderedComponent<IComponent> cut, string selector, string value)
        => await cut.Find(selector).ChangeAsync(new ChangeEventArgs { Value = value });

    private static async Task Clica(IRenderedComponent<IComponent> cut, string selector)
        => await cut.Find(selector).ClickAsync(new MouseEventArgs());

    /// <summary>
    /// An empty history means the form stayed open. A single "/" entry means it closed.
    /// </summary>
    private NavigationHistory[] Navegacions() => Services.GetRequiredService<BunitNavigationManager>().History.ToArray();

    [Fact]
    public async Task ANewTransferIsSavedAndTurnsToModificarWithTheArticlesTab()
    {
        var cut = Form(FormAction.Alta);
        // A new transfer shows no articles tab until it has been saved.
        Assert.Empty(cut.FindAll("#articles-tab"));

        await Escriu(cut, "select[name=magatzemorigen_combobox]", "0");
        await Escriu(cut, "select[name=magatzem_combobox]", "1");
        await Clica(cut, "button[name=Guardar]");

        // The save runs asynchronously, so the test waits for the articles tab that appears once
        // the form has switched to Modificar.
        cut.WaitForAssertion(() => Assert.NotNull(cut.Find("#articles-tab")));
        Assert.Contains("Modificar", cut.Find(".dxtoolbar-title").TextContent);
        await using var db = Db();
        var doc = await db.TraspassosMagatzem.SingleAsync();
        Assert.Equal((1, 1, 2), (doc.CodiTraspas, doc.CodiMagatzemOrigen, doc.CodiMagatzemDesti));
        // The code field shows the CodiTraspas that was just assigned.
        Assert.Equal("1", cut.Find("input[name=codi_spinedit]").GetAttribute("value"));
    }

    [Fact]
    public async Task AnEditedHeaderIsSaved()
    {
        var doc = await AltaDocumentAsync();
        var cut = Form(FormAction.Modificar, doc.Id);
        // In Modificar the origin warehouse is disabled.
        Assert.True(cut.Find("select[name=magatzemorigen_combobox]").HasAttribute("disabled"));

        await Escriu(cut, "input[name=referencia_textbox]", "R-1");
        await Escriu(cut, "input[name=data_dateedit]", "05/04/2026");
        await Clica(cut, "button[name=Guardar]");

        await using var db = Db();
        var desat = await db.TraspassosMagatzem.SingleAsync();
        // After a successful save, Guardar turns disabled again because nothing is left to save.
        cut.WaitForAssertion(() => Assert.True(cut.Find("button[name=Guardar]").HasAttribute("disabled")));
        Assert.Equal(("R-1", new DateTime(2026, 4, 5)), (desat.Referencia, desat.Data));
    }

    [Fact]
    public async Task AClonedTransferIsSavedAsANewOne()
    {
        var doc = await AltaDocumentAsync();
        // Clonar loads the stored header. Saving it creates a second record instead of updating
        // the first.
        var cut = Form(FormAction.Clonar, doc.Id);
        Assert.Contains("Clonar", cut.Find(".dxtoolbar-title").TextContent);

        await Escriu(cut, "input[name=referencia_textbox]", "còpia");
        await Clica(cut, "button[name=Guardar]");

        await using var db = Db();
        var copia = await db.TraspassosMagatzem.SingleAsync(x => x.Id != doc.Id);
        // The copy gets the next code in its series and keeps the original destination warehouse.
        Assert.Equal((2, "còpia", 2), (copia.CodiTraspas, copia.Referencia, copia.CodiMagatzemDesti));
        cut.WaitForAssertion(() => Assert.NotNull(cut.Find("#articles-tab")));
    }

    [Fact]
    public async Task ATransferIsDeletedAfterSi()
    {
        var doc = await AltaDocumentAsync();
        var cut = Form(FormAction.Modificar, doc.Id);

        await Clica(cut, "button[name=Eliminar]");
        // Answering the secondary button closes the confirmation without deleting, which is why no
        // primary button remains.
        await Clica(cut, "button[name=popup-secondary]");
        Assert.Empty(cut.FindAll("button[name=popup-primary]"));
        await Clica(cut, "button[name=Eliminar]");
        // Only the second confirmation, answered with the primary button, deletes the transfer and
        // navigates to "/".
        await Clica(cut, "button[name=popup-primary]");

        await using var db = Db();
        Assert.Empty(db.TraspassosMagatzem);
        Assert.Equal("/", Navegacions().Single().Uri);
    }

    [Fact]
    public async Task AnInvalidSubmitShowsTheErrors()
    {
        var cut = Form(FormAction.Alta);
        // The validation flyout target does not exist until a submit has failed.
        Assert.Empty(cut.FindAll("#ValidationFlyoutTarget"));

        await Escriu(cut, "select[name=magatzemorigen_combobox]", "0");
        await Clica(cut, "button[name=Guardar]");
        await Clica(cut, "#ValidationFlyoutTarget");

        // Only the missing destination is listed, because the origin was chosen.
        Assert.Contains("Magatzem destí", cut.Find(".validation-errors").TextContent);
        Assert.DoesNotContain("Magatzem origen", cut.Find(".validation-errors").TextContent);
        await using var db = Db();
        Assert.Empty(db.TraspassosMagatzem);
    }

    [Fact]
    public async Task ClosingWithUnsavedChangesAsksFirst()
    {
        var doc = await AltaDocumentAsync();
        var cut = Form(FormAction.Modificar, doc.Id);

        await Escriu(cut, "input[name=referencia_textbox]", "canviat");
        // The edit makes the form dirty, so Tancar shows the unsaved-changes popup instead of
        // navigating.
        await Clica(cut, "button[name=Tancar]");

        Assert.Contains("canvis sense guardar", cut.Markup);
        Assert.Empty(Navegacions());
        await Clica(cut, "button[name=popup-primary]");
        Assert.Equal("/", Navegacions().Single().Uri);
    }

    [Fact]
    public async Task AFinishedTransferIsReadOnly()
    {
        var doc = await AltaDocumentAsync();
        await AltaLiniaAsync(doc.KeyDoc, "A001");
        await using (var db = Db())
            await db.TraspassosMagatzem.ExecuteUpdateAsync(x => x.SetProperty(t => t.Estat, EstatsDocumentEnum.Finalitzat));
        var cut = Form(FormAction.Modificar, doc.Id);

        Assert.True(cut.Find("input[name=referencia_textbox]").HasAttribute("readonly"));
        await Clica(cut, "#articles-tab");
        cut.WaitForElement("tbody tr");
        // In a finished transfer the grid rows show no toolbar buttons, whose names start with
        // "tt-".
        Assert.Empty(cut.FindAll("button[name^=tt-]"));
    }

    [Fact]
    public async Task AnUnsavedHeaderChangeStaysWhenALinePopupCloses()
    {
        var doc = await AltaDocumentAsync();
        await AltaLiniaAsync(doc.KeyDoc, "A001");
        var cut = Form(FormAction.Modificar, doc.Id);

        // This header change is never saved before the line popup opens, and it must survive the
        // popup being opened and closed.
        await Escriu(cut, "input[name=referencia_textbox]", "no guardada");
        await Clica(cut, "#articles-tab");
        cut.WaitForElement("tbody tr");
        await Clica(cut, "button[name=tt-edit-model]");
        await Clica(cut, ".dxpopup button[name=Tancar]");
        cut.WaitForAssertion(() => Assert.Empty(cut.FindAll(".dxpopup")));
        // Clicking the first tab returns to the header.
        await Clica(cut, "[role=tab]:first-child");

        Assert.Equal("no guardada", cut.Find("input[name=referencia_textbox]").GetAttribute("value"));
        // Eliminar stays disabled while the header has unsaved changes, and it is enabled again
        // once the save completes.
        Assert.True(cut.Find("button[name=Eliminar]").HasAttribute("disabled"));
        await Clica(cut, "button[name=Guardar]");
        cut.WaitForAssertion(() => Assert.False(cut.Find("button[name=Eliminar]").HasAttribute("disabled")));
        await using var db = Db();
        Assert.Equal("no guardada", (await db.TraspassosMagatzem.SingleAsync()).Referencia);
    }

    [Fact]
    public async Task TheGridListsTheLinesSortedByArticle()
    {
        var doc = await AltaDocumentAsync();
        // A004 is stored before A001, so the expected order A001, A004 comes from the grid's
        // sorting and not from insertion.
        await AltaLiniaAsync(doc.KeyDoc, "A004", 3);
        await AltaLiniaAsync(doc.KeyDoc, "A001", 1234.5m);
        var cut = Form(FormAction.Modificar, doc.Id);

        await Clica(cut, "#articles-tab");

        cut.WaitForAssertion(() => Assert.Equal(2, cut.FindAll("tbody tr").Count));
        Assert.Equal(["A001", "A004"], cut.FindAll("tbody tr td:nth-child(2)").Select(x => x.TextContent));
        // A quantity of 1234.5 is expected to show with a thousands separator and two decimals.
        Assert.Equal("1,234.50", cut.Find("tbody tr td:nth-child(5)").TextContent);
    }

    [Fact]
    public async Task ALineIsAddedEditedClonedAndDeletedFromTheGrid()
    {
        var doc = await AltaDocumentAsync();
        var refrescos = 0;
        // The grid is rendered on its own with a root model built in memory. RefreshParentForm
        // only counts its calls.
        var cut = Render<TraspasMagatzemArticleGrid>(p => p
            .Add(x => x.RootModel, new TraspasMagatzemRootModel { PkeysDto = new() { KeyDoc = doc.KeyDoc }, CodiMagatzemOrigen = 1, CodiMagatzemDesti = 2 })
            .Add(x => x.RefreshParentForm, () => refrescos++));

        await Clica(cut, "button[name=tt-new-model]");
        // The lot combo is disabled while no article is chosen.
        Assert.True(cut.Find("select[name=serielot_combobox]").HasAttribute("disabled"));
        await Escriu(cut, "select[name=codiarticle_combobox]", "2");
        // Choosing an article fills the description, unit and average cost from the article's
        // combo data.
        Assert.Equal(("Trepant 18V", "UN", "74.90"), (cut.Find("input[name=descripcio_textedit]").GetAttribute("value"),
            cut.Find("input[name=coditipusunitat_textbox]").GetAttribute("value"), cut.Find("input[name=preucostmig_spinedit]").GetAttribute("value")));
        // The lot combo receives a focus event before its value is set. The option at position 1
        // is expected to appear as SN-1002 in the grid's sixth column.
        await cut.Find("select[name=serielot_combobox]").FocusAsync(new FocusEventArgs());
        await Escriu(cut, "select[name=serielot_combobox]", "1");
        await Escriu(cut, "input[name=quantitat2_spinedit]", "2");
        await Clica(cut, "button[name=Guardar]");
        await Clica(cut, "button[name=Tancar]");
        cut.WaitForAssertion(() => Assert.Equal("SN-1002", cut.Find("tbody tr td:nth-child(6)").TextContent));

        await Clica(cut, "button[name=tt-edit-model]");
        await Escriu(cut, "input[name=quantitat2_spinedit]", "5");
        await Clica(cut, "button[name=Guardar]");
        await Clica(cut, "button[name=Tancar]");
        // The fifth column holds the quantity, shown with two decimals.
        cut.WaitForAssertion(() => Assert.Equal("5.00", cut.Find("tbody tr td:nth-child(5)").TextContent));

        // Cloning the edited line opens a new line with its data, and only the quantity is changed
        // before saving.
        await Clica(cut, "button[name=tt-clone-model]");
        await Escriu(cut, "input[name=quantitat2_spinedit]", "1");
        await Clica(cut, "button[name=Guardar]");
        await Clica(cut, "button[name=Tancar]");
        cut.WaitForAssertion(() => Assert.Equal(["5.00", "1.00"], cut.FindAll("tbody tr td:nth-child(5)").Select(x => x.TextContent)));

        await Clica(cut, "button[name=tt-delete-model]");
        await Clica(cut, "button[name=popup-primary]");
        cut.WaitForAssertion(() => Assert.Equal(["1.00"], cut.FindAll("tbody tr td:nth-child(5)").Select(x => x.TextContent)));
        // Add, edit, clone and delete each call the parent refresh once, giving 4.
        Assert.Equal(4, refrescos);
        await using var db = Db();
        Assert.Equal([2], await db.TraspassosMagatzemArticles.Select(x => x.Linia).ToListAsync());
    }

    [Fact]
    public async Task TheLinePopupShowsItsErrorsAndAsksBeforeClosingAChange()
    {
        var doc = await AltaDocumentAsync();
        var cut = Render<TraspasMagatzemArticleGrid>(p => p
            .Add(x => x.RootModel, new TraspasMagatzemRootModel { PkeysDto = new() { KeyDoc = doc.KeyDoc }, CodiMagatzemOrigen = 1, CodiMagatzemDesti = 2 }));

        await Clica(cut, "button[name=tt-new-model]");
        await Escriu(cut, "input[name=quantitat2_spinedit]", "2");
        // No article is chosen, so the save is expected to fail validation and list the Article
        // field.
        await Clica(cut, "button[name=Guardar]");
        await Clica(cut, "#ValidationFlyoutTarget");
        Assert.Contains("Article", cut.Find(".validation-errors").TextContent);

        await Clica(cut, "button[name=Tancar]");
        Assert.Contains("canvis sense guardar", cut.Markup);
        // Accepting the unsaved-changes popup closes the line popup without storing the line.
        await Clica(cut, "button[name=popup-primary]");
        cut.WaitForAssertion(() => Assert.Empty(cut.FindAll(".dxpopup")));
        await using var db = Db();
        Assert.Empty(db.TraspassosMagatzemArticles);
    }

    [Fact]
    public async Task ALineControllerOpensCleanAfterAnEarlierLineWasClosed()
    {
        var doc = await AltaDocumentAsync();
        var root = new TraspasMagatzemRootModel { PkeysDto = new() { KeyDoc = doc.KeyDoc }, CodiMagatzemOrigen = 1, CodiMagatzemDesti = 2 };
        var linia = new TraspasMagatzemArticlePkeysReq { KeyDoc = doc.KeyDoc, Linia = await AltaLiniaAsync(doc.KeyDoc, "A001") };
        // The same controller instance is reused across the InitFormAsync calls below, so state
        // left by one line must not reach the next.
        var controller = Services.GetRequiredService<ITraspasMagatzemArticleFormController>();
        await controller.InitFormAsync(root, FormAction.Modificar, linia, default);
        controller.EditModel.Quantitat2 = 9;
        await controller.TancarFormAsync();
        // Accepting the close after the Quantitat2 change leaves the confirmation hidden and
        // nothing to save.
        await controller.OnAcceptTancarAsync();
        Assert.Equal((false, false), (controller.GetTancarPopupVisible(), controller.GetCanSave()));

        await controller.InitFormAsync(root, FormAction.Modificar, linia, default);
        await controller.TancarFormAsync();
        // After a Modificar that was closed clean, a Clonar opens with Eliminar disabled and
        // nothing to save.
        await controller.InitFormAsync(root, FormAction.Clonar, linia, default);
        Assert.Equal((false, false), (controller.IsEliminarModelButtonEnabled, controller.GetCanSave()));
    }
}
