/*
 * Answer to creating a header: a result code, a message, the new Guid Id and the document keys.
 */
using MyApp.TraspassosMagatzem.StdSharedPlugin.Data.Requests;

namespace MyApp.TraspassosMagatzem.StdFormPlugin.Data.Responses;

public record AltaTraspasMagatzemRes
{
    public int ResultCode { get; init; }
    public string ResultMessage { get; init; } = string.Empty;
    public Guid Id { get; init; }
    public TraspasMagatzemPkeysReq PkeysReq { get; init; }
}
