/*
 * These tests check the form models directly, with no database or mediator. The first covers how
 * the director fills a builder and how the builder hands the model out. The second covers change
 * notification and the dirty flag.
 */
using MyApp.Application.Features.MagatzemFeatures.Projections;
using MyApp.TraspassosMagatzem.StdFormPlugin.Builders;
using MyApp.TraspassosMagatzem.StdFormPlugin.Data.Models;

namespace MyApp.Tests;

public class ModelTests
{
    [Fact]
    public void DirectorBuildsANewCleanModelAndTheNextOneIsFresh()
    {
        var origen = new MagatzemMinimalRes { CodiMagatzem = 1, NomMagatzem = "Central" };
        var builder = new TraspasMagatzemModelBuilder();
        // The arguments are company, channel, exercise, series, origin warehouse and a null
        // destination, which leaves CodiMagatzemDesti at 0.
        new TraspasMagatzemModelDirector { Builder = builder }.BuildMinimal(1, 2, 2026, "A", origen, null);

        var model = builder.GetModel();

        Assert.True(model.IsNew);
        Assert.False(model.IsDirty);
        Assert.Equal((1, 2, 2026, "A"), (model.CodiEmpresa, model.CodiCanal, model.CodiExercici, model.CodiSerie));
        Assert.Equal((1, 0), (model.CodiMagatzemOrigen, model.CodiMagatzemDesti));
        // Each GetModel call is expected to return a new instance, and one that BuildMinimal has
        // not filled, so its MagatzemOrigen is null.
        Assert.NotSame(model, builder.GetModel());
        Assert.Null(builder.GetModel().MagatzemOrigen);
    }

    [Fact]
    public void PropertyChangedIsRaisedOnlyForARealChange()
    {
        var model = new TraspasMagatzemArticleModel();
        var canvis = new List<string>();
        model.PropertyChanged += (_, e) => canvis.Add(e.PropertyName);

        // Setting the default 0 again raises nothing, the change to 3 raises once, and setting 3
        // again raises nothing, so exactly one name is recorded.
        model.Quantitat2 = 0;
        model.Quantitat2 = 3;
        model.Quantitat2 = 3;

        Assert.Equal(["Quantitat2"], canvis);
        Assert.True(model.IsDirty);
        // SetIsClean is the only step here that clears the dirty flag set by the change to 3.
        model.SetIsClean();
        Assert.False(model.IsDirty);
    }
}
