/*
 * Carries a snapshot of a document's key request, state, date, origin and destination codes and
 * DecimalPreu. It is an init-only record, so values are fixed after creation and instances compare
 * by value.
 */
using MyApp.Common.Enums;

namespace MyApp.TraspassosMagatzem.StdFormPlugin.Data.Models;

using MyApp.TraspassosMagatzem.StdSharedPlugin.Data.Requests;

public record TraspasMagatzemRootModel
{
    public TraspasMagatzemPkeysReq PkeysDto { get; init; }
    public EstatsDocumentEnum Estat { get; init; }
    public DateTime Data { get; init; }
    public int CodiMagatzemOrigen { get; init; }
    public int CodiMagatzemDesti { get; init; }
    public string DecimalPreu { get; init; } = string.Empty;

}
