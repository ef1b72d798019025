/*
 * Answer to adding a line: a result code, a message and the new line's keys.
 */
using MyApp.TraspassosMagatzem.StdSharedPlugin.Data.Requests;

namespace MyApp.TraspassosMagatzem.StdFormPlugin.Data.Responses;

public record AltaTraspasMagatzemArticleRes
{
    public int ResultCode { get; init; }
    public string ResultMessage { get; init; } = string.Empty;
    public TraspasMagatzemArticlePkeysReq PkeysReq { get; init; }
}
