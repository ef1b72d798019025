/*
 * Builds the edit screen for a warehouse transfer record as a Blazor render tree, and adds nothing
 * unless Controller and its EditModel are both present. Every value shown and every user action
 * goes through Controller. Inputs read and write EditModel fields through two-way bindings,
 * toolbar items and popups call its handlers, and its flags and methods decide what appears:
 * IsLoadingForm, ActiveTabIndex, ExpandGroups, GetCanSave and the popup visibility members. The
 * tree nests a loading panel around an EditForm. That form's EditContext is shared by the
 * FluentValidation validator, the error flyout's summary and the submit callbacks. Inside the form
 * sit the toolbar, the flyout and a tabbed layout with a form page and an Articles page, and two
 * confirmation popups follow outside the form.
 */
using DevExpress.Blazor;
using Microsoft.AspNetCore.Components;

namespace MyApp.TraspassosMagatzem.StdFormPlugin.Components
{
    /// <summary>
    /// Razor component whose whole UI is built by the single BuildRenderTree override below. It
    /// declares no fields or state of its own. Controller is reached through the base class
    /// TraspasMagatzemFormBase and supplies the model, the flags and every event handler.
    /// </summary>
    public class TraspasMagatzemForm : TraspasMagatzemFormBase
    {
        /// <summary>
        /// Runs on every render of the component and describes the UI as a flat sequence of frames.
        /// Each Open, Add and Close call carries a constant sequence number. Blazor compares old
        /// and new trees by these numbers, so a number must stay tied to one place in the code.
        /// Every OpenComponent or OpenElement also needs its matching Close call, in nesting order.
        /// If a number is reused, or an open is left unclosed, the diff places parameters and
        /// children on the wrong component.
        /// </summary>
        protected override void BuildRenderTree(global::Microsoft.AspNetCore.Components.Rendering.RenderTreeBuilder __builder)
        {
            // The null-conditional guard covers both a null Controller and a Controller whose
            // EditModel has not been assigned yet. In either case the method adds no frames at
            // all, so the form and both confirmation popups are all absent. Every
            // Controller.EditModel access further down relies on this check having passed in the
            // same render pass. Moving any of those accesses outside the if block would risk a
            // NullReferenceException.
            if (Controller?.EditModel != null)
            {

                // Contingut Form
                __builder.OpenComponent<global::DevExpress.Blazor.DxLoadingPanel>(0);
                // The loading panel shows while Controller.IsLoadingForm is true. The whole
                // EditForm is passed as its child content, so the form is always rendered inside
                // this panel. The value is read again on each render, so Controller has to trigger
                // a re-render for a change in IsLoadingForm to show up.
                __builder.AddComponentParameter(1, "Visible", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<bool>(Controller.IsLoadingForm));
                // The panel text is the result of Controller.BuscarTrad with the key "Carregant".
                // Every caption, tooltip and popup text in this method goes through the same call,
                // except the Name identifiers and the Notes group caption, which are literals.
                __builder.AddComponentParameter(2, "Text", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<string>(Controller.BuscarTrad("Carregant")));
                // Two utility CSS classes set the panel to full width and three-quarters height.
                // The form laid out inside the panel is therefore bounded by that box.
                __builder.AddComponentParameter(3, "CssClass", "w-100 h-75");
                // A constant false, not bound to any Controller value, so this setting is the same
                // in every state of the form.
                __builder.AddComponentParameter(4, "IsContentVisible", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<bool>(false));
                // The child content is a RenderFragment lambda, and it runs when the loading panel
                // renders its content, not at this point. Any Controller value read inside it is
                // read at that moment. The nested builder parameters (__builder2, __builder3 and
                // so on) belong to those inner fragments.
                __builder.AddComponentParameter(5, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((__builder2) =>
                {
                    // EditForm creates an EditContext for Model and cascades it to everything
                    // inside. The FluentValidation validator, the ValidationSummary in the flyout,
                    // the bound editors' field tracking and the submitting toolbar item all depend
                    // on being nested within this component. Moving any of them outside it cuts
                    // that link.
                    __builder2.OpenComponent<global::Microsoft.AspNetCore.Components.Forms.EditForm>(6);
                    // EditForm passes attributes it does not declare on to the rendered form
                    // element. This value therefore ends up as the HTML name of the form.
                    __builder2.AddComponentParameter(7, "name", "traspasMagatzem_form");
                    // The Model is the EditModel object itself, so field identifiers and
                    // validation messages are keyed on that instance. If Controller replaces
                    // EditModel with a new object, EditForm notices the different Model on the
                    // next render and builds a fresh EditContext. That clears the messages tied to
                    // the old instance.
                    __builder2.AddComponentParameter(8, "Model", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<object>(Controller.EditModel));
                    // On submit, EditForm validates its EditContext and calls
                    // Controller.HandleValidSubmitAsync only when validation finds no messages.
                    // Because OnValidSubmit and OnInvalidSubmit are both set, OnSubmit must stay
                    // unset. EditForm refuses to combine OnSubmit with either of them.
                    __builder2.AddComponentParameter(9, "OnValidSubmit", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<global::Microsoft.AspNetCore.Components.EventCallback<global::Microsoft.AspNetCore.Components.Forms.EditContext>>(global::Microsoft.AspNetCore.Components.EventCallback.Factory.Create<global::Microsoft.AspNetCore.Components.Forms.EditContext>(this, Controller.HandleValidSubmitAsync)));
                    // Called instead of the valid handler when validation leaves messages. It
                    // receives the same EditContext, so the handler can read what failed and, for
                    // example, change the flyout flags that drive the Errors item and the
                    // ValidationFlyout.
                    __builder2.AddComponentParameter(10, "OnInvalidSubmit", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<global::Microsoft.AspNetCore.Components.EventCallback<global::Microsoft.AspNetCore.Components.Forms.EditContext>>(global::Microsoft.AspNetCore.Components.EventCallback.Factory.Create<global::Microsoft.AspNetCore.Components.Forms.EditContext>(this, Controller.HandleInvalidSubmitAsync)));
                    // The form content is a RenderFragment<EditContext>. EditFormContext is the
                    // EditContext for the current render, and everything from the toolbar down to
                    // the tab pages is produced inside this fragment.
                    __builder2.AddComponentParameter(11, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment<Microsoft.AspNetCore.Components.Forms.EditContext>)((EditFormContext) =>
                                                __builder3 =>
                                                {

                                                    // Barra Toolbar
                                                    // Crear Item Groups
                                                    __builder3.OpenComponent<global::MyApp.BlazorComponents.Navigation.AdsPageToolbar>(12);
                                                    // The toolbar title comes from
                                                    // Controller.SetejaToolbarTitle(), called on every
                                                    // render of this fragment. A title that depends on
                                                    // model state is therefore refreshed whenever the
                                                    // form re-renders, without extra wiring.
                                                    __builder3.AddComponentParameter(13, "Title", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<string>(Controller.SetejaToolbarTitle()));
                                                    // The toolbar items are chosen each time this
                                                    // fragment runs. The branch below reads
                                                    // Controller.ActiveTabIndex at that moment.
                                                    __builder3.AddComponentParameter(14, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((__builder4) =>
                                                    {
                                                        // Only tab index 0, the first tab page (Formulari),
                                                        // gets the full set of five items: groups toggle,
                                                        // Errors, Guardar, Eliminar and Tancar. Any other
                                                        // index, such as 1 when the Articles page is active,
                                                        // leaves only Tancar. ActiveTabIndex is two-way
                                                        // bound to the tab pages further down. A tab click
                                                        // writes the new index, and the re-render that
                                                        // follows switches this branch.
                                                        if (Controller.ActiveTabIndex == 0)
                                                        {
                                                            // Botons Activar/Desactivar Groups
                                                            __builder4.OpenComponent<global::DevExpress.Blazor.DxToolbarItem>(15);
                                                            // BeginGroup is true on every item in both branches,
                                                            // so each item starts its own visual group and gets
                                                            // a separator from its neighbour.
                                                            __builder4.AddComponentParameter(16, "BeginGroup", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<bool>(true));
                                                            // Name is a fixed, untranslated identifier for the
                                                            // item. The visible strings come from Tooltip and
                                                            // AdaptiveText, which go through BuscarTrad.
                                                            __builder4.AddComponentParameter(17, "Name", "Activar/Desactivar Groups");
                                                            __builder4.AddComponentParameter(18, "IconCssClass", "tb-icon fa-solid fa-eye");
                                                            // The tooltip uses the longer key, while
                                                            // AdaptiveText uses the short key "A/D grups".
                                                            // AdaptiveText is what the DevExpress toolbar shows
                                                            // when items collapse in adaptive layout.
                                                            __builder4.AddComponentParameter(19, "Tooltip", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<string>(Controller.BuscarTrad("Activar/Desactivar grups")));
                                                            __builder4.AddComponentParameter(20, "AdaptiveText", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<string>(Controller.BuscarTrad("A/D grups")));
                                                            // Left alignment keeps this item apart from the rest
                                                            // of the toolbar, which all align right.
                                                            __builder4.AddComponentParameter(21, "Alignment", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<DevExpress.Blazor.ToolbarItemAlignment>(DevExpress.Blazor.ToolbarItemAlignment.Left));
                                                            // The EventCallback is created with this component
                                                            // as receiver. After CanviarEstatGroups finishes,
                                                            // including any awaited work, the component
                                                            // re-renders. That re-render is what passes a
                                                            // changed Controller.ExpandGroups on to the Notes
                                                            // group's Expanded parameter.
                                                            __builder4.AddComponentParameter(22, "Click", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<global::Microsoft.AspNetCore.Components.EventCallback<DevExpress.Blazor.ToolbarItemClickEventArgs>>(global::Microsoft.AspNetCore.Components.EventCallback.Factory.Create<DevExpress.Blazor.ToolbarItemClickEventArgs>(this, Controller.CanviarEstatGroups)));
                                                            __builder4.CloseComponent();

                                                            // Boto Validation Flyout
                                                            __builder4.OpenComponent<global::DevExpress.Blazor.DxToolbarItem>(23);
                                                            // A fixed element Id that stays the same across
                                                            // renders, so other parts of the page can locate
                                                            // this toolbar item by that id.
                                                            __builder4.AddComponentParameter(24, "Id", "ValidationFlyoutTarget");
                                                            __builder4.AddComponentParameter(25, "BeginGroup", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<bool>(true));
                                                            __builder4.AddComponentParameter(26, "Name", "Errors");
                                                            __builder4.AddComponentParameter(27, "IconCssClass", "tb-icon fa-solid fa-circle-exclamation");
                                                            __builder4.AddComponentParameter(28, "Tooltip", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<string>(Controller.BuscarTrad("Errors")));
                                                            __builder4.AddComponentParameter(29, "AdaptiveText", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<string>(Controller.BuscarTrad("Errors")));
                                                            __builder4.AddComponentParameter(30, "Alignment", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<DevExpress.Blazor.ToolbarItemAlignment>(DevExpress.Blazor.ToolbarItemAlignment.Right));
                                                            // The click only calls
                                                            // Controller.CanviarEstatValidationFlyout. The
                                                            // flyout below reads its open state from
                                                            // Controller.IsValidationFlyoutOpen, so the open or
                                                            // closed state is owned by Controller, and the
                                                            // receiver re-render makes a change visible.
                                                            __builder4.AddComponentParameter(31, "Click", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<global::Microsoft.AspNetCore.Components.EventCallback<DevExpress.Blazor.ToolbarItemClickEventArgs>>(global::Microsoft.AspNetCore.Components.EventCallback.Factory.Create<DevExpress.Blazor.ToolbarItemClickEventArgs>(this, Controller.CanviarEstatValidationFlyout)));
                                                            // Danger style with outline rendering gives the
                                                            // Errors item a red outline instead of a filled
                                                            // button, which sets it apart from the filled
                                                            // Guardar and Eliminar items.
                                                            __builder4.AddComponentParameter(32, "RenderStyle", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<DevExpress.Blazor.ButtonRenderStyle>(DevExpress.Blazor.ButtonRenderStyle.Danger));
                                                            __builder4.AddComponentParameter(33, "RenderStyleMode", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<DevExpress.Blazor.ToolbarItemRenderStyleMode>(DevExpress.Blazor.ToolbarItemRenderStyleMode.Outline));
                                                            // The item is hidden unless
                                                            // Controller.IsValidationFlyoutButtonVisible is
                                                            // true. It appears only in the states Controller
                                                            // flags, for instance after a submit that failed
                                                            // validation, if the invalid-submit handler sets the
                                                            // flag.
                                                            __builder4.AddComponentParameter(34, "Visible", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<bool>(Controller.IsValidationFlyoutButtonVisible));
                                                            __builder4.CloseComponent();

                                                            // Boto guardar
                                                            __builder4.OpenComponent<global::DevExpress.Blazor.DxToolbarItem>(35);
                                                            __builder4.AddComponentParameter(36, "BeginGroup", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<bool>(true));
                                                            __builder4.AddComponentParameter(37, "Name", "Guardar");
                                                            // Unlike the two items before it, Guardar shows
                                                            // visible text on the toolbar itself, not just an
                                                            // icon with a tooltip.
                                                            __builder4.AddComponentParameter(38, "Text", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<string>(Controller.BuscarTrad("Guardar")));
                                                            __builder4.AddComponentParameter(39, "RenderStyle", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<DevExpress.Blazor.ButtonRenderStyle>(DevExpress.Blazor.ButtonRenderStyle.Success));
                                                            __builder4.AddComponentParameter(40, "AdaptiveText", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<string>(Controller.BuscarTrad("Guardar")));
                                                            __builder4.AddComponentParameter(41, "Alignment", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<DevExpress.Blazor.ToolbarItemAlignment>(DevExpress.Blazor.ToolbarItemAlignment.Right));
                                                            // GetCanSave() is evaluated on every render. While
                                                            // it returns false the item is disabled, so the form
                                                            // cannot be submitted from the toolbar, and neither
                                                            // submit handler nor validation runs through this
                                                            // path.
                                                            __builder4.AddComponentParameter(42, "Enabled", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<bool>(Controller.GetCanSave()));
                                                            // This item has no Click handler. It submits the
                                                            // enclosing EditForm, which validates and then
                                                            // routes to HandleValidSubmitAsync or
                                                            // HandleInvalidSubmitAsync. This only works because
                                                            // the toolbar is rendered inside the EditForm's
                                                            // content. Moving the toolbar outside the form would
                                                            // leave the item with no form to submit.
                                                            __builder4.AddComponentParameter(43, "SubmitFormOnClick", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<bool>(true));
                                                            __builder4.CloseComponent();

                                                            // Boto eliminar
                                                            __builder4.OpenComponent<global::DevExpress.Blazor.DxToolbarItem>(44);
                                                            __builder4.AddComponentParameter(45, "BeginGroup", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<bool>(true));
                                                            __builder4.AddComponentParameter(46, "Name", "Eliminar");
                                                            __builder4.AddComponentParameter(47, "Text", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<string>(Controller.BuscarTrad("Eliminar")));
                                                            __builder4.AddComponentParameter(48, "RenderStyle", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<DevExpress.Blazor.ButtonRenderStyle>(DevExpress.Blazor.ButtonRenderStyle.Danger));
                                                            __builder4.AddComponentParameter(49, "AdaptiveText", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<string>(Controller.BuscarTrad("Eliminar")));
                                                            __builder4.AddComponentParameter(50, "Alignment", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<DevExpress.Blazor.ToolbarItemAlignment>(DevExpress.Blazor.ToolbarItemAlignment.Right));
                                                            // Enabled follows the Controller property
                                                            // IsEliminarModelButtonEnabled, read fresh on every
                                                            // render.
                                                            __builder4.AddComponentParameter(51, "Enabled", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<bool>(Controller.IsEliminarModelButtonEnabled));
                                                            // Eliminar calls EliminarModelAsync directly instead
                                                            // of submitting the form, so no validation runs
                                                            // before it. The delete confirmation popup at the
                                                            // end of this method is shown through
                                                            // MostrarEliminarModelPopupVisible. Its accept and
                                                            // reject buttons call separate handlers,
                                                            // OnAcceptEliminarModelAsync and
                                                            // OnRejectEliminarModelAsync.
                                                            __builder4.AddComponentParameter(52, "Click", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<global::Microsoft.AspNetCore.Components.EventCallback<DevExpress.Blazor.ToolbarItemClickEventArgs>>(global::Microsoft.AspNetCore.Components.EventCallback.Factory.Create<DevExpress.Blazor.ToolbarItemClickEventArgs>(this, Controller.EliminarModelAsync)));
                                                            __builder4.CloseComponent();

                                                            // Boto tancar
                                                            __builder4.OpenComponent<global::DevExpress.Blazor.DxToolbarItem>(53);
                                                            __builder4.AddComponentParameter(54, "BeginGroup", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<bool>(true));
                                                            __builder4.AddComponentParameter(55, "Name", "Tancar");
                                                            __builder4.AddComponentParameter(56, "Text", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<string>(Controller.BuscarTrad("Tancar")));
                                                            __builder4.AddComponentParameter(57, "RenderStyle", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<DevExpress.Blazor.ButtonRenderStyle>(DevExpress.Blazor.ButtonRenderStyle.Secondary));
                                                            __builder4.AddComponentParameter(58, "AdaptiveText", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<string>(Controller.BuscarTrad("Tancar")));
                                                            __builder4.AddComponentParameter(59, "Alignment", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<DevExpress.Blazor.ToolbarItemAlignment>(DevExpress.Blazor.ToolbarItemAlignment.Right));
                                                            // Tancar is a plain click, not a submit, so closing
                                                            // never triggers validation. The closing
                                                            // confirmation popup below depends on
                                                            // GetTancarPopupVisible(), and its buttons call
                                                            // OnAcceptTancarAsync or OnRejectTancarAsync. Both
                                                            // branches bind this same TancarFormAsync handler,
                                                            // so the item behaves the same on either tab.
                                                            __builder4.AddComponentParameter(60, "Click", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<global::Microsoft.AspNetCore.Components.EventCallback<DevExpress.Blazor.ToolbarItemClickEventArgs>>(global::Microsoft.AspNetCore.Components.EventCallback.Factory.Create<DevExpress.Blazor.ToolbarItemClickEventArgs>(this, Controller.TancarFormAsync)));
                                                            __builder4.CloseComponent();
                                                        }
                                                        else
                                                        {
                                                            // Boto tancar
                                                            __builder4.OpenComponent<global::DevExpress.Blazor.DxToolbarItem>(61);
                                                            // This Tancar item matches the one in the first
                                                            // branch in every parameter and handler, but it uses
                                                            // its own sequence numbers, 61 to 68. The distinct
                                                            // numbers let the diff treat the two branches as
                                                            // separate positions when ActiveTabIndex changes
                                                            // between 0 and another value. Without them,
                                                            // parameters from one branch could be matched to the
                                                            // other.
                                                            __builder4.AddComponentParameter(62, "BeginGroup", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<bool>(true));
                                                            __builder4.AddComponentParameter(63, "Name", "Tancar");
                                                            __builder4.AddComponentParameter(64, "Text", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<string>(Controller.BuscarTrad("Tancar")));
                                                            __builder4.AddComponentParameter(65, "RenderStyle", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<DevExpress.Blazor.ButtonRenderStyle>(DevExpress.Blazor.ButtonRenderStyle.Secondary));
                                                            __builder4.AddComponentParameter(66, "AdaptiveText", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<string>(Controller.BuscarTrad("Tancar")));
                                                            __builder4.AddComponentParameter(67, "Alignment", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<DevExpress.Blazor.ToolbarItemAlignment>(DevExpress.Blazor.ToolbarItemAlignment.Right));
                                                            __builder4.AddComponentParameter(68, "Click", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<global::Microsoft.AspNetCore.Components.EventCallback<DevExpress.Blazor.ToolbarItemClickEventArgs>>(global::Microsoft.AspNetCore.Components.EventCallback.Factory.Create<DevExpress.Blazor.ToolbarItemClickEventArgs>(this, Controller.TancarFormAsync)));
                                                            __builder4.CloseComponent();
                                                        }
                                                    }
                                                    ));
                                                    // Closes the toolbar. The flyout and the form layout
                                                    // that follow are siblings of it inside the EditForm
                                                    // content.
                                                    __builder3.CloseComponent();
                                                    __builder3.AddMarkupContent(69, "\r\n\r\n            ");

                                                    // Validation Flyout
                                                    __builder3.OpenComponent<MyApp.BlazorComponents.DialogsWindows.ValidationFlyout>(70);
                                                    // IsOpen is read from
                                                    // Controller.IsValidationFlyoutOpen on every render.
                                                    // The flyout therefore shows whatever Controller
                                                    // currently holds, not a state of its own.
                                                    __builder3.AddComponentParameter(71, "IsOpen", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<bool>(Controller.IsValidationFlyoutOpen));
                                                    // A non-generic EventCallback wraps
                                                    // TancarValidationFlyout as an Action, so the
                                                    // handler receives no arguments. Because IsOpen is
                                                    // bound one way from Controller, the flyout stays in
                                                    // step with what the user sees only if this handler
                                                    // updates the state behind IsValidationFlyoutOpen.
                                                    __builder3.AddComponentParameter(72, "FlyoutIsClosed", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<global::Microsoft.AspNetCore.Components.EventCallback>(global::Microsoft.AspNetCore.Components.EventCallback.Factory.Create(this, new Action(Controller.TancarValidationFlyout))));
                                                    __builder3.AddComponentParameter(73, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((__builder4) =>
                                                    {
                                                        // ValidationSummary lists every message the cascaded
                                                        // EditContext currently holds, including those added
                                                        // by FluentValidationValidator. It needs the
                                                        // EditContext that EditForm cascades, so it has to
                                                        // stay inside the form content. Placed outside the
                                                        // form, it would have no context to read from.
                                                        __builder4.OpenComponent<global::Microsoft.AspNetCore.Components.Forms.ValidationSummary>(74);
                                                        __builder4.CloseComponent();
                                                    }
                                                     ));
                                                    __builder3.CloseComponent();
                                                    __builder3.AddMarkupContent(75, "\r\n\r\n            ");

                                                    // Formulari
                                                    __builder3.OpenComponent<global::DevExpress.Blazor.DxFormLayout>(76);
                                                    // Vertical caption position puts each item's caption
                                                    // above its editor instead of beside it, for every
                                                    // item in this layout.
                                                    __builder3.AddComponentParameter(77, "CaptionPosition", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<global::DevExpress.Blazor.CaptionPosition>(global::DevExpress.Blazor.CaptionPosition.Vertical));
                                                    // Full-width layout inside the loading panel's box.
                                                    __builder3.AddComponentParameter(78, "CssClass", "w-100");
                                                    __builder3.AddComponentParameter(79, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((__builder4) =>
                                                        {
                                                            //FluentValidator
                                                            __builder4.OpenComponent<global::Blazored.FluentValidation.FluentValidationValidator>(80);
                                                            // With assembly scanning turned off, the component
                                                            // does not search assemblies for a validator of
                                                            // EditModel's type. A validator has to be reachable
                                                            // another way, for example through dependency
                                                            // injection registration.
                                                            __builder4.AddComponentParameter(81, "DisableAssemblyScanning", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<bool>(true));
                                                            __builder4.CloseComponent();

                                                            __builder4.AddMarkupContent(82, "\r\n\r\n                ");

                                                            // TabPages Formulari i Articles
                                                            __builder4.OpenComponent<global::DevExpress.Blazor.DxFormLayoutTabPages>(83);
                                                            // OnDemand mode renders a tab page's content only
                                                            // once that page has been activated. The Articles
                                                            // grid is therefore not built while the user has
                                                            // only seen the form page.
                                                            __builder4.AddComponentParameter(84, "RenderMode", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<global::DevExpress.Blazor.TabsRenderMode>(global::DevExpress.Blazor.TabsRenderMode.OnDemand));
                                                            // The active tab index comes from
                                                            // Controller.ActiveTabIndex, the same value the
                                                            // toolbar branch reads.
                                                            __builder4.AddComponentParameter(85, "ActiveTabIndex", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<int>(Controller.ActiveTabIndex));
                                                            // Writes the newly selected tab index back into
                                                            // Controller.ActiveTabIndex.
                                                            // CreateInferredEventCallback takes the current
                                                            // value only so the type int can be inferred.
                                                            // Together with the previous parameter this forms a
                                                            // two-way binding, and the receiver re-render
                                                            // afterwards updates the toolbar branch.
                                                            __builder4.AddComponentParameter(86, "ActiveTabIndexChanged", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<global::Microsoft.AspNetCore.Components.EventCallback<int>>(global::Microsoft.AspNetCore.Components.EventCallback.Factory.Create<int>(this, global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.CreateInferredEventCallback(this, __value => Controller.ActiveTabIndex = __value, Controller.ActiveTabIndex))));
                                                            __builder4.AddComponentParameter(87, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((__builder5) =>
                                                            {
                                                                // Pàgina de Formulari
                                                                __builder5.OpenComponent<global::DevExpress.Blazor.DxFormLayoutTabPage>(88);
                                                                // This is the first tab page, index 0, which the
                                                                // toolbar treats as the page with the full button
                                                                // set.
                                                                __builder5.AddComponentParameter(89, "Caption", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<string>(Controller.BuscarTrad("Formulari")));
                                                                __builder5.AddComponentParameter(90, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((__builder6) =>
                                                                                {
                                                                                    // Grup 1
                                                                                    __builder6.OpenComponent<global::DevExpress.Blazor.DxFormLayoutGroup>(91);
                                                                                    // A span of 12 makes the group take the full width
                                                                                    // of the 12-column layout grid on medium and larger
                                                                                    // screens.
                                                                                    __builder6.AddComponentParameter(92, "ColSpanMd", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<int>(12));
                                                                                    // A custom header is used here instead of a Caption:
                                                                                    // a padded div with a bottom border, holding an em
                                                                                    // element with the BuscarTrad result for the key
                                                                                    // "General". The template's context argument is not
                                                                                    // read.
                                                                                    __builder6.AddComponentParameter(93, "HeaderTemplate", (Microsoft.AspNetCore.Components.RenderFragment<global::DevExpress.Blazor.IFormLayoutGroupInfo>)((context) => __builder7 =>
                                                                                    {
                                                                                        __builder7.OpenElement(94, "div");
                                                                                        __builder7.AddAttribute(95, "class", "p-2 border-bottom");
                                                                                        __builder7.OpenElement(96, "em");
                                                                                        __builder7.AddContent(97, Controller.BuscarTrad("General"));
                                                                                        // Closes the em element and then the div, matching
                                                                                        // the two opens above in reverse order.
                                                                                        __builder7.CloseElement();
                                                                                        __builder7.CloseElement();
                                                                                    }
                                                                                    ));
                                                                                    // The Items fragment holds the eight editors of the
                                                                                    // General group, each wrapped in an
                                                                                    // AdsFormLayoutItem with a caption and a column
                                                                                    // span.
                                                                                    __builder6.AddComponentParameter(98, "Items", (Microsoft.AspNetCore.Components.RenderFragment)((__builder7) =>
                                                                                                                    {
                                                                                                                        // Codi
                                                                                                                        __builder7.OpenComponent<global::MyApp.BlazorComponents.AdsFormLayoutItem>(99);
                                                                                                                        // Captions for these items come from BuscarTrad with
                                                                                                                        // keys such as "Codi" and "Exercici".
                                                                                                                        __builder7.AddComponentParameter(100, "Caption", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<string>(Controller.BuscarTrad("Codi")));
                                                                                                                        // This item spans 1 of the 12 columns. The spans in
                                                                                                                        // this group are Codi 1, Exercici 1, Sèrie 1, Estat
                                                                                                                        // 2, Referència 2, Data 1, Magatzem origen 2 and
                                                                                                                        // Magatzem destí 2, which adds up to 1+1+1+2+2+1+2+2
                                                                                                                        // = 12. On medium screens all eight can share one
                                                                                                                        // row. Widening any one of them pushes the last item
                                                                                                                        // onto a new row.
                                                                                                                        __builder7.AddComponentParameter(101, "ColSpanMd", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<int>(1));
                                                                                                                        // The item's content is a RenderFragment<object>.
                                                                                                                        // The context argument is not used by any editor in
                                                                                                                        // this group.
                                                                                                                        __builder7.AddComponentParameter(102, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment<object>)((context) => __builder8 =>
                                                                                                                        {
                                                                                                                            // The helper builds an int spin editor, with each
                                                                                                                            // value preceded by its own sequence number. It
                                                                                                                            // receives the name codi_spinedit, three flags
                                                                                                                            // (false, false, true), the current CodiTraspas, a
                                                                                                                            // callback that writes the new value back, and an
                                                                                                                            // expression pointing at CodiTraspas. The last three
                                                                                                                            // form the two-way binding, and the expression is
                                                                                                                            // what lets validation messages for CodiTraspas
                                                                                                                            // attach to this editor.
                                                                                                                            __Blazor.MyApp.TraspassosMagatzem.StdFormPlugin.Components.TraspasMagatzemForm.TypeInference.CreateAdsSpinEdit_0<int>(__builder8, 103, 104, "codi_spinedit", 105, false, 106, false, 107, true, 108, Controller.EditModel.CodiTraspas, 109, global::Microsoft.AspNetCore.Components.EventCallback.Factory.Create<int>(this, global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.CreateInferredEventCallback(this, __value => Controller.EditModel.CodiTraspas = __value, Controller.EditModel.CodiTraspas)), 110, () => Controller.EditModel.CodiTraspas);
                                                                                                                        }
                                                                                                                        ));
                                                                                                                        __builder7.CloseComponent();

                                                                                                                        __builder7.AddMarkupContent(111, "\r\n\r\n                                ");

                                                                                                                        //Exercici
                                                                                                                        __builder7.OpenComponent<global::MyApp.BlazorComponents.AdsFormLayoutItem>(112);
                                                                                                                        __builder7.AddComponentParameter(113, "Caption", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<string>(Controller.BuscarTrad("Exercici")));
                                                                                                                        // Exercici also spans a single column, matching
                                                                                                                        // Codi.
                                                                                                                        __builder7.AddComponentParameter(114, "ColSpanMd", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<int>(1));
                                                                                                                        __builder7.AddComponentParameter(115, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment<object>)((context) => __builder8 =>
                                                                                                                        {
                                                                                                                            // The same construction as Codi, with the same three
                                                                                                                            // flags and an int type, but bound to
                                                                                                                            // EditModel.CodiExercici under the name
                                                                                                                            // exercici_spinedit.
                                                                                                                            __Blazor.MyApp.TraspassosMagatzem.StdFormPlugin.Components.TraspasMagatzemForm.TypeInference.CreateAdsSpinEdit_1<int>(__builder8, 116, 117, "exercici_spinedit", 118, false, 119, false, 120, true, 121, Controller.EditModel.CodiExercici, 122, global::Microsoft.AspNetCore.Components.EventCallback.Factory.Create<int>(this, global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.CreateInferredEventCallback(this, __value => Controller.EditModel.CodiExercici = __value, Controller.EditModel.CodiExercici)), 123, () => Controller.EditModel.CodiExercici);
                                                                                                                        }
                                                                                                                        ));
                                                                                                                        __builder7.CloseComponent();
                                                                                                                        __builder7.AddMarkupContent(124, "\r\n                                ");

                                                                                                                        //Serie
                                                                                                                        __builder7.OpenComponent<global::MyApp.BlazorComponents.AdsFormLayoutItem>(125);
                                                                                                                        __builder7.AddComponentParameter(126, "Caption", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<string>(Controller.BuscarTrad("Sèrie")));
                                                                                                                        __builder7.AddComponentParameter(127, "ColSpanMd", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<int>(1));
                                                                                                                        __builder7.AddComponentParameter(128, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment<object>)((context) => __builder8 =>
                                                                                                                        {
                                                                                                                            __builder8.OpenComponent<global::MyApp.BlazorComponents.AdsTextBox>(129);
                                                                                                                            // The name is passed to AdsTextBox like the other
                                                                                                                            // editors' names, giving each editor a fixed
                                                                                                                            // identifier.
                                                                                                                            __builder8.AddComponentParameter(130, "name", "serie_textbox");
                                                                                                                            // Sèrie is both disabled and read-only, so the user
                                                                                                                            // cannot type into it. Its text changes only when
                                                                                                                            // EditModel.CodiSerie is changed by other code and
                                                                                                                            // the form re-renders.
                                                                                                                            __builder8.AddComponentParameter(131, "Enabled", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<bool>(false));
                                                                                                                            __builder8.AddComponentParameter(132, "ReadOnly", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<bool>(true));
                                                                                                                            // The full Text, TextChanged and TextExpression
                                                                                                                            // binding is still supplied. The expression ties any
                                                                                                                            // validation message for CodiSerie to this box even
                                                                                                                            // though it cannot be edited.
                                                                                                                            __builder8.AddComponentParameter(133, "Text", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<string>(Controller.EditModel.CodiSerie));
                                                                                                                            __builder8.AddComponentParameter(134, "TextChanged", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<global::Microsoft.AspNetCore.Components.EventCallback<string>>(global::Microsoft.AspNetCore.Components.EventCallback.Factory.Create<string>(this, global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.CreateInferredEventCallback(this, __value => Controller.EditModel.CodiSerie = __value, Controller.EditModel.CodiSerie))));
                                                                                                                            __builder8.AddComponentParameter(135, "TextExpression", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<System.Linq.Expressions.Expression<System.Func<string>>>(() => Controller.EditModel.CodiSerie));
                                                                                                                            __builder8.CloseComponent();
                                                                                                                        }
                                                                                                                        ));
                                                                                                                        __builder7.CloseComponent();

                                                                                                                        __builder7.AddMarkupContent(136, "\r\n\r\n                                ");

                                                                                                                        // Estat
                                                                                                                        __builder7.OpenComponent<global::MyApp.BlazorComponents.AdsFormLayoutItem>(137);
                                                                                                                        // Estat is a display-only field built from the
                                                                                                                        // model's state value, not bound to it.
                                                                                                                        __builder7.AddComponentParameter(138, "Caption", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<string>(Controller.BuscarTrad("Estat")));
                                                                                                                        // Estat spans two columns, wider than the
                                                                                                                        // single-column code fields, to fit the combined
                                                                                                                        // number and name text.
                                                                                                                        __builder7.AddComponentParameter(139, "ColSpanMd", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<int>(2));
                                                                                                                        __builder7.AddComponentParameter(140, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment<object>)((context) => __builder8 =>
                                                                                                                        {
                                                                                                                            // The display text joins the numeric value and the
                                                                                                                            // name of EditModel.Estat. For an enum member with
                                                                                                                            // underlying value 2, the text is "2 - " followed by
                                                                                                                            // the member name. If Estat holds a number with no
                                                                                                                            // named member, ToString returns the digits again,
                                                                                                                            // so a value of 7 would show as "7 - 7".
                                                                                                                            var estatDesc = ((int)Controller.EditModel.Estat).ToString() + " - " + Controller.EditModel.Estat.ToString();

                                                                                                                            __builder8.OpenComponent<global::MyApp.BlazorComponents.AdsTextBox>(141);
                                                                                                                            __builder8.AddComponentParameter(142, "name", "estat_textbox");
                                                                                                                            // Disabled and read-only, like Sèrie, so the
                                                                                                                            // composed text cannot be edited.
                                                                                                                            __builder8.AddComponentParameter(143, "Enabled", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<bool>(false));
                                                                                                                            __builder8.AddComponentParameter(144, "ReadOnly", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<bool>(true));
                                                                                                                            __builder8.AddComponentParameter(145, "Text", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<string>(estatDesc));
                                                                                                                            // The write-back targets only the local estatDesc,
                                                                                                                            // which is rebuilt from EditModel.Estat the next
                                                                                                                            // time this fragment runs. Nothing written through
                                                                                                                            // this callback could reach the model.
                                                                                                                            __builder8.AddComponentParameter(146, "TextChanged", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<global::Microsoft.AspNetCore.Components.EventCallback<string>>(global::Microsoft.AspNetCore.Components.EventCallback.Factory.Create<string>(this, global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.CreateInferredEventCallback(this, __value => estatDesc = __value, estatDesc))));
                                                                                                                            // The expression points at the local variable, not
                                                                                                                            // at a model field. A validation message raised for
                                                                                                                            // Estat on EditModel is therefore not matched to
                                                                                                                            // this box.
                                                                                                                            __builder8.AddComponentParameter(147, "TextExpression", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<System.Linq.Expressions.Expression<System.Func<string>>>(() => estatDesc));
                                                                                                                            __builder8.CloseComponent();
                                                                                                                        }
                                                                                                                        ));
                                                                                                                        __builder7.CloseComponent();
                                                                                                                        __builder7.AddMarkupContent(148, "\r\n\r\n                                ");
                                                                                                                        //Referencia
                                                                                                                        __builder7.OpenComponent<global::MyApp.BlazorComponents.AdsFormLayoutItem>(149);
                                                                                                                        // Referència, Data and Notes are the free-entry
                                                                                                                        // fields of the page. Unlike Sèrie and Estat they
                                                                                                                        // stay enabled.
                                                                                                                        __builder7.AddComponentParameter(150, "Caption", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<string>(Controller.BuscarTrad("Referència")));
                                                                                                                        __builder7.AddComponentParameter(151, "ColSpanMd", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<int>(2));
                                                                                                                        __builder7.AddComponentParameter(152, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment<object>)((context) => __builder8 =>
                                                                                                                        {
                                                                                                                            __builder8.OpenComponent<global::MyApp.BlazorComponents.AdsTextBox>(153);
                                                                                                                            __builder8.AddComponentParameter(154, "name", "referencia_textbox");
                                                                                                                            // Read-only state comes from
                                                                                                                            // Controller.GetIsFormReadOnly(), evaluated on every
                                                                                                                            // render. The same check drives the Data editor and
                                                                                                                            // the Notes memo, so all three lock and unlock
                                                                                                                            // together.
                                                                                                                            __builder8.AddComponentParameter(155, "ReadOnly", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<bool>(Controller.GetIsFormReadOnly()));
                                                                                                                            __builder8.AddComponentParameter(156, "Text", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<string>(Controller.EditModel.Referencia));
                                                                                                                            // A two-way binding on EditModel.Referencia: typed
                                                                                                                            // text is written straight into the model, and the
                                                                                                                            // EditForm's field tracking marks that field as
                                                                                                                            // modified.
                                                                                                                            __builder8.AddComponentParameter(157, "TextChanged", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<global::Microsoft.AspNetCore.Components.EventCallback<string>>(global::Microsoft.AspNetCore.Components.EventCallback.Factory.Create<string>(this, global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.CreateInferredEventCallback(this, __value => Controller.EditModel.Referencia = __value, Controller.EditModel.Referencia))));
                                                                                                                            // The expression identifies the Referencia field so
                                                                                                                            // messages for it attach to this box and appear in
                                                                                                                            // the flyout summary.
                                                                                                                            __builder8.AddComponentParameter(158, "TextExpression", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<System.Linq.Expressions.Expression<System.Func<string>>>(() => Controller.EditModel.Referencia));
                                                                                                                            __builder8.CloseComponent();
                                                                                                                        }
                                                                                                                        ));
                                                                                                                        __builder7.CloseComponent();

                                                                                                                        __builder7.AddMarkupContent(159, "\r\n\r\n                                ");

                                                                                                                        //Data
                                                                                                                        __builder7.OpenComponent<global::MyApp.BlazorComponents.AdsFormLayoutItem>(160);
                                                                                                                        // Data spans a single column.
                                                                                                                        __builder7.AddComponentParameter(161, "Caption", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<string>(Controller.BuscarTrad("Data")));
                                                                                                                        __builder7.AddComponentParameter(162, "ColSpanMd", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<int>(1));
                                                                                                                        __builder7.AddComponentParameter(163, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment<object>)((context) => __builder8 =>
                                                                                                                        {
                                                                                                                            // The format "dd/MM/yyyy" shows a two-digit day, a
                                                                                                                            // two-digit month and a four-digit year, separated
                                                                                                                            // by slashes. The helper also receives
                                                                                                                            // GetIsFormReadOnly() and a DateTime two-way binding
                                                                                                                            // on EditModel.Data. Because the bound type is
                                                                                                                            // non-nullable DateTime, the editor always writes
                                                                                                                            // back some date value, never an empty one.
                                                                                                                            __Blazor.MyApp.TraspassosMagatzem.StdFormPlugin.Components.TraspasMagatzemForm.TypeInference.CreateAdsDateEdit_2<global::System.DateTime>(__builder8, 164, 165, "data_dateedit", 166, "dd/MM/yyyy", 167, Controller.GetIsFormReadOnly(), 168, Controller.EditModel.Data, 169, global::Microsoft.AspNetCore.Components.EventCallback.Factory.Create<global::System.DateTime>(this, global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.CreateInferredEventCallback(this, __value => Controller.EditModel.Data = __value, Controller.EditModel.Data)), 170, () => Controller.EditModel.Data);
                                                                                                                        }
                                                                                                                        ));
                                                                                                                        __builder7.CloseComponent();
                                                                                                                        __builder7.AddMarkupContent(171, "\r\n\r\n                                ");

                                                                                                                        // MagatzemOrigen
                                                                                                                        __builder7.OpenComponent<global::MyApp.BlazorComponents.AdsFormLayoutItem>(172);
                                                                                                                        // Caption key for the origin warehouse, shown
                                                                                                                        // through BuscarTrad like the others.
                                                                                                                        __builder7.AddComponentParameter(173, "Caption", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<string>(Controller.BuscarTrad("Magatzem origen")));
                                                                                                                        __builder7.AddComponentParameter(174, "ColSpanMd", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<int>(2));
                                                                                                                        // Only the two warehouse items carry this caption
                                                                                                                        // class. It changes how the caption is styled, and
                                                                                                                        // no constraint on the value is attached in this
                                                                                                                        // method.
                                                                                                                        __builder7.AddComponentParameter(175, "CaptionCssClass", "required-caption");
                                                                                                                        __builder7.AddComponentParameter(176, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment<object>)((context) => __builder8 =>
                                                                                                                        {
                                                                                                                            // Creates a combo box whose list items and bound
                                                                                                                            // value are both MagatzemMinimalRes, so the selected
                                                                                                                            // object itself, not a key, is written to
                                                                                                                            // EditModel.MagatzemOrigen. It also receives the
                                                                                                                            // shared MagatzemsDataSource and a bool callback
                                                                                                                            // forwarded to
                                                                                                                            // OnDropDownMagatzemOrigenVisibleChangedAsync. The
                                                                                                                            // format string "{0} {1}" is given as well.
                                                                                                                            // Read-only state comes from GetIsCodiReadOnly()
                                                                                                                            // rather than GetIsFormReadOnly(). Last come the
                                                                                                                            // binding trio and a fragment that declares the list
                                                                                                                            // columns.
                                                                                                                            __Blazor.MyApp.TraspassosMagatzem.StdFormPlugin.Components.TraspasMagatzemForm.TypeInference.CreateAdsComboBox_3<global::MyApp.Application.Features.MagatzemFeatures.Projections.MagatzemMinimalRes, global::MyApp.Application.Features.MagatzemFeatures.Projections.MagatzemMinimalRes>(__builder8, 177, 178, "magatzemorigen_combobox", 179, Controller.MagatzemsDataSource, 180, global::Microsoft.AspNetCore.Components.EventCallback.Factory.Create<bool>(this, (value) => Controller.OnDropDownMagatzemOrigenVisibleChangedAsync(value)), 181, "{0} {1}", 182, Controller.GetIsCodiReadOnly(), 183, Controller.EditModel.MagatzemOrigen, 184, global::Microsoft.AspNetCore.Components.EventCallback.Factory.Create<global::MyApp.Application.Features.MagatzemFeatures.Projections.MagatzemMinimalRes>(this, global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.CreateInferredEventCallback(this, __value => Controller.EditModel.MagatzemOrigen = __value, Controller.EditModel.MagatzemOrigen)), 185, () => Controller.EditModel.MagatzemOrigen, 186, (__builder9) =>
                                                                                                                            {
                                                                                                                                // The first column shows CodiMagatzem at 15px and
                                                                                                                                // the second shows NomMagatzem at 50px. Their order
                                                                                                                                // matches the two placeholders in the format string
                                                                                                                                // passed above.
                                                                                                                                __builder9.OpenComponent<global::DevExpress.Blazor.DxListEditorColumn>(187);
                                                                                                                                // FieldName is looked up by name at run time, so it
                                                                                                                                // must match a property of MagatzemMinimalRes
                                                                                                                                // exactly. Renaming that property would not be
                                                                                                                                // caught when building and would leave the column
                                                                                                                                // empty or failing.
                                                                                                                                __builder9.AddComponentParameter(188, "FieldName", "CodiMagatzem");
                                                                                                                                // The column headers reuse the same BuscarTrad keys
                                                                                                                                // in both warehouse combos.
                                                                                                                                __builder9.AddComponentParameter(189, "Caption", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<string>(Controller.BuscarTrad("Codi")));
                                                                                                                                __builder9.AddComponentParameter(190, "Width", "15px");
                                                                                                                                __builder9.CloseComponent();
                                                                                                                                __builder9.AddMarkupContent(191, "\r\n                                            ");
                                                                                                                                __builder9.OpenComponent<global::DevExpress.Blazor.DxListEditorColumn>(192);
                                                                                                                                __builder9.AddComponentParameter(193, "FieldName", "NomMagatzem");
                                                                                                                                __builder9.AddComponentParameter(194, "Caption", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<string>(Controller.BuscarTrad("Descripció")));
                                                                                                                                __builder9.AddComponentParameter(195, "Width", "50px");
                                                                                                                                __builder9.CloseComponent();
                                                                                                                            }
                                                                                                                            );
                                                                                                                        }
                                                                                                                        ));
                                                                                                                        __builder7.CloseComponent();

                                                                                                                        __builder7.AddMarkupContent(196, "\r\n\r\n                                ");

                                                                                                                        // MagatzemDesti
                                                                                                                        __builder7.OpenComponent<global::MyApp.BlazorComponents.AdsFormLayoutItem>(197);
                                                                                                                        // Caption key for the destination warehouse. The
                                                                                                                        // item is marked with the same required-caption
                                                                                                                        // class as the origin one.
                                                                                                                        __builder7.AddComponentParameter(198, "Caption", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<string>(Controller.BuscarTrad("Magatzem destí")));
                                                                                                                        __builder7.AddComponentParameter(199, "ColSpanMd", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<int>(2));
                                                                                                                        __builder7.AddComponentParameter(200, "CaptionCssClass", "required-caption");
                                                                                                                        __builder7.AddComponentParameter(201, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment<object>)((context) => __builder8 =>
                                                                                                                        {
                                                                                                                            // The same construction as the origin combo, with
                                                                                                                            // the same data source, format, read-only check and
                                                                                                                            // columns. This one is bound to
                                                                                                                            // EditModel.MagatzemDesti, uses its own handler
                                                                                                                            // OnDropDownMagatzemDestiVisibleChangedAsync, and
                                                                                                                            // has the element name magatzem_combobox. Both
                                                                                                                            // combos read MagatzemsDataSource on each render. A
                                                                                                                            // change Controller makes to that source while
                                                                                                                            // handling one drop-down therefore also shows in the
                                                                                                                            // other's list.
                                                                                                                            __Blazor.MyApp.TraspassosMagatzem.StdFormPlugin.Components.TraspasMagatzemForm.TypeInference.CreateAdsComboBox_4<global::MyApp.Application.Features.MagatzemFeatures.Projections.MagatzemMinimalRes, global::MyApp.Application.Features.MagatzemFeatures.Projections.MagatzemMinimalRes>(__builder8, 202, 203, "magatzem_combobox", 204, Controller.MagatzemsDataSource, 205, global::Microsoft.AspNetCore.Components.EventCallback.Factory.Create<bool>(this, (value) => Controller.OnDropDownMagatzemDestiVisibleChangedAsync(value)), 206, "{0} {1}", 207, Controller.GetIsCodiReadOnly(), 208, Controller.EditModel.MagatzemDesti, 209, global::Microsoft.AspNetCore.Components.EventCallback.Factory.Create<global::MyApp.Application.Features.MagatzemFeatures.Projections.MagatzemMinimalRes>(this, global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.CreateInferredEventCallback(this, __value => Controller.EditModel.MagatzemDesti = __value, Controller.EditModel.MagatzemDesti)), 210, () => Controller.EditModel.MagatzemDesti, 211, (__builder9) =>
                                                                                                                            {
                                                                                                                                __builder9.OpenComponent<global::DevExpress.Blazor.DxListEditorColumn>(212);
                                                                                                                                __builder9.AddComponentParameter(213, "FieldName", "CodiMagatzem");
                                                                                                                                __builder9.AddComponentParameter(214, "Caption", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<string>(Controller.BuscarTrad("Codi")));
                                                                                                                                __builder9.AddComponentParameter(215, "Width", "15px");
                                                                                                                                __builder9.CloseComponent();
                                                                                                                                __builder9.AddMarkupContent(216, "\r\n                                            ");
                                                                                                                                __builder9.OpenComponent<global::DevExpress.Blazor.DxListEditorColumn>(217);
                                                                                                                                __builder9.AddComponentParameter(218, "FieldName", "NomMagatzem");
                                                                                                                                __builder9.AddComponentParameter(219, "Caption", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<string>(Controller.BuscarTrad("Descripció")));
                                                                                                                                __builder9.AddComponentParameter(220, "Width", "50px");
                                                                                                                                __builder9.CloseComponent();
                                                                                                                            }
                                                                                                                            );
                                                                                                                        }
                                                                                                                        )
                                                                                                                        );
                                                                                                                        __builder7.CloseComponent();
                                                                                                                    }
                                                                                                                    )
                                                                                                                    );
                                                                                    __builder6.CloseComponent();
                                                                                    __builder6.AddMarkupContent(221, "\r\n\r\n                        ");

                                                                                    //Notes
                                                                                    __builder6.OpenComponent<global::DevExpress.Blazor.DxFormLayoutGroup>(222);
                                                                                    // The Notes group also spans all 12 columns, so it
                                                                                    // always sits below the General group.
                                                                                    __builder6.AddComponentParameter(223, "ColSpanMd", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<int>(12));
                                                                                    // The group caption is the literal "Notes", while
                                                                                    // the item caption inside it goes through
                                                                                    // BuscarTrad.
                                                                                    __builder6.AddComponentParameter(224, "Caption", "Notes");
                                                                                    // The expand button is hidden, so the user cannot
                                                                                    // collapse or open the group from the group itself.
                                                                                    // Its state is driven only by
                                                                                    // Controller.ExpandGroups.
                                                                                    __builder6.AddComponentParameter(225, "ExpandButtonDisplayMode", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<global::DevExpress.Blazor.GroupExpandButtonDisplayMode>(global::DevExpress.Blazor.GroupExpandButtonDisplayMode.Hidden));
                                                                                    // A slide animation plays when Expanded changes
                                                                                    // between renders.
                                                                                    __builder6.AddComponentParameter(226, "AnimationType", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<global::DevExpress.Blazor.LayoutAnimationType>(global::DevExpress.Blazor.LayoutAnimationType.Slide));
                                                                                    // Whether the group is open is read from
                                                                                    // Controller.ExpandGroups on every render. A change
                                                                                    // made by a handler shows up after the receiver
                                                                                    // re-render.
                                                                                    __builder6.AddComponentParameter(227, "Expanded", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<bool>(Controller.ExpandGroups));
                                                                                    __builder6.AddComponentParameter(228, "Items", (Microsoft.AspNetCore.Components.RenderFragment)((__builder7) =>
                                                                                                                    {
                                                                                                                        __builder7.OpenComponent<global::MyApp.BlazorComponents.AdsFormLayoutItem>(229);
                                                                                                                        __builder7.AddComponentParameter(230, "Caption", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<string>(Controller.BuscarTrad("Notes")));
                                                                                                                        __builder7.AddComponentParameter(231, "ColSpanMd", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<int>(12));
                                                                                                                        __builder7.AddComponentParameter(232, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment<object>)((context) => __builder8 =>
                                                                                                                        {
                                                                                                                            // A memo editor bound to EditModel.Notes, using the
                                                                                                                            // same read-only check as Referència and Data.
                                                                                                                            __builder8.OpenComponent<global::MyApp.BlazorComponents.AdsMemo>(233);
                                                                                                                            __builder8.AddComponentParameter(234, "name", "notes_memo");
                                                                                                                            // Resizing is disabled and Rows is 6, so the memo
                                                                                                                            // keeps a fixed height of six text rows.
                                                                                                                            __builder8.AddComponentParameter(235, "ResizeMode", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<DevExpress.Blazor.MemoResizeMode>(DevExpress.Blazor.MemoResizeMode.Disabled));
                                                                                                                            __builder8.AddComponentParameter(236, "Rows", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<int>(6));
                                                                                                                            __builder8.AddComponentParameter(237, "ReadOnly", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<bool>(Controller.GetIsFormReadOnly()));
                                                                                                                            __builder8.AddComponentParameter(238, "Text", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<string>(Controller.EditModel.Notes));
                                                                                                                            // A two-way binding on EditModel.Notes, with the
                                                                                                                            // expression tying validation messages for Notes to
                                                                                                                            // this memo.
                                                                                                                            __builder8.AddComponentParameter(239, "TextChanged", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<global::Microsoft.AspNetCore.Components.EventCallback<string>>(global::Microsoft.AspNetCore.Components.EventCallback.Factory.Create<string>(this, global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.CreateInferredEventCallback(this, __value => Controller.EditModel.Notes = __value, Controller.EditModel.Notes))));
                                                                                                                            __builder8.AddComponentParameter(240, "TextExpression", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<System.Linq.Expressions.Expression<System.Func<string>>>(() => Controller.EditModel.Notes));
                                                                                                                            __builder8.CloseComponent();
                                                                                                                        }
                                                                                                                        ));
                                                                                                                        __builder7.CloseComponent();
                                                                                                                    }
                                                                                                                    ));
                                                                                    __builder6.CloseComponent();
                                                                                }
                                                                                ));
                                                                __builder5.CloseComponent();

                                                                __builder5.AddMarkupContent(241, "\r\n\r\n                    ");

                                                                // Page Articles
                                                                __builder5.OpenComponent<global::DevExpress.Blazor.DxFormLayoutTabPage>(242);
                                                                // A fixed Id for the Articles tab page.
                                                                __builder5.AddComponentParameter(243, "Id", "articles-tab");
                                                                // The whole Articles page is hidden while
                                                                // GetDependentTabsVisible() returns false. The form
                                                                // page comes first, so index 0 still refers to it
                                                                // either way, and the toolbar's index-0 branch is
                                                                // not affected.
                                                                __builder5.AddComponentParameter(244, "Visible", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<bool>(Controller.GetDependentTabsVisible()));
                                                                // Caption key for the second tab page.
                                                                __builder5.AddComponentParameter(245, "Caption", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<string>(Controller.BuscarTrad("Articles")));
                                                                __builder5.AddComponentParameter(246, "ColSpanMd", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<int>(12));
                                                                __builder5.AddComponentParameter(247, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((__builder6) =>
                                                                                {
                                                                                    // The grid gets Controller.RootModel instead of
                                                                                    // EditModel. It also gets a RefreshParentForm
                                                                                    // callback that runs Controller.RefreshFormAsync
                                                                                    // with this component as receiver. When the grid
                                                                                    // invokes that callback, the handler runs and this
                                                                                    // form re-renders afterwards, so changes made from
                                                                                    // the grid show up in the toolbar and fields.
                                                                                    __builder6.OpenComponent<global::MyApp.TraspassosMagatzem.StdFormPlugin.Components.TraspasMagatzemArticleGrid>(248);
                                                                                    __builder6.AddComponentParameter(249, "RootModel", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<MyApp.TraspassosMagatzem.StdFormPlugin.Data.Models.TraspasMagatzemRootModel>(Controller.RootModel));
                                                                                    __builder6.AddComponentParameter(250, "RefreshParentForm", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<global::Microsoft.AspNetCore.Components.EventCallback>(global::Microsoft.AspNetCore.Components.EventCallback.Factory.Create(this, Controller.RefreshFormAsync)));
                                                                                    __builder6.CloseComponent();
                                                                                }
                                                                                ));
                                                                __builder5.CloseComponent();

                                                            })
                                                            );
                                                            // Closes the tab pages, and the layout closes after
                                                            // it. All editors are then complete inside the
                                                            // EditForm content.
                                                            __builder4.CloseComponent();

                                                        }
                                                        ));
                                                    __builder3.CloseComponent();
                                                })
                                    );
                    __builder2.CloseComponent();
                }
                ));
                // Closes the loading panel. The two popups that follow are siblings of the panel,
                // not inside it or the EditForm. They take no part in validation or submission,
                // and the loading state does not affect them.
                __builder.CloseComponent();

                // Popup dialeg Tancar 
                __builder.OpenComponent<MyApp.BlazorComponents.DialogsWindows.AdsMessagePopup>(251);
                // Closing confirmation, visible while Controller.GetTancarPopupVisible() returns
                // true. That method is evaluated on every render.
                __builder.AddComponentParameter(252, "Visible", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<bool>(Controller.GetTancarPopupVisible()));
                __builder.AddComponentParameter(253, "HeaderText", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<string>(Controller.BuscarTrad("Tancar")));
                // The body text key asks about leaving with unsaved changes. The popup itself
                // shows it only when GetTancarPopupVisible() allows.
                __builder.AddComponentParameter(254, "BodyText", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<string>(Controller.BuscarTrad("Hi han canvis sense guardar, està segur que vol sortir?")));
                __builder.AddComponentParameter(255, "PrimaryText", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<string>(Controller.BuscarTrad("Si")));
                __builder.AddComponentParameter(256, "SecondaryText", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<string>(Controller.BuscarTrad("No")));
                // Both buttons are EventCallback<bool> with this component as receiver: primary
                // runs OnAcceptTancarAsync and secondary runs OnRejectTancarAsync. The form
                // re-renders after each handler, so any change to the state behind
                // GetTancarPopupVisible hides the popup on that render.
                __builder.AddComponentParameter(257, "OnClickPrimary", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<Microsoft.AspNetCore.Components.EventCallback<Boolean>>(Microsoft.AspNetCore.Components.EventCallback.Factory.Create<bool>(this, Controller.OnAcceptTancarAsync)));
                __builder.AddComponentParameter(258, "OnClickSecondary", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<Microsoft.AspNetCore.Components.EventCallback<Boolean>>(Microsoft.AspNetCore.Components.EventCallback.Factory.Create<bool>(this, Controller.OnRejectTancarAsync)));
                __builder.CloseComponent();


                // Popup dialeg Eliminar
                __builder.OpenComponent<MyApp.BlazorComponents.DialogsWindows.AdsDeleteMessagePopup>(259);
                // Unlike the closing popup, visibility here comes from a property,
                // MostrarEliminarModelPopupVisible, rather than a method call. It is read on every
                // render.
                __builder.AddComponentParameter(260, "Visible", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<bool>(Controller.MostrarEliminarModelPopupVisible));
                __builder.AddComponentParameter(261, "HeaderText", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<string>(Controller.BuscarTrad("Eliminar")));
                // The body text key is the deletion question, shown through BuscarTrad like the
                // other popup texts.
                __builder.AddComponentParameter(262, "BodyText", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<string>(Controller.BuscarTrad("Vol eliminar aquest registre?")));
                __builder.AddComponentParameter(263, "PrimaryText", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<string>(Controller.BuscarTrad("Si")));
                __builder.AddComponentParameter(264, "SecondaryText", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<string>(Controller.BuscarTrad("No")));
                // Primary runs OnAcceptEliminarModelAsync and secondary runs
                // OnRejectEliminarModelAsync. Each is an EventCallback<bool> with this component
                // as receiver, so the form re-renders once the handler completes.
                __builder.AddComponentParameter(265, "OnClickPrimary", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<Microsoft.AspNetCore.Components.EventCallback<Boolean>>(Microsoft.AspNetCore.Components.EventCallback.Factory.Create<bool>(this, Controller.OnAcceptEliminarModelAsync)));
                __builder.AddComponentParameter(266, "OnClickSecondary", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<Microsoft.AspNetCore.Components.EventCallback<Boolean>>(Microsoft.AspNetCore.Components.EventCallback.Factory.Create<bool>(this, Controller.OnRejectEliminarModelAsync)));
                __builder.CloseComponent();
            }

        }
    }

}
