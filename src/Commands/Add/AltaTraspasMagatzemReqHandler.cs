using Dotnetsvcs.DbCtx.Abstractions;
using Microsoft.Extensions.Localization;
using Microsoft.Extensions.Logging;
using MediatR;
using MyApp.Application.Infrastructure.DbMessages;
using MyApp.Common.Wrapper;
using MyApp.Domain.Entities;
using MyApp.TraspassosMagatzem.StdFormPlugin.Data.Requests;
using MyApp.TraspassosMagatzem.StdSharedPlugin.Data.Requests;
using MyApp.TraspassosMagatzem.StdFormPlugin.Data.Responses;
using MyApp.TraspassosMagatzem.StdFormPlugin.Infrastructure;
using MyApp.TraspassosMagatzem.StdSharedPlugin.App.Translations;
using FluentValidation;
using System.Data;
using Dotnetsvcs.DbCtx.Abstractions.Transactions;

namespace MyApp.TraspassosMagatzem.StdFormPlugin.Commands.Add;

/// <summary>
/// Handler that creates the transfer document header with date, origin and destination warehouses,
/// validated and saved inside the base class transaction.
/// </summary>
internal class AltaTraspasMagatzemReqHandler
    : AltaReqHandlerBase<TraspasMagatzem, AltaTraspasMagatzemReq, AltaTraspasMagatzemRes>,
    IRequestHandler<AltaTraspasMagatzemReq, Result<AltaTraspasMagatzemRes>>
{
    private ILogger<AltaTraspasMagatzemReqHandler> _logger;
    private IStringLocalizer<TraspassosMagatzemTranslation> _myTrad;
    private IValidator<AltaTraspasMagatzemReq> _validator;

    /// <summary>
    /// Keeps the new document so the success response can return its Id and the database-generated
    /// KeyDoc.
    /// </summary>
    private TraspasMagatzem registre = null;

    public AltaTraspasMagatzemReqHandler(
        IDbCtxWrapperFactory dbCtxWrapperFactory, //Per gestionar els accesos a la BD
        IStringLocalizer<TraspassosMagatzemTranslation> trad,  //Per accedir a les traduccions
        ILogger<AltaTraspasMagatzemReqHandler> logger,//Per escriure els logs
        IValidator<AltaTraspasMagatzemReq> validator)
        : base(dbCtxWrapperFactory)
    {
        _logger = logger ?? throw new ArgumentNullException("Logger not injected!");
        _myTrad = trad ?? throw new ArgumentNullException("Trad not injected!");
        _validator = validator ?? throw new ArgumentNullException("Validator not injected!");

        MainHandleDelegate = MainHandleAsync; //Assigna la funció principal del handler (lògica funcional i transaccional)

        MethodInvoker = "AltaTraspasMagatzemReqHandler"; //Assigna el nom del handler per a la inserció d'auditories en cas d'excepció
    }

    public async Task<Result<AltaTraspasMagatzemRes>> Handle(AltaTraspasMagatzemReq req, CancellationToken cancellationToken)
    {
        /*****************************************************************************
         *  Aquesta funció és un embolcall que prepara i llança el nucli del mètode
         *  que conté la lògica de negoci i que executa la lògica del servei
         *****************************************************************************/

        return await ExecuteHandlerAsync(req, IsolationLevel.ReadCommitted, MainHandleDelegate, cancellationToken);
    }

    public async Task<Result<AltaTraspasMagatzemRes>> MainHandleAsync(
        AltaTraspasMagatzemReq req,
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

        // The entity is created only after validation passes, so a failed request never reaches
        // the context.
        registre = CreateTraspasMagatzem(req);

        await ctx.AddAsync(registre);

        DbIResult = await ctx.SaveChangesAsync(cancellationToken);

        // Commit only on a successful save; otherwise the transaction is rolled back and the
        // database code is returned.
        if (IsDbSuccess(DbIResult))
        {
            await tx.CommitAsync();
            return await SuccedResponseAsync();
        }

        await tx.RollbackAsync();
        return await FailedResponseAsync(DbIResult);
    }

    /// <summary>
    /// Copies the request fields into a new document with a fresh Guid; KeyDoc is left for the
    /// database to fill in.
    /// </summary>
    private TraspasMagatzem CreateTraspasMagatzem(AltaTraspasMagatzemReq req)
    {
        return new TraspasMagatzem(
        Id: Guid.NewGuid(),
        CodiEmpresa: req.CodiEmpresa,
        CodiCanal: req.CodiCanal,
        CodiSerie: req.CodiSerie,
        CodiExercici: req.CodiExercici,
        Referencia: req.Referencia,
        Data: req.Data,
        CodiMagatzemOrigen: req.CodiMagatzemOrigen,
        CodiMagatzemDesti: req.CodiMagatzemDesti,
        Notes: req.Notes
    );
    }



    /// <summary>
    /// The null fallbacks give Guid.Empty and KeyDoc 0 if no document was created.
    /// </summary>
    public override AltaTraspasMagatzemRes CreateSuccedResponse(string message)
    {
        return new AltaTraspasMagatzemRes
        {
            ResultCode = 1, //El codi 1 es considerat que l'operació ha estat correcte
            ResultMessage = message,
            Id = registre?.Id ?? Guid.Empty,
            PkeysReq = new TraspasMagatzemPkeysReq
            {
                KeyDoc = registre?.KeyDoc ?? 0,                          // Proporcionam el valor KeyDoc, ha estat creat automaticament per la base de dades 
            }
        };
    }

    public override AltaTraspasMagatzemRes CreateFailedResponse(string message)
    {
        return new AltaTraspasMagatzemRes
        {
            ResultCode = DbIResult, //El codi negatiu es el que ha generat la BD
            ResultMessage = message
        };
    }

    public override string GetTranslation(int dbResult)
    {
        return _myTrad[DbResultsMap.GetDbMessageMap(dbResult)];
    }

    public override void LogError(Exception ex, string message)
    {
        _logger.LogError(ex, message);
    }
}
