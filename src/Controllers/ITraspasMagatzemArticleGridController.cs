/*
 * Lists the article lines inside a transfer form and offers add, edit, delete and clone, with
 * edits shown in a popup form. It holds the parent's root model and the selected line's keys, plus
 * a callback that refreshes the parent form.
 */
using MyApp.BlazorServer.Abstractions.ViewControllers;
using MyApp.TraspassosMagatzem.StdFormPlugin.Data.Models;
using MyApp.TraspassosMagatzem.StdSharedPlugin.Data.Requests;
using MyApp.BlazorServer.Abstractions;
using Microsoft.AspNetCore.Components;


namespace MyApp.TraspassosMagatzem.StdFormPlugin.Controllers;

public interface ITraspasMagatzemArticleGridController
    : IBaseGridController,
    IAltaGridController,
    IModificarGridController,
    IEliminarGridController,
    IClonarGridController,
    IShowPopupFormController
{
    EventCallback RefreshParentForm { get; set; }
    TraspasMagatzemRootModel? RootModel { get; set; }
    TraspasMagatzemArticlePkeysReq? PKeys { get; set; } 
}
