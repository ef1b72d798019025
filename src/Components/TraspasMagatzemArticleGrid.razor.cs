/*
 * Shows, whenever Controller is set, a loading panel that wraps a horizontal stack layout holding
 * an AdsGrid of transfer article lines, an optional popup form, and after the panel a delete
 * confirmation popup. All state comes from Controller. IsLoadingGrid, ShowPopupForm and
 * MostrarEliminarModelPopupVisible decide what is visible, and the Can…Record checks decide which
 * buttons appear. Button clicks and popup answers call back into Controller's async methods. The
 * grid instance goes back to Controller through a reference capture, and the popup form gets
 * RootModel, PKeys and PopupFormAction from Controller and reports its closing through
 * PopupFormIsClosedAsync.
 */
using MyApp.TraspassosMagatzem.StdFormPlugin.Data.Models;
using MyApp.TraspassosMagatzem.StdSharedPlugin.Data.Requests;
using MyApp.Common.Enums;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.CompilerServices;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using DevExpress.Blazor;

namespace MyApp.TraspassosMagatzem.StdFormPlugin.Components;

/// <summary>
/// Adds only the render tree. Controller and the rest of the state and behaviour live in
/// TraspasMagatzemArticleGridBase.
/// </summary>
public class TraspasMagatzemArticleGrid : TraspasMagatzemArticleGridBase
{
	/// <summary>
	/// Runs on each render. Blazor diffs render trees by the integer sequence arguments, so each
	/// one must stay fixed to its position and unique. Reusing or reordering them can make Blazor
	/// reuse or discard the wrong components.
	/// </summary>
	protected override void BuildRenderTree(RenderTreeBuilder __builder)
	{
		// With a null Controller nothing renders, not even the delete popup. Every access below
		// assumes Controller is non-null.
		if(Controller!=null)
		{
			__builder.OpenComponent<DxLoadingPanel>(0);
			__builder.AddComponentParameter(1, "Visible", RuntimeHelpers.TypeCheck<bool>(Controller.IsLoadingGrid));
			__builder.AddComponentParameter(2, "Text", RuntimeHelpers.TypeCheck<string>(Controller.BuscarTrad("Carregant...")));
			__builder.AddComponentParameter(3, "CssClass", "w-100 h-75");
			// The stack layout, grid and popup form are the panel's child content. The panel
			// covers them while IsLoadingGrid is true.
			__builder.AddAttribute(4, "ChildContent", (RenderFragment)((__builder2) => {
				__builder2.OpenComponent<DxStackLayout>(5);
				__builder2.AddComponentParameter(6, "CssClass", "w-100");
				__builder2.AddComponentParameter(7, "Orientation", RuntimeHelpers.TypeCheck<Orientation>(Orientation.Horizontal));
				__builder2.AddAttribute(8, "Items", (RenderFragment)((__builder3) => {
					__builder3.OpenComponent<MyApp.BlazorComponents.AdsGrid>(9);
					__builder3.AddComponentParameter(10, "Data", RuntimeHelpers.TypeCheck<object>(Controller.DataSource));
					// Rows are identified by these key field names. The row objects reach the
					// edit, clone and delete handlers as context.DataItem.
					__builder3.AddComponentParameter(11, "KeyFieldNames", RuntimeHelpers.TypeCheck<System.Collections.Generic.IReadOnlyList<string>>(Controller.KeyFieldNames));
					__builder3.AddComponentParameter(12, "CssClass", "mt-1");
					__builder3.AddAttribute(13, "Columns", (RenderFragment)((__builder4) => {
						__builder4.OpenComponent<DxGridCommandColumn>(14);
						__builder4.AddComponentParameter(15, "Width", "120px");
						// The header cell shows only the new button, and only when CanAltaRecord
						// returns true. Otherwise the header is empty.
						__builder4.AddAttribute(16, "HeaderTemplate", (RenderFragment<GridCommandColumnHeaderTemplateContext>)((context) => (__builder5) => {
							if(Controller.CanAltaRecord())
							{
								__builder5.OpenComponent<DxButton>(17);
								__builder5.AddComponentParameter(18, "name", "tt-new-model");
								// The callback is created with this component as receiver and
								// awaits AltaModelAsync without arguments. What happens next, for
								// example opening the popup form, is up to Controller.
								__builder5.AddComponentParameter(19, "Click", RuntimeHelpers.TypeCheck<EventCallback<MouseEventArgs>>(EventCallback.Factory.Create<MouseEventArgs>(this, async () => {
									await Controller.AltaModelAsync();
								})));
								__builder5.AddComponentParameter(20, "title", Controller.BuscarTrad("Nou"));
								__builder5.AddComponentParameter(21, "RenderStyle", RuntimeHelpers.TypeCheck<ButtonRenderStyle>(ButtonRenderStyle.Primary));
								__builder5.AddComponentParameter(22, "IconCssClass", "fa-solid fa-plus ads-icon");
								__builder5.CloseComponent();
							}
						}));
						// Runs once per row. Edit, clone and delete are each gated by their own
						// Can… check, so a row can show zero to three buttons.
						__builder4.AddAttribute(23, "CellDisplayTemplate", (RenderFragment<GridCommandColumnCellDisplayTemplateContext>)((context) => (__builder5) => {
							if(Controller.CanModificarRecord())
							{
								__builder5.OpenComponent<DxButton>(24);
								__builder5.AddComponentParameter(25, "name", "tt-edit-model");
								__builder5.AddComponentParameter(26, "Click", RuntimeHelpers.TypeCheck<EventCallback<MouseEventArgs>>(EventCallback.Factory.Create<MouseEventArgs>(this, async () => {
									// context.DataItem is the row object, passed untyped to
									// Controller. Controller is left to turn it into the keys it
									// needs.
									await Controller.ModificarModelAsync(context.DataItem);
								})));
								__builder5.AddComponentParameter(27, "title", Controller.BuscarTrad("Editar"));
								__builder5.AddComponentParameter(28, "RenderStyle", RuntimeHelpers.TypeCheck<ButtonRenderStyle>(ButtonRenderStyle.Primary));
								__builder5.AddComponentParameter(29, "IconCssClass", "fa-solid fa-pen ads-icon");
								__builder5.CloseComponent();
							}
							if(Controller.CanClonarRecord())
							{
								__builder5.OpenComponent<DxButton>(30);
								__builder5.AddComponentParameter(31, "name", "tt-clone-model");
								__builder5.AddComponentParameter(32, "Click", RuntimeHelpers.TypeCheck<EventCallback<MouseEventArgs>>(EventCallback.Factory.Create<MouseEventArgs>(this, async () => {
									await Controller.ClonarModelAsync(context.DataItem);
								})));
								__builder5.AddComponentParameter(33, "title", Controller.BuscarTrad("Clonar"));
								__builder5.AddComponentParameter(34, "RenderStyle", RuntimeHelpers.TypeCheck<ButtonRenderStyle>(ButtonRenderStyle.Primary));
								__builder5.AddComponentParameter(35, "IconCssClass", "fa-solid fa-clone ads-icon");
								__builder5.CloseComponent();
							}
							if(Controller.CanEliminarRecord())
							{
								__builder5.OpenComponent<DxButton>(36);
								__builder5.AddComponentParameter(37, "name", "tt-delete-model");
								__builder5.AddComponentParameter(38, "Click", RuntimeHelpers.TypeCheck<EventCallback<MouseEventArgs>>(EventCallback.Factory.Create<MouseEventArgs>(this, async () => {
									// The delete button only calls EliminarModelAsync. The
									// confirmation popup further down depends on
									// MostrarEliminarModelPopupVisible, which is not set here.
									await Controller.EliminarModelAsync(context.DataItem);
								})));
								__builder5.AddComponentParameter(39, "title", Controller.BuscarTrad("Eliminar"));
								__builder5.AddComponentParameter(40, "RenderStyle", RuntimeHelpers.TypeCheck<ButtonRenderStyle>(ButtonRenderStyle.Primary));
								__builder5.AddComponentParameter(41, "IconCssClass", "fa-solid fa-trash ads-icon");
								__builder5.CloseComponent();
							}
						}));
						__builder4.CloseComponent();
						// Whitespace text between column components. It adds no column.
						__builder4.AddMarkupContent(42, "\r\n\r\n                        ");
						__builder4.OpenComponent<DxGridDataColumn>(43);
						__builder4.AddComponentParameter(44, "Caption", RuntimeHelpers.TypeCheck<string>(Controller.BuscarTrad("Article")));
						__builder4.AddComponentParameter(45, "FieldName", "CodiArticle");
						__builder4.AddComponentParameter(46, "Width", "150px");
						// SortIndex 0 with Ascending makes CodiArticle the initial primary sort,
						// so rows start ordered by article code.
						__builder4.AddComponentParameter(47, "SortIndex", RuntimeHelpers.TypeCheck<int>(0));
						__builder4.AddComponentParameter(48, "SortOrder", RuntimeHelpers.TypeCheck<GridColumnSortOrder>(GridColumnSortOrder.Ascending));
						__builder4.CloseComponent();
						__builder4.AddMarkupContent(49, "\r\n                        ");
						__builder4.OpenComponent<DxGridDataColumn>(50);
						__builder4.AddComponentParameter(51, "Caption", RuntimeHelpers.TypeCheck<string>(Controller.BuscarTrad("Descripció")));
						__builder4.AddComponentParameter(52, "FieldName", "Descripcio");
						// The other data columns are fixed at 150px, so this 100% width lets the
						// description column take the remaining space.
						__builder4.AddComponentParameter(53, "Width", "100%");
						__builder4.CloseComponent();
						__builder4.AddMarkupContent(54, "\r\n                        ");
						__builder4.OpenComponent<DxGridDataColumn>(55);
						__builder4.AddComponentParameter(56, "Caption", RuntimeHelpers.TypeCheck<string>(Controller.BuscarTrad("Tipus unitat")));
						__builder4.AddComponentParameter(57, "FieldName", "CodiUnitatArticle");
						__builder4.AddComponentParameter(58, "Width", "150px");
						__builder4.CloseComponent();
						__builder4.AddMarkupContent(59, "\r\n                        ");
						__builder4.OpenComponent<DxGridDataColumn>(60);
						__builder4.AddComponentParameter(61, "Caption", RuntimeHelpers.TypeCheck<string>(Controller.BuscarTrad("Unitats")));
						__builder4.AddComponentParameter(62, "FieldName", "Quantitat2");
						__builder4.AddComponentParameter(63, "Width", "150px");
						// The "n2" format shows two decimals, so a quantity of 3.5 displays as
						// 3.50.
						__builder4.AddComponentParameter(64, "DisplayFormat", "n2");
						__builder4.CloseComponent();
						__builder4.AddMarkupContent(65, "\r\n                        ");
						__builder4.OpenComponent<DxGridDataColumn>(66);
						__builder4.AddComponentParameter(67, "Caption", RuntimeHelpers.TypeCheck<string>(Controller.BuscarTrad("Sèrie/Lot")));
						__builder4.AddComponentParameter(68, "FieldName", "CodiSerieLot");
						__builder4.AddComponentParameter(69, "Width", "150px");
						__builder4.AddComponentParameter(70, "DisplayFormat", "n2");
						__builder4.CloseComponent();
					}));
					// Blazor runs the capture after the grid renders, so Controller.GridRef is
					// only assigned by this component once the first render has completed.
					__builder3.AddComponentReferenceCapture(71, (__value) => {
						Controller.GridRef = (IGrid)__value;
					});
					__builder3.CloseComponent();
					// The form is in the tree only while ShowPopupForm is true. When the flag goes
					// false, the form instance is removed, and setting it true again creates a new
					// instance with fresh state.
					if(Controller.ShowPopupForm)
					{
						__builder3.OpenComponent<TraspasMagatzemArticleForm>(72);
						__builder3.AddComponentParameter(73, "RootModel", RuntimeHelpers.TypeCheck<TraspasMagatzemRootModel>(Controller.RootModel));
						// PKeys and PopupFormAction tell the form which record it works on and in
						// which mode. Controller must set both before ShowPopupForm becomes true.
						__builder3.AddComponentParameter(74, "TraspasMagatzemArticlePkeys", RuntimeHelpers.TypeCheck<TraspasMagatzemArticlePkeysReq>(Controller.PKeys));
						__builder3.AddComponentParameter(75, "PopupFormAction", RuntimeHelpers.TypeCheck<FormAction>(Controller.PopupFormAction));
						// Closing is signalled through a parameterless EventCallback.
						// PopupFormIsClosedAsync is where Controller is expected to reset
						// ShowPopupForm.
						__builder3.AddComponentParameter(76, "OnFormIsClosing", RuntimeHelpers.TypeCheck<EventCallback>(EventCallback.Factory.Create(this, Controller.PopupFormIsClosedAsync)));
						__builder3.CloseComponent();
					}
				}));
				__builder2.CloseComponent();
			}));
			__builder.CloseComponent();
			// This popup is a sibling of the loading panel, not its child, so it is rendered
			// outside the panel's content while the grid is loading.
			__builder.OpenComponent<MyApp.BlazorComponents.DialogsWindows.AdsDeleteMessagePopup>(77);
			__builder.AddComponentParameter(78, "Visible", RuntimeHelpers.TypeCheck<bool>(Controller.MostrarEliminarModelPopupVisible));
			__builder.AddComponentParameter(79, "HeaderText", RuntimeHelpers.TypeCheck<string>(Controller.BuscarTrad("Eliminar")));
			__builder.AddComponentParameter(80, "BodyText", RuntimeHelpers.TypeCheck<string>(Controller.BuscarTrad("Vol eliminar aquest registre?")));
			__builder.AddComponentParameter(81, "PrimaryText", RuntimeHelpers.TypeCheck<string>(Controller.BuscarTrad("Si")));
			__builder.AddComponentParameter(82, "SecondaryText", RuntimeHelpers.TypeCheck<string>(Controller.BuscarTrad("No")));
			// The Yes and No answers go to separate Controller methods. Nothing in this component
			// hides the popup itself, so Visible only changes through
			// MostrarEliminarModelPopupVisible.
			__builder.AddComponentParameter(83, "OnClickPrimary", RuntimeHelpers.TypeCheck<EventCallback<bool>>(EventCallback.Factory.Create<bool>(this, Controller.OnAcceptEliminarModelAsync)));
			__builder.AddComponentParameter(84, "OnClickSecondary", RuntimeHelpers.TypeCheck<EventCallback<bool>>(EventCallback.Factory.Create<bool>(this, Controller.OnRejectEliminarModelAsync)));
			__builder.CloseComponent();
		}
	}
}
