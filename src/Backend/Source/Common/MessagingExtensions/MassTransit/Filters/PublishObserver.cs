/*
 * Watches bus publishes. Successful pre- and post-publish steps do nothing, and a failed publish
 * writes its exception message to standard output.
 */
using MassTransit;
using System;
using System.Threading.Tasks;

namespace Pegasus.Common.MessagingExtensions.MassTransit.Filters
{
    public class PublishObserver : IPublishObserver
    {
        Task IPublishObserver.PrePublish<T>(PublishContext<T> context) => Task.CompletedTask;

        Task IPublishObserver.PostPublish<T>(PublishContext<T> context) => Task.CompletedTask;

        /// <summary>
        /// Only the exception message is written, without the stack trace or the message being
        /// published.
        /// </summary>
        Task IPublishObserver.PublishFault<T>(PublishContext<T> context, Exception exception) => Console.Out.WriteLineAsync(exception.Message);
    }
}
