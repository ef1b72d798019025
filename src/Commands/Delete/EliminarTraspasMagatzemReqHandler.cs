/*
 * Deletes a whole warehouse transfer document when a mediator request asks for it. Handle
 * delegates to the base ExecuteHandlerAsync with ReadCommitted isolation and the MainHandleAsync
 * delegate set in the constructor, and the base supplies the context and transaction that delegate
 * uses. MainHandleAsync validates the request, finds the document by KeyDoc, marks it removed,
 * saves, and commits or rolls back depending on the save result. The result is kept in DbIResult,
 * which the failure response reads, and the overrides at the end provide responses, translated
 * messages and logging to the base.
 */
using System;
using System.Collections.Generic;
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
    internal class EliminarTraspasMagatzemReqHandler :
        EliminarReqHandlerBase<TraspasMagatzem,
            EliminarTraspasMagatzemReq,
            EliminarTraspasMagatzemRes>,
        IRequestHandler<EliminarTraspasMagatzemReq,
            Result<EliminarTraspasMagatzemRes>>
    {
        private ILogger<EliminarTraspasMagatzemReqHandler> _logger;
        private IStringLocalizer<TraspassosMagatzemTranslation> _myTrad;
        private IValidator<EliminarTraspasMagatzemReq> _validator;

        public EliminarTraspasMagatzemReqHandler( 
              IDbCtxWrapperFactory dbCtxWrapperFactory
            , ILogger<EliminarTraspasMagatzemReqHandler> logger
            , IStringLocalizer<TraspassosMagatzemTranslation> trad
            , IValidator<EliminarTraspasMagatzemReq> validator
            ) : base(dbCtxWrapperFactory)
        {
            _logger = logger ?? throw new ArgumentNullException("Logger not injected!");
            _myTrad = trad ?? throw new ArgumentNullException("Trad not injected!");
            _validator = validator ?? throw new ArgumentNullException("Validator not injected!");

            // ExecuteHandlerAsync is given MainHandleDelegate from Handle, so the assignment must
            // happen in the constructor; MethodInvoker is set to the class name via nameof.
            MainHandleDelegate = MainHandleAsync;
            MethodInvoker = nameof(EliminarTraspasMagatzemReqHandler);
        }

        public async Task<Result<EliminarTraspasMagatzemRes>> Handle(EliminarTraspasMagatzemReq req, CancellationToken cancellationToken)
        {
            return await ExecuteHandlerAsync(req, IsolationLevel.ReadCommitted, MainHandleDelegate, cancellationToken);
        }

        public async Task<Result<EliminarTraspasMagatzemRes>> MainHandleAsync(EliminarTraspasMagatzemReq req
            , IDbCtxWrapper ctx
            , ITxWrapper tx
            , CancellationToken cancellationToken)
        {
            // Validation is checked only through IsValid; its messages are not copied into the
            // response, and failure returns -1 before the database is touched.
            var validationResult = await _validator.ValidateAsync(req);
            if (!validationResult.IsValid)
            {
                return await FailedResponseAsync(-1);
            }

            // The document is found by KeyDoc as its single key; when it is absent the request
            // ends without saving and reports the current DbIResult.
            var traspasMagatzem = await ctx.FindAsync<TraspasMagatzem>(new object[] { req.KeyDoc });
            if (traspasMagatzem == null)
                return await FailedResponseAsync(DbIResult);

            // Removal is only recorded here; it is the following SaveChangesAsync call that writes
            // it, and its result decides between commit and rollback.
            ctx.Remove<TraspasMagatzem>(traspasMagatzem);

            // Assigning DbIResult before the success check matters because CreateFailedResponse
            // uses this field as the response code.
            DbIResult =  await ctx.SaveChangesAsync(cancellationToken);

            // A result rejected by IsDbSuccess leads to a rollback, and the same value is returned
            // as the failure code.
            if (IsDbSuccess(DbIResult))
            {
                await tx.CommitAsync();
                return await SuccedResponseAsync();
            }

            await tx.RollbackAsync();
            return await FailedResponseAsync(DbIResult);
        }

        /// <summary>
        /// Success always carries ResultCode 1 regardless of how many rows the save reported.
        /// </summary>
        public override EliminarTraspasMagatzemRes CreateSuccedResponse(string message) => new EliminarTraspasMagatzemRes()
        {
              ResultCode = 1
            , ResultMessage = message
        };

        /// <summary>
        /// The failure code is whatever DbIResult holds when the response is built, not a value
        /// chosen here.
        /// </summary>
        public override EliminarTraspasMagatzemRes CreateFailedResponse(string message) => new EliminarTraspasMagatzemRes()
        {
              ResultCode = DbIResult
            , ResultMessage = message
        };

        /// <summary>
        /// Turns a database result number into a message key via DbResultsMap and localizes it with
        /// the transfer translation resources.
        /// </summary>
        public override string GetTranslation(int dbResult) => _myTrad.GetString(DbResultsMap.GetDbMessageMap(dbResult));        
        public override void LogError(Exception ex, string message)
        {
            _logger.LogError(ex, message);
        }
    }
}
