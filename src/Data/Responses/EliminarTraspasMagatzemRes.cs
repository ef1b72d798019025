/*
 * Response returned for EliminarTraspasMagatzemReq: a result code and its message.
 */
namespace MyApp.TraspassosMagatzem.StdFormPlugin.Data.Responses;

public record EliminarTraspasMagatzemRes
{
    public int ResultCode { get; init; }
    public string ResultMessage { get; init; } = string.Empty;
}
