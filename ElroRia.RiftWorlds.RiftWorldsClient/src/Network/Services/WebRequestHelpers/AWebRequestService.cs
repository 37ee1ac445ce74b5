/*
 * Sends one HTTP request asynchronously with a timeout. PerformRequest creates the HttpWebRequest,
 * applies headers queued with AddHeader and a body built from data queued with AddData, then
 * starts a background thread that asks for the request stream. The stream callback writes the body
 * and begins the response, and each of those two steps gets a one-shot 5000 ms timer that aborts
 * the request and calls onFail. A WebException marks the connection Disconnected;
 * HandleRequestSent, HandleResponse and HandleError are hooks for subclasses.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Threading;
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.GeneralUtilities.Logging;
using ElroRia.RiftWorlds.RiftWorldsClient.Network.Enums;
using ElroRia.RiftWorlds.RiftWorldsClient.Network.Helpers;
using ElroRia.RiftWorlds.RiftWorldsClient.Network.Signals;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Network.Services.WebRequestHelpers
{
    public abstract partial class AWebRequestService<TResponseData, TErrorResponseData, TDeserializer, TRequestData, TRequestDataBuilder> : BaseService
        where TDeserializer : IDeserializer, new()
        where TRequestDataBuilder : IRequestDataBuilder<TRequestData>, new()
    {
        public const int BUFFER_SIZE = 1024;

        /// <summary>
        /// Milliseconds, as passed to RegisterWaitForSingleObject; it applies separately to getting
        /// the stream and to getting the response, so one request can wait about 10 s in all.
        /// </summary>
        public const int DefaultTimeout = 5000;

        // Callback signals
        protected Action onSuccess;
        /// <summary>
        /// Called on a WebException in the stream callback and on every timeout, so it may run off
        /// the calling thread.
        /// </summary>
        protected Action onFail;
        protected String url;
        protected String contentType;

        protected WebRequestTypes requestType;

        /// <summary>
        /// Filled by AddHeader and copied onto each new request; swapped for an empty list once a
        /// request has started.
        /// </summary>
        protected List<WebRequestHeader> requestHeaders = new List<WebRequestHeader>();
        protected HttpWebRequest request;
        protected HttpWebResponse response;

        protected TResponseData responseData;
        protected TErrorResponseData errorResponseData;

        // Overridden interfaces
        protected IRequestDataBuilder<TRequestData> dataBuilder;

        /// <summary>
        /// Set by BuildRequestData; the same array is also put in the async state for the write.
        /// </summary>
        protected byte[] byteData;

        public AWebRequestService(String url, String contentType, WebRequestTypes requestType)
        {
            this.url = url;
            this.contentType = contentType;
            this.requestType = requestType;

            response = null;
            request = null;

            byteData = null;

            dataBuilder = new TRequestDataBuilder();
        }

        public void PerformRequest()
        {
            try
            {
                // Order matters: the request must exist before headers and ContentLength are set
                // on it, and ContentLength must be set before the stream is requested.
                BuildRequest();

                BuildRequestHeaders();
                BuildRequestData();

                _PerformRequest();

                // clear the request headers, they will be rebuilt for next request
                requestHeaders = new List<WebRequestHeader>();
            }
            catch (WebException)
            {
                // Only failures while building and starting land here; once the thread starts,
                // errors surface in the callbacks instead.
                var updateNetworkConnectionStateSignal = SignalRegistry<NetworkConnectionStates>.Get<UpdateNetworkConnectionStateSignal>();
                updateNetworkConnectionStateSignal.Dispatch(NetworkConnectionStates.Disconnected);
            }
            catch (Exception e)
            {
                Log.Error(LogCategory.SERVER, e.ToString());
            }
        }

        private void BuildRequestData()
        {
            byteData = dataBuilder.BuildData();

            // EndGetRequestStreamCallback writes this whole array, so the declared length matches
            // the bytes sent.
            request.ContentLength = byteData.Length;
        }

        protected virtual void HandleRequestSent()
        {
        }

        protected virtual void HandleResponse()
        {
        }

        protected virtual void HandleError()
        {
        }

        private void BuildRequestHeaders()
        {
            for (int i = 0; i < requestHeaders.Count; i++)
            {
                WebRequestHeader requestHeader = requestHeaders[i];
                // Indexer assignment, so a repeated title keeps its last content instead of adding
                // a second value.
                request.Headers[requestHeader.Title] = requestHeader.Content;
            }
        }

        private void BuildRequest()
        {
            request = WebRequest.Create(url) as HttpWebRequest;
            // The enum member's name becomes the HTTP method, so each WebRequestTypes name must be
            // a valid method.
            request.Method = requestType.ToString();
            request.ContentType = contentType;
        }

        protected void AddHeader(WebRequestHeader header)
        {
            requestHeaders.Add(header);
        }

        protected void AddData(TRequestData data)
        {
            dataBuilder.AddData(data);
        }

        private void _PerformRequest()
        {
            RequestState requestState = new RequestState();
            requestState.request = request;
            // The request and body travel in the async state, so the callback does not read the
            // fields that a later PerformRequest overwrites.
            KeyValuePair<RequestState, byte[]> streamState = new KeyValuePair<RequestState, byte[]>(requestState, byteData);

            Thread getRequestThread = new Thread(() =>
            {
                IAsyncResult result = requestState.request.BeginGetRequestStream(EndGetRequestStreamCallback, streamState);
                // executeOnlyOnce is true, so TimeoutCallback runs once: with timedOut true if the
                // stream is not ready within 5000 ms, otherwise with false and no effect.
                ThreadPool.RegisterWaitForSingleObject(result.AsyncWaitHandle, TimeoutCallback, requestState.request, DefaultTimeout, true);
            });

            getRequestThread.IsBackground = true;
            getRequestThread.Start();
        }

        private void EndGetRequestStreamCallback(IAsyncResult asyncResult)
        {
            try
            {
                KeyValuePair<RequestState, byte[]> streamState = (KeyValuePair<RequestState, byte[]>) asyncResult.AsyncState;
                RequestState requestState = streamState.Key;
                HttpWebRequest request = (HttpWebRequest) requestState.request;
                byte[] byteData = streamState.Value;

                // Get the request stream
                Stream stream = request.EndGetRequestStream(asyncResult);
                // With the whole body written, the response is awaited under its own 5000 ms
                // timer.
                stream.Write(byteData, 0, byteData.Length);

                IAsyncResult result = request.BeginGetResponse(ResponseCallback, requestState);
                ThreadPool.RegisterWaitForSingleObject(result.AsyncWaitHandle, TimeoutCallback, request, DefaultTimeout, true);
            }
            catch (WebException)
            {
                // A WebException while getting the stream or starting the response marks the
                // connection Disconnected before the subclass hook and onFail run.
                var updateNetworkConnectionStateSignal = SignalRegistry<NetworkConnectionStates>.Get<UpdateNetworkConnectionStateSignal>();
                updateNetworkConnectionStateSignal.Dispatch(NetworkConnectionStates.Disconnected);

                // let subclasses do their error handling
                HandleError();

                // fire local callback if not null
                if (onFail != null)
                {
                    onFail();
                }
            }
        }

        // Abort the request if the timer fires.
        public void TimeoutCallback(object state, bool timedOut)
        {
            // A false timedOut means the awaited step finished in time, so nothing happens.
            if (timedOut)
            {
                Log.Warning(LogCategory.SERVER, "REQUEST_TIMEOUT Url: " + url);
                
                try
                {
                    // The request arrives as the state object given to
                    // RegisterWaitForSingleObject; Abort cancels its pending asynchronous
                    // operation.
                    HttpWebRequest request = state as HttpWebRequest;
                    if (request != null)
                    {
                        request.Abort();
                    }

                    // fire local callback if not null
                    if (onFail != null)
                    {
                        onFail(); // calling fail callback after timeout. We cannot avoid this call!
                    }
                }
                catch (Exception e)
                {
                    Log.Error(LogCategory.SERVER, e.ToString());
                }
            }
        }

        // Create a ManualResetEvent instance and initialize it to non-signaled.
        public static ManualResetEvent allDone = new ManualResetEvent(false);
    }
}
