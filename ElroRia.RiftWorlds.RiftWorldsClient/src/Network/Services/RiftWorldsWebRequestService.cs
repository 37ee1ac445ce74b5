/*
 * Fixes the web request base to JSON responses and key-value request bodies, and reports to the
 * network-reliability layer. A sent request is announced as an enqueued NetworkRequestVO; an error
 * becomes a NetworkRequestFailedSignal carrying the error text and a follow-up signal.
 */
using System.Collections.Generic;
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.Communication.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.Network.Enums;
using ElroRia.RiftWorlds.RiftWorldsClient.Network.Helpers;
using ElroRia.RiftWorlds.RiftWorldsClient.Network.Services.WebRequestHelpers;
using ElroRia.RiftWorlds.RiftWorldsClient.NetworkReliability.Enums;
using ElroRia.RiftWorlds.RiftWorldsClient.NetworkReliability.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.NetworkReliability.VOs;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Network.Services
{
    public abstract class RiftWorldsWebRequestService<TResponseData, TErrorResponseData>
        : AWebRequestService<TResponseData, TErrorResponseData, JsonDeserializer, KeyValuePair<string, string>, KeyValueRequestBuilder>
    {
        /// <summary>
        /// Cast to int, this is the request id in both the enqueued and the failure signals.
        /// </summary>
        protected ExternalGameCommands gameCommandId;

        protected NetworkRequestTypes requestNature;

        /// <summary>
        /// Wrapped as the only post-action signal of the error context.
        /// </summary>
        protected Signal networkErrorPostActionSignal;
        
        public RiftWorldsWebRequestService(string url, string contentType, WebRequestTypes requestType)
            : base(url, contentType, requestType)
        {
        }

        protected override void HandleError()
        {
            var networkRequestFailedSignal = SignalRegistry<int, NetworkErrorContext>.Get<NetworkRequestFailedSignal>();
            // With no deserialized error body the text is empty; otherwise it is the body's
            // ToString, e.g. just the error field for JsonAuthErrorResponse.
            string errorText = errorResponseData != null ? errorResponseData.ToString() : string.Empty;
            var context = new NetworkErrorContext(errorText, new Signal[] { networkErrorPostActionSignal });
            networkRequestFailedSignal.Dispatch((int)gameCommandId, context);
        }

        /// <summary>
        /// Sealed so subclasses cannot replace the enqueue report; the payload is the bytes
        /// BuildRequestData produced.
        /// </summary>
        protected sealed override void HandleRequestSent()
        {
            var networkRequestEnqueueSignal = SignalRegistry<NetworkRequestVO>.Get<NetworkRequestEnqueuedSignal>();
            var networkRequestVO = new NetworkRequestVO {RequestId = (int)gameCommandId, Payload = byteData, RequestType = requestNature};
            networkRequestEnqueueSignal.Dispatch(networkRequestVO);
        }
    }
}
