/*
 * Response returned for ModificarTraspasMagatzemReq: a result code and its message.
 */
namespace MyApp.TraspassosMagatzem.StdFormPlugin.Data.Responses;

public record ModificarTraspasMagatzemRes
{
    public int ResultCode { get; init; }
    public string ResultMessage { get; init; } = string.Empty;
}
