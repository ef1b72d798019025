/*
 * Removes one line item from a stored warehouse transfer document in response to a mediator
 * request. Handle passes the request to the base ExecuteHandlerAsync with ReadCommitted isolation
 * and the MainHandleAsync delegate registered in the constructor. That delegate runs with the
 * context and transaction it is handed: it validates the request, loads the parent TraspasMagatzem
 * by KeyDoc, asks it to drop the line, saves, and then commits or rolls back. The overrides at the
 * end supply the response objects, translated messages and error logging the base class works
 * with, and the DbIResult field carries the save result into the failure response.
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


namespace MyApp.TraspassosMagatzem.StdFormPlugin.Commands.Delete
{
    /// <summary>
    /// The base is typed on TraspasMagatzemArticle, yet the handler loads the parent
    /// TraspasMagatzem and removes the line through it rather than deleting an article entity
    /// directly.
    /// </summary>
    internal class EliminarTraspasMagatzemArticleReqHandler :
        EliminarReqHandlerBase<TraspasMagatzemArticle,
            EliminarTraspasMagatzemArticleReq,
            EliminarTraspasMagatzemArticleRes>,
        IRequestHandler<EliminarTraspasMagatzemArticleReq,
            Result<EliminarTraspasMagatzemArticleRes>>
    {
        private ILogger<EliminarTraspasMagatzemArticleReqHandler> _logger;
        private IStringLocalizer<TraspassosMagatzemTranslation> _myTrad;
        private IValidator<EliminarTraspasMagatzemArticleReq> _validator;

        public EliminarTraspasMagatzemArticleReqHandler( 
              IDbCtxWrapperFactory dbCtxWrapperFactory
            , ILogger<EliminarTraspasMagatzemArticleReqHandler> logger
            , IStringLocalizer<TraspassosMagatzemTranslation> trad
            , IValidator<EliminarTraspasMagatzemArticleReq> validator
            ) : base(dbCtxWrapperFactory)
        {
            _logger = logger ?? throw new ArgumentNullException("Logger not injected!");
            _myTrad = trad ?? throw new ArgumentNullException("Trad not injected!");
            _validator = validator ?? throw new ArgumentNullException("Validator not injected!");

            // Handle hands MainHandleDelegate to ExecuteHandlerAsync, so it must be assigned here
            // before any request arrives; MethodInvoker receives the class name through nameof.
            MainHandleDelegate = MainHandleAsync;
            MethodInvoker = nameof(EliminarTraspasMagatzemArticleReqHandler);
        }

        public async Task<Result<EliminarTraspasMagatzemArticleRes>> Handle(EliminarTraspasMagatzemArticleReq req, CancellationToken cancellationToken)
        {
            return await ExecuteHandlerAsync(req, IsolationLevel.ReadCommitted, MainHandleDelegate, cancellationToken);
        }

        public async Task<Result<EliminarTraspasMagatzemArticleRes>> MainHandleAsync(EliminarTraspasMagatzemArticleReq req
            , IDbCtxWrapper ctx
            , ITxWrapper tx
            , CancellationToken cancellationToken)
        {
            // Only IsValid is read, so the individual validation messages do not reach the
            // response; an invalid request stops here with -1 before any database work.
            var validationResult = await _validator.ValidateAsync(req);
            if (!validationResult.IsValid)
            {
                return await FailedResponseAsync(-1);
            }

            // The lookup uses req.KeyDoc as the single key value of TraspasMagatzem; if no
            // document matches, nothing is saved and the failure reports whatever DbIResult
            // currently holds.
            var traspasMagatzem = await ctx.FindAsync<TraspasMagatzem>(new object[] { req.KeyDoc });
            if (traspasMagatzem == null)
                return await FailedResponseAsync(DbIResult);

            // The line is chosen by req.Linia and removed through the parent entity, which keeps
            // any rules the document applies to its lines inside the entity.
            traspasMagatzem.EliminarArticle(req.Linia);

            // The save result is stored in DbIResult because CreateFailedResponse takes its
            // ResultCode from this field.
            DbIResult =  await ctx.SaveChangesAsync(cancellationToken);

            // Commit happens only when IsDbSuccess accepts the save result; otherwise the
            // transaction is rolled back and that same value becomes the failure code.
            if (IsDbSuccess(DbIResult))
            {
                await tx.CommitAsync();
                return await SuccedResponseAsync();
            }

            await tx.RollbackAsync();
            return await FailedResponseAsync(DbIResult);
        }

        /// <summary>
        /// A successful removal reports the fixed ResultCode 1 together with the message it is
        /// given.
        /// </summary>
        public override EliminarTraspasMagatzemArticleRes CreateSuccedResponse(string message) => new EliminarTraspasMagatzemArticleRes()
        {
              ResultCode = 1
            , ResultMessage = message
        };

        /// <summary>
        /// The code is read from DbIResult at call time, e.g. the number SaveChangesAsync returned
        /// when IsDbSuccess rejected it.
        /// </summary>
        public override EliminarTraspasMagatzemArticleRes CreateFailedResponse(string message) => new EliminarTraspasMagatzemArticleRes()
        {
              ResultCode = DbIResult
            , ResultMessage = message
        };

        /// <summary>
        /// The integer result is mapped to a message key by DbResultsMap.GetDbMessageMap and then
        /// localized through the transfer translations.
        /// </summary>
        public override string GetTranslation(int dbResult) => _myTrad.GetString(DbResultsMap.GetDbMessageMap(dbResult));        
        public override void LogError(Exception ex, string message)
        {
            _logger.LogError(ex, message);
        }
    }
}
