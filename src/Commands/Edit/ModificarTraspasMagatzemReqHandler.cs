/*
 * Updates the header data of an existing warehouse transfer document in response to a mediator
 * request. Handle gives the request to the base ExecuteHandlerAsync with ReadCommitted isolation
 * and the MainHandleAsync delegate set in the constructor. The delegate validates, loads the
 * document by KeyDoc, applies the new header values through the private ModificarTraspasMagatzem
 * helper, saves, and commits or rolls back. DbIResult holds the save result for the failure
 * response, and the overrides at the end give the base its responses, translated messages and
 * logging.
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
    internal class ModificarTraspasMagatzemReqHandler :
        ModificarReqHandlerBase<TraspasMagatzem,
            ModificarTraspasMagatzemReq,
            ModificarTraspasMagatzemRes>,
        IRequestHandler<ModificarTraspasMagatzemReq,
            Result<ModificarTraspasMagatzemRes>>
    {
        private ILogger<ModificarTraspasMagatzemReqHandler> _logger;
        private IStringLocalizer<TraspassosMagatzemTranslation> _myTrad;
        private IValidator<ModificarTraspasMagatzemReq> _validator;

        public ModificarTraspasMagatzemReqHandler( 
              IDbCtxWrapperFactory dbCtxWrapperFactory
            , ILogger<ModificarTraspasMagatzemReqHandler> logger
            , IStringLocalizer<TraspassosMagatzemTranslation> trad
            , IValidator<ModificarTraspasMagatzemReq> validator
            ) : base(dbCtxWrapperFactory)
        {
            _logger = logger ?? throw new ArgumentNullException("Logger not injected!");
            _myTrad = trad ?? throw new ArgumentNullException("Trad not injected!");
            _validator = validator ?? throw new ArgumentNullException("Validator not injected!");

            // ExecuteHandlerAsync receives MainHandleDelegate from Handle, so the delegate must be
            // assigned in the constructor; MethodInvoker is the class name from nameof.
            MainHandleDelegate = MainHandleAsync;
            MethodInvoker = nameof(ModificarTraspasMagatzemReqHandler);
        }

        public async Task<Result<ModificarTraspasMagatzemRes>> Handle(ModificarTraspasMagatzemReq req, CancellationToken cancellationToken)
        {
            return await ExecuteHandlerAsync(req, IsolationLevel.ReadCommitted, MainHandleDelegate, cancellationToken);
        }

        public async Task<Result<ModificarTraspasMagatzemRes>> MainHandleAsync(ModificarTraspasMagatzemReq req
            , IDbCtxWrapper ctx
            , ITxWrapper tx
            , CancellationToken cancellationToken)
        {
            // Only IsValid is consulted, so validation messages are not passed back; an invalid
            // request returns -1 without touching the database.
            var validationResult = await _validator.ValidateAsync(req);
            if (!validationResult.IsValid)
            {
                return await FailedResponseAsync(-1);
            }

            // The document is loaded with KeyDoc as its single key value; a missing document ends
            // the request unchanged, reporting the current DbIResult.
            var traspasMagatzem = await ctx.FindAsync<TraspasMagatzem>(new object[] { req.KeyDoc });
            if (traspasMagatzem == null)
                return await FailedResponseAsync(DbIResult);

            ModificarTraspasMagatzem(traspasMagatzem, req);

            // The save result goes into DbIResult because the failure response reads its code from
            // this field.
            DbIResult =  await ctx.SaveChangesAsync(cancellationToken);

            // The transaction is committed only if IsDbSuccess accepts the result; otherwise it is
            // rolled back and that value is reported.
            if (IsDbSuccess(DbIResult))
            {
                await tx.CommitAsync();
                return await SuccedResponseAsync();
            }

            await tx.RollbackAsync();
            return await FailedResponseAsync(DbIResult);
        }

        private void ModificarTraspasMagatzem(TraspasMagatzem traspasMagatzem
            , ModificarTraspasMagatzemReq req)
        {
            // Only the five header values are passed, reference, date, origin and destination
            // warehouse codes and notes, so this handler does not touch the document's lines.
            traspasMagatzem.ModificarTraspasMagatzem(
                  req.Referencia
                , req.Data
                , req.CodiMagatzemOrigen
                , req.CodiMagatzemDesti
                , req.Notes);
        }

        /// <summary>
        /// Success is reported with the constant ResultCode 1 and the given message.
        /// </summary>
        public override ModificarTraspasMagatzemRes CreateSuccedResponse(string message) => new ModificarTraspasMagatzemRes()
        {
              ResultCode = 1
            , ResultMessage = message
        };

        /// <summary>
        /// The failure code comes from DbIResult as it stands when the response is built.
        /// </summary>
        public override ModificarTraspasMagatzemRes CreateFailedResponse(string message) => new ModificarTraspasMagatzemRes()
        {
              ResultCode = DbIResult
            , ResultMessage = message
        };

        /// <summary>
        /// A database result number becomes a message key through DbResultsMap and is then
        /// localized with the transfer translations.
        /// </summary>
        public override string GetTranslation(int dbResult) => _myTrad.GetString(DbResultsMap.GetDbMessageMap(dbResult));        
        /// <summary>
        /// Sends exceptions raised during handling to the injected logger along with the base
        /// class's message.
        /// </summary>
        public override void LogError(Exception ex, string message)
        {
            _logger.LogError(ex, message);
        }
    }
}
