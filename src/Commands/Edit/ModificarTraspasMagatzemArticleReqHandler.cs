/*
 * Updates a single line item of an existing warehouse transfer document on request. Handle
 * forwards the request to the base ExecuteHandlerAsync with ReadCommitted isolation and the
 * MainHandleAsync delegate stored in the constructor. The delegate validates, loads the parent
 * TraspasMagatzem by KeyDoc, and lets the private ModificarArticle helper pass the request's line
 * values to the entity. It then saves, commits or rolls back. The save result kept in DbIResult
 * becomes the failure code, while the response, translation and logging overrides serve the base
 * class.
 */
using System;
using System.Data;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Dotnetsvcs.DbCtx.Abstractions;
using Dotnetsvcs.DbCtx.Abstractions.Transactions;
using FluentValidation;
using MediatR;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Localization;
using MyApp.Application.Infrastructure;
using MyApp.Application.Infrastructure.DbMessages;
using MyApp.Common.Wrapper;
using MyApp.Domain.Entities;
using MyApp.TraspassosMagatzem.StdFormPlugin.Data.Requests;
using MyApp.TraspassosMagatzem.StdFormPlugin.Data.Responses;
using MyApp.TraspassosMagatzem.StdFormPlugin.Infrastructure;
using MyApp.TraspassosMagatzem.StdSharedPlugin.App;
using MyApp.TraspassosMagatzem.StdSharedPlugin.App.Translations;


namespace MyApp.TraspassosMagatzem.StdFormPlugin.Commands.Edit
{
    /// <summary>
    /// The base is typed on TraspasMagatzemArticle, but the line is changed through its parent
    /// TraspasMagatzem, which is the entity loaded and saved.
    /// </summary>
    internal class ModificarTraspasMagatzemArticleReqHandler :
        ModificarReqHandlerBase<TraspasMagatzemArticle,
            ModificarTraspasMagatzemArticleReq,
            ModificarTraspasMagatzemArticleRes>,
        IRequestHandler<ModificarTraspasMagatzemArticleReq,
            Result<ModificarTraspasMagatzemArticleRes>>
    {
        private ILogger<ModificarTraspasMagatzemArticleReqHandler> _logger;
        private IStringLocalizer<TraspassosMagatzemTranslation> _myTrad;
        private IValidator<ModificarTraspasMagatzemArticleReq> _validator;

        public ModificarTraspasMagatzemArticleReqHandler( 
              IDbCtxWrapperFactory dbCtxWrapperFactory
            , ILogger<ModificarTraspasMagatzemArticleReqHandler> logger
            , IStringLocalizer<TraspassosMagatzemTranslation> trad
            , IValidator<ModificarTraspasMagatzemArticleReq> validator
            ) : base(dbCtxWrapperFactory)
        {
            _logger = logger ?? throw new ArgumentNullException("Logger not injected!");
            _myTrad = trad ?? throw new ArgumentNullException("Trad not injected!");
            _validator = validator ?? throw new ArgumentNullException("Validator not injected!");

            // Handle passes MainHandleDelegate to ExecuteHandlerAsync, so it has to be set here;
            // MethodInvoker holds the class name produced by nameof.
            MainHandleDelegate = MainHandleAsync;
            MethodInvoker = nameof(ModificarTraspasMagatzemArticleReqHandler);
        }

        public async Task<Result<ModificarTraspasMagatzemArticleRes>> Handle(ModificarTraspasMagatzemArticleReq req, CancellationToken cancellationToken)
        {
            return await ExecuteHandlerAsync(req, IsolationLevel.ReadCommitted, MainHandleDelegate, cancellationToken);
        }

        public async Task<Result<ModificarTraspasMagatzemArticleRes>> MainHandleAsync(ModificarTraspasMagatzemArticleReq req
            , IDbCtxWrapper ctx
            , ITxWrapper tx
            , CancellationToken cancellationToken)
        {
            // Only IsValid is inspected; the validator's messages are not returned, and an invalid
            // request ends with -1 before any lookup.
            var validationResult = await _validator.ValidateAsync(req);
            if (!validationResult.IsValid)
            {
                return await FailedResponseAsync(-1);
            }

            // KeyDoc is used as the single key of the parent document; if none is found, no change
            // is made and the failure reports the current DbIResult.
            var traspasMagatzem = await ctx.FindAsync<TraspasMagatzem>(new object[] { req.KeyDoc });
            if (traspasMagatzem == null)
                return await FailedResponseAsync(DbIResult);

            // The article returned by the helper is not used; whether the request succeeds depends
            // only on the save result below.
            ModificarArticle(traspasMagatzem, req);

            // DbIResult is set from the save so that CreateFailedResponse can report it as
            // ResultCode.
            DbIResult =  await ctx.SaveChangesAsync(cancellationToken);

            // Commit only when IsDbSuccess accepts the result; any other value triggers a rollback
            // and is returned as the failure code.
            if (IsDbSuccess(DbIResult))
            {
                await tx.CommitAsync();
                return await SuccedResponseAsync();
            }

            await tx.RollbackAsync();
            return await FailedResponseAsync(DbIResult);
        }

        /// <summary>
        /// A successful edit reports the fixed ResultCode 1 along with the supplied message.
        /// </summary>
        public override ModificarTraspasMagatzemArticleRes CreateSuccedResponse(string message) => new ModificarTraspasMagatzemArticleRes()
        {
              ResultCode = 1
            , ResultMessage = message
        };

        /// <summary>
        /// ResultCode reflects DbIResult at the moment of the call, typically the rejected save
        /// result.
        /// </summary>
        public override ModificarTraspasMagatzemArticleRes CreateFailedResponse(string message) => new ModificarTraspasMagatzemArticleRes()
        {
              ResultCode = DbIResult
            , ResultMessage = message
        };

        /// <summary>
        /// Maps the numeric database result to a message key with DbResultsMap and localizes it
        /// through the transfer translations.
        /// </summary>
        public override string GetTranslation(int dbResult) => _myTrad.GetString(DbResultsMap.GetDbMessageMap(dbResult));        
        /// <summary>
        /// Forwards exceptions the base class reports to the injected logger together with its
        /// message.
        /// </summary>
        public override void LogError(Exception ex, string message)
        {
            _logger.LogError(ex, message);
        }



        /// <summary>
        /// Modificar un artículo de un traspaso: busca el artículo por su línia y actualiza
        /// los datos recibidos en el request.
        /// </summary>
        private TraspasMagatzemArticle ModificarArticle(TraspasMagatzem traspasMagatzem
            , ModificarTraspasMagatzemArticleReq req)
        {
            // Ten request values are passed positionally, so their order must match the parameter
            // order of TraspasMagatzem.ModificarArticle; req.Linia selects which line is changed.
            return traspasMagatzem.ModificarArticle(
                  req.Linia
                , req.CodiArticle
                , req.Descripcio
                , req.CodiFamilia
                , req.CodiUnitatArticle
                , req.CodiSerieLot
                , req.Quantitat1
                , req.Quantitat2
                , req.Observacio
                , req.CodiTipusSerial);
        }
    }
}
