using Dotnetsvcs.DbCtx.Abstractions;
using Microsoft.Extensions.Localization;
using Microsoft.Extensions.Logging;
using MediatR;
using MyApp.Application.Infrastructure.DbMessages;
using MyApp.Common.Wrapper;
using MyApp.Domain.Entities;
using MyApp.TraspassosMagatzem.StdFormPlugin.Data.Requests;
using MyApp.TraspassosMagatzem.StdFormPlugin.Data.Responses;
using MyApp.TraspassosMagatzem.StdFormPlugin.Infrastructure;
using MyApp.TraspassosMagatzem.StdSharedPlugin.App.Translations;
using FluentValidation;
using System.Data;
using Dotnetsvcs.DbCtx.Abstractions.Transactions;
using MyApp.TraspassosMagatzem.StdSharedPlugin.Data.Requests;

namespace MyApp.TraspassosMagatzem.StdFormPlugin.Commands.Add;

/// <summary>
/// Handler that adds one item line to an existing transfer document, validated and saved inside the
/// transaction opened by the base class.
/// </summary>
internal class AltaTraspasMagatzemArticleReqHandler
    : AltaReqHandlerBase<TraspasMagatzemArticle, AltaTraspasMagatzemArticleReq, AltaTraspasMagatzemArticleRes>,
    IRequestHandler<AltaTraspasMagatzemArticleReq, Result<AltaTraspasMagatzemArticleRes>>
{
    private ILogger<AltaTraspasMagatzemArticleReqHandler> _logger;
    private IStringLocalizer<TraspassosMagatzemTranslation> _myTrad;
    private IValidator<AltaTraspasMagatzemArticleReq> _validator;

    /// <summary>
    /// Holds the line created in this request; CreateSuccedResponse reads it, so it must be set
    /// before SaveChanges succeeds.
    /// </summary>
    private TraspasMagatzemArticle registre = null;

    public AltaTraspasMagatzemArticleReqHandler(
        IDbCtxWrapperFactory dbCtxWrapperFactory, //Per gestionar els accesos a la BD
        IStringLocalizer<TraspassosMagatzemTranslation> trad,  //Per accedir a les traduccions
        ILogger<AltaTraspasMagatzemArticleReqHandler> logger,//Per escriure els logs
        IValidator<AltaTraspasMagatzemArticleReq> validator)
        : base(dbCtxWrapperFactory)
    {
        _logger = logger ?? throw new ArgumentNullException("Logger not injected!");
        _myTrad = trad ?? throw new ArgumentNullException("Trad not injected!");
        _validator = validator ?? throw new ArgumentNullException("Validator not injected!");

        MainHandleDelegate = MainHandleAsync; //Assigna la funció principal del handler (lògica funcional i transaccional)

        MethodInvoker = "AltaTraspasMagatzemArticleReqHandler"; //Assigna el nom del handler per a la inserció d'auditories en cas d'excepció
    }

    public async Task<Result<AltaTraspasMagatzemArticleRes>> Handle(AltaTraspasMagatzemArticleReq req, CancellationToken cancellationToken)
    {
        /*****************************************************************************
         *  Aquesta funció és un embolcall que prepara i llança el nucli del mètode
         *  que conté la lògica de negoci i que executa la lògica del servei
         *****************************************************************************/

        return await ExecuteHandlerAsync(req, IsolationLevel.ReadCommitted, MainHandleDelegate, cancellationToken);
    }

    /// <summary>
    /// Runs inside the transaction supplied by ExecuteHandlerAsync; every path ends by committing,
    /// rolling back or returning a failure.
    /// </summary>
    public async Task<Result<AltaTraspasMagatzemArticleRes>> MainHandleAsync(
        AltaTraspasMagatzemArticleReq req,
        IDbCtxWrapper ctx, //Context amb la BD
        ITxWrapper tx, //Instància de la transacció per gestiona-la
        CancellationToken cancellationToken)
    {
        /**************************************************************************
         * Aquest métode és el que conté la implementació de la funcionalitat de 
         * l'embolcall anterior.
         **************************************************************************/

        //Valida els camps
        var validationResult = await _validator.ValidateAsync(req);

        if (!validationResult.IsValid)
        {
            //Si la validació falla, crida aquest mètode passant-li el número d'error que en aquest cas es -1
            //El número -1 es converteix a l'error "Errors de validació"
            //El handler que crida a aquest, ha de connfigurar després el Result per a mostrar els errors de validació i generar la sortida
            //cap a través de MediatR. 
            return await FailedResponseAsync(-1);
        }

        // Obtenim el registre "pare" (documento)
        var traspasMagatzem = await ctx.FindAsync<TraspasMagatzem>(req.KeyDoc);

        // When the parent document is not found, DbIResult still holds whatever the base class
        // set, and that value becomes the failure code and message.
        if (traspasMagatzem == null)
            return await FailedResponseAsync(DbIResult);

        // Creamos el registro hijo (detall) asociado al documento
        CreateTraspasMagatzemArticle(traspasMagatzem, req);

        // The line is added through the parent entity, so saving the context persists it without
        // an explicit AddAsync.
        DbIResult = await ctx.SaveChangesAsync(cancellationToken);

        // Commit happens only after a successful save; any other result rolls back so no partial
        // line remains.
        if (IsDbSuccess(DbIResult))
        {
            await tx.CommitAsync();
            return await SuccedResponseAsync();
        }

        await tx.RollbackAsync();
        return await FailedResponseAsync(DbIResult);
    }

    /// <summary>
    /// Returns the document key and line number so the client can reopen the new line; registre is
    /// assumed non-null here because it is set before the save.
    /// </summary>
    public override AltaTraspasMagatzemArticleRes CreateSuccedResponse(string message)
    {
        return new AltaTraspasMagatzemArticleRes
        {
            ResultCode = 1, //El codi 1 es considerat que l'operació ha estat correcte
            ResultMessage = message,
            PkeysReq = new TraspasMagatzemArticlePkeysReq 
            {
                KeyDoc = registre.KeyDoc,
                Linia = registre.Linia 
            },
        };
    }

    /// <summary>
    /// The result code is the database result, so a validation failure reports -1 and a database
    /// error its negative code.
    /// </summary>
    public override AltaTraspasMagatzemArticleRes CreateFailedResponse(string message)
    {
        return new AltaTraspasMagatzemArticleRes
        {
            ResultCode = DbIResult, //El codi negatiu es el que ha generat la BD
            ResultMessage = message
        };
    }

    /// <summary>
    /// Maps a database result number to a translation key, then to the user's language.
    /// </summary>
    public override string GetTranslation(int dbResult)
    {
        return _myTrad[DbResultsMap.GetDbMessageMap(dbResult)];
    }

    public override void LogError(Exception ex, string message)
    {
        _logger.LogError(ex, message);
    }

    private TraspasMagatzemArticle CreateTraspasMagatzemArticle(
        TraspasMagatzem traspasMagatzem,
        AltaTraspasMagatzemArticleReq req)
    {
        // A new Guid is generated per line; the line number is assigned by the parent document or
        // the database, not here.
        registre = traspasMagatzem.AfegirArticle(
            Guid.NewGuid(),
            req.CodiArticle,
            req.Descripcio,
            req.CodiFamilia,
            req.CodiUnitatArticle,
            req.CodiSerieLot,
            req.Quantitat1,
            req.Quantitat2,
            req.Observacio,
            req.CodiTipusSerial
        );

        return registre;
    }

    #region IDisposable support


    //Aquest mètode s'executa quan es destrueix la instància del servei per part del DI
    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }


    protected virtual void Dispose(bool disposing)
    {
        if (disposing)
        {
        }
    }

    #endregion
}
