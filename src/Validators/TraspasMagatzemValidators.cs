/*
 * FluentValidation rules for the two form models and the six command requests. Every rule is
 * NotEmpty, so numbers must be non-zero, strings must not be null or blank, and object references
 * must not be null. The model rules check what the user picks on screen. The request rules check
 * the codes and keys that the facades copy from those models.
 */
using FluentValidation;
using MyApp.TraspassosMagatzem.StdFormPlugin.Data.Models;
using MyApp.TraspassosMagatzem.StdFormPlugin.Data.Requests;

namespace MyApp.TraspassosMagatzem.StdFormPlugin.Validators;

// The keys and the fields that the forms mark as required: both warehouses, the article and the units.

public class TraspasMagatzemModelValidator : AbstractValidator<TraspasMagatzemModel>
{
    public TraspasMagatzemModelValidator()
    {
        // MagatzemOrigen is an object, so this rule fails only when it is null. That also happens
        // when a loaded header's warehouse code matched no warehouse.
        RuleFor(x => x.MagatzemOrigen).NotEmpty().WithName("Magatzem origen");
        RuleFor(x => x.MagatzemDesti).NotEmpty().WithName("Magatzem destí");
    }
}

public class TraspasMagatzemArticleModelValidator : AbstractValidator<TraspasMagatzemArticleModel>
{
    public TraspasMagatzemArticleModelValidator()
    {
        RuleFor(x => x.Article).NotEmpty().WithName("Article");
        // Zero units fail. Negative amounts pass, because NotEmpty rejects only the default value.
        RuleFor(x => x.Quantitat2).NotEmpty().WithName("Unitats");
    }
}

public class AltaTraspasMagatzemReqValidator : AbstractValidator<AltaTraspasMagatzemReq>
{
    public AltaTraspasMagatzemReqValidator()
    {
        // No KeyDoc rule applies to a new header. A warehouse code of 0 fails.
        RuleFor(x => x.CodiMagatzemOrigen).NotEmpty();
        RuleFor(x => x.CodiMagatzemDesti).NotEmpty();
    }
}

public class ModificarTraspasMagatzemReqValidator : AbstractValidator<ModificarTraspasMagatzemReq>
{
    public ModificarTraspasMagatzemReqValidator()
    {
        // KeyDoc 0, as on a new or cloned header, fails, so such a header cannot be sent as a
        // Modificar.
        RuleFor(x => x.KeyDoc).NotEmpty();
        RuleFor(x => x.CodiMagatzemOrigen).NotEmpty();
        RuleFor(x => x.CodiMagatzemDesti).NotEmpty();
    }
}

public class EliminarTraspasMagatzemReqValidator : AbstractValidator<EliminarTraspasMagatzemReq>
{
    public EliminarTraspasMagatzemReqValidator()
    {
        RuleFor(x => x.KeyDoc).NotEmpty();
    }
}

public class AltaTraspasMagatzemArticleReqValidator : AbstractValidator<AltaTraspasMagatzemArticleReq>
{
    public AltaTraspasMagatzemArticleReqValidator()
    {
        RuleFor(x => x.KeyDoc).NotEmpty();
        // A null, empty or whitespace article code fails.
        RuleFor(x => x.CodiArticle).NotEmpty();
        RuleFor(x => x.Quantitat2).NotEmpty();
    }
}

public class ModificarTraspasMagatzemArticleReqValidator : AbstractValidator<ModificarTraspasMagatzemArticleReq>
{
    public ModificarTraspasMagatzemArticleReqValidator()
    {
        RuleFor(x => x.KeyDoc).NotEmpty();
        // Linia 0, as on a cloned line, fails here, so the clone has to go through Alta.
        RuleFor(x => x.Linia).NotEmpty();
        RuleFor(x => x.CodiArticle).NotEmpty();
        RuleFor(x => x.Quantitat2).NotEmpty();
    }
}

public class EliminarTraspasMagatzemArticleReqValidator : AbstractValidator<EliminarTraspasMagatzemArticleReq>
{
    public EliminarTraspasMagatzemArticleReqValidator()
    {
        RuleFor(x => x.KeyDoc).NotEmpty();
        RuleFor(x => x.Linia).NotEmpty();
    }
}
