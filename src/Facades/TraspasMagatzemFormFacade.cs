/*
 * Front for the header form. Company and channel are read from configuration for the session check
 * and for a new header. Saves send whatever company and channel the model already carries. Reads
 * unwrap the Result to its Data; saves and deletes return the whole Result for the caller to
 * inspect.
 */
using MediatR;
using Microsoft.Extensions.Configuration;
using MyApp.Application.Features.MagatzemFeatures.Projections;
using MyApp.Common.Wrapper;
using MyApp.TraspassosMagatzem.StdFormPlugin.Builders;
using MyApp.TraspassosMagatzem.StdFormPlugin.Data.Models;
using MyApp.TraspassosMagatzem.StdFormPlugin.Data.Requests;
using MyApp.TraspassosMagatzem.StdFormPlugin.Data.Responses;

namespace MyApp.TraspassosMagatzem.StdFormPlugin.Facades;

/// <summary>
/// Header form calls sent through MediatR; the session's company and channel come from the
/// settings (Sessio:CodiEmpresa, Sessio:CodiCanal).
/// </summary>
public class TraspasMagatzemFormFacade(IMediator mediator, IConfiguration configuration) : ITraspasMagatzemFormFacade
{
    /// <summary>
    /// Read again on every access. A missing key gives 0 through GetValue&lt;int&gt;.
    /// </summary>
    private int CodiEmpresa => configuration.GetValue<int>("Sessio:CodiEmpresa");
    private int CodiCanal => configuration.GetValue<int>("Sessio:CodiCanal");

    /// <summary>
    /// The match also requires the session's company and channel. A record that belongs to another
    /// company or channel therefore reads as not existing.
    /// </summary>
    public async Task<bool> ValidaRegistreExisteixPerSessioAsync(Guid id)
        => (await mediator.Send(new ObtenirTraspasMagatzemExisteixPerSessioReq { Id = id, CodiEmpresa = CodiEmpresa, CodiCanal = CodiCanal })).Data;

    /// <summary>
    /// Builds the new header with no mediator call.
    /// </summary>
    public Task<TraspasMagatzemModel> InitAltaModelAsync(int codiExercici, string codiSerie)
    {
        var builder = new TraspasMagatzemModelBuilder();
        var director = new TraspasMagatzemModelDirector { Builder = builder };
        // BuildMinimal fills the builder it was given, so the model is read back from builder
        // after this call.
        director.BuildMinimal(CodiEmpresa, CodiCanal, codiExercici, codiSerie, null, null);
        return Task.FromResult(builder.GetModel());
    }

    public async Task<TraspasMagatzemModel> InitModificarModelAsync(Guid id)
        => (await mediator.Send(new ObtenirTraspasMagatzemModificarReq { Id = id })).Data;

    /// <summary>
    /// The handler clears Id, KeyDoc and CodiTraspas and resets Estat to Pendent, so saving the
    /// clone goes through Alta as a new header.
    /// </summary>
    public async Task<TraspasMagatzemModel> InitClonarModelAsync(Guid id)
        => (await mediator.Send(new ObtenirTraspasMagatzemClonarReq { Id = id })).Data;

    public async Task<List<MagatzemMinimalRes>> MagatzemCmbDataAsync()
        => (await mediator.Send(new ObtenirMagatzemsCmbReq())).Data;

    /// <summary>
    /// No KeyDoc is sent because a new header has none yet.
    /// </summary>
    public Task<Result<AltaTraspasMagatzemRes>> AltaModelAsync(TraspasMagatzemModel model)
        => mediator.Send(new AltaTraspasMagatzemReq
        {
            CodiEmpresa = model.CodiEmpresa,
            CodiCanal = model.CodiCanal,
            CodiSerie = model.CodiSerie,
            CodiExercici = model.CodiExercici,
            Data = model.Data,
            CodiMagatzemOrigen = model.CodiMagatzemOrigen,
            CodiMagatzemDesti = model.CodiMagatzemDesti,
            Referencia = model.Referencia,
            Notes = model.Notes
        });

    /// <summary>
    /// Company, channel, series and year are not sent, so this call leaves them as stored. KeyDoc
    /// names the header to change.
    /// </summary>
    public Task<Result<ModificarTraspasMagatzemRes>> ModificarModelAsync(TraspasMagatzemModel model)
        => mediator.Send(new ModificarTraspasMagatzemReq
        {
            KeyDoc = model.KeyDoc,
            Data = model.Data,
            CodiMagatzemOrigen = model.CodiMagatzemOrigen,
            CodiMagatzemDesti = model.CodiMagatzemDesti,
            Referencia = model.Referencia,
            Notes = model.Notes
        });

    /// <summary>
    /// Only KeyDoc is sent.
    /// </summary>
    public Task<Result<EliminarTraspasMagatzemRes>> EliminarModelAsync(TraspasMagatzemModel model)
        => mediator.Send(new EliminarTraspasMagatzemReq { KeyDoc = model.KeyDoc });
}
