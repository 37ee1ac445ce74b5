/*
 * Completes an asynchronous web request: it ends the request, reads and deserializes the body, and
 * posts the outcome to the main thread through ThreadDispatcherService. On success, HandleResponse
 * runs and then onSuccess. Any failure other than a cancel goes through DispatchError, which runs
 * HandleError and then onFail.
 */
using System;
using System.IO;
using System.Net;
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.Communication.Services;
using ElroRia.RiftWorlds.GeneralUtilities.Logging;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Network.Services.WebRequestHelpers
{
    public abstract partial class AWebRequestService<TResponseData, TErrorResponseData, TDeserializer, TRequestData, TRequestDataBuilder>
    {
        /// <summary>
        /// Reads the body on the thread-pool thread; the subclass handlers and the callbacks then
        /// run on the main thread. A 2xx body becomes responseData, any other reply's body
        /// becomes errorResponseData (left empty when unreadable). A request aborted by
        /// TimeoutCallback was already reported there.
        /// </summary>
        private void ResponseCallback(IAsyncResult asyncResult)
        {
            RequestState requestState = (RequestState) asyncResult.AsyncState;
            ThreadDispatcherService threadDispatcher = ServiceRegistry.Get<ThreadDispatcherService>();
            // HandleRequestSent is posted before either outcome, whether the request succeeds or
            // fails.
            threadDispatcher.DispatchOnMainThread(HandleRequestSent);

            try
            {
                // EndGetResponse throws WebException for a non-2xx status, which sends those
                // replies, with their response, to the catch below.
                requestState.response = (HttpWebResponse) requestState.request.EndGetResponse(asyncResult);
                // response and responseData are set on this thread before the dispatch, so
                // HandleResponse can read them on the main thread.
                response = requestState.response;
                responseData = new TDeserializer().Deserialize<TResponseData>(ReadBody(response));

                threadDispatcher.DispatchOnMainThread(() =>
                {
                    HandleResponse();

                    if (onSuccess != null)
                    {
                        onSuccess();
                    }
                });
            }
            catch (WebException e)
            {
                // A cancel is what an abort produces; returning here avoids reporting the error a
                // second time.
                if (e.Status == WebExceptionStatus.RequestCanceled)
                {
                    return;
                }

                // Reset so that a value from an earlier request cannot reach HandleError.
                errorResponseData = default(TErrorResponseData);
                try
                {
                    if (e.Response != null)
                    {
                        errorResponseData = new TDeserializer().Deserialize<TErrorResponseData>(ReadBody(e.Response));
                    }
                }
                catch (Exception readError)
                {
                    // A body that fails to read or deserialize is only logged; the error is still
                    // dispatched.
                    Log.Error(LogCategory.SERVER, readError.ToString());
                }

                DispatchError(threadDispatcher);
            }
            catch (Exception e)
            {
                // An unreadable success body counts as a failed request.
                Log.Error(LogCategory.SERVER, e.ToString());
                DispatchError(threadDispatcher);
            }
        }

        private void DispatchError(ThreadDispatcherService threadDispatcher)
        {
            threadDispatcher.DispatchOnMainThread(() =>
            {
                HandleError();

                if (onFail != null)
                {
                    onFail();
                }
            });
        }

        /// <summary>
        /// Disposing the reader also closes the response stream.
        /// </summary>
        private static string ReadBody(WebResponse webResponse)
        {
            using (StreamReader reader = new StreamReader(webResponse.GetResponseStream()))
            {
                return reader.ReadToEnd();
            }
        }
    }
}
