namespace MyApp.TraspassosMagatzem.StdSharedPlugin.App.Translations
{
    /// <summary>Type of the transfer's IStringLocalizer; with no resource the Catalan key is the text.</summary>
    public class TraspassosMagatzemTranslation { }
}

namespace MyApp.TraspassosMagatzem.StdSharedPlugin.Data.Requests
{
    public record TraspasMagatzemPkeysReq
    {
        public int KeyDoc { get; init; }
    }

    public record TraspasMagatzemArticlePkeysReq
    {
        public int KeyDoc { get; init; }
        public int Linia { get; init; }
    }
}
