/*
 * Sends game requests to the server one at a time. EnqueueRequest serialises the payload into a
 * NetworkRequestVO and puts it on a locked queue. A recurring timed action runs ProcessQueue to
 * send the next request through the client service. OnResponseEvent clears that request once a
 * server message with the same command id arrives. While processing is stopped, only auto-retry
 * requests are kept, in a cache. While the user is logged out, every request except version check,
 * prepare login and login is held until the login-successful signal calls OnLoggedIn.
 */
using System;
using System.Collections.Generic;
using Com.Elroria.Riftworlds.Protobuf;
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.GeneralUtilities.Logging;
using ElroRia.RiftWorlds.RiftWorldsClient.Account.Model;
using ElroRia.RiftWorlds.RiftWorldsClient.Account.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.NetworkReliability.Enums;
using ElroRia.RiftWorlds.RiftWorldsClient.NetworkReliability.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.NetworkReliability.VOs;
using ElroRia.RiftWorlds.RiftWorldsClient.Network.MessageHandling.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.Network.Utils;
using ElroRia.RiftWorlds.RiftWorldsClient.Time.Helpers;
using ElroRia.RiftWorlds.RiftWorldsClient.Time.Services;
using ElroRia.RiftWorlds.RiftWorldsClient.Tracking.Model;
using ElroRia.RiftWorlds.RiftWorldsClient.UICommunication.InteractionLock;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Network.Services
{
    public class RequestService : BaseService
    {
        /// <summary>
        /// Passed with a start value of 0 to the RecurrentSystemTimedAction that drives
        /// ProcessQueue, so the queue is checked at this interval rather than on every enqueue.
        /// </summary>
        private const float UpdateInterval = 0.3f;

        /// <summary>
        /// Auto-retry requests set aside while processing is stopped, or saved by Clear. They go
        /// back into the queue only through ProcessCachedAutoRetryRequests.
        /// </summary>
        private List<NetworkRequestVO> autoRetryRequests = new List<NetworkRequestVO>();
        
        /// <summary>
        /// Requests made while not logged in. OnLoggedIn moves them to the queue in the order they
        /// were added.
        /// </summary>
        private List<NetworkRequestVO> cachedRequestsAddedDuringAuthSequenceRunning = new List<NetworkRequestVO>();
    
        private object queueLock;

        private RiftWorldsClientService clientService;
        private TimedActionService timeService;
        private Queue<NetworkRequestVO> queue;
        private RecurrentSystemTimedAction processAction;

        /// <summary>
        /// True from the moment a request is sent until its matching response arrives. While it is
        /// set, ProcessQueue sends nothing more, which keeps at most one request in flight.
        /// </summary>
        private bool processingRequest;
        private NetworkRequestVO currentRequest;

        /// <summary>
        /// Tracks whether processAction is registered with the time service, so repeated
        /// StartProcessing or StopProcessing calls do not add or remove it twice.
        /// </summary>
        private bool processing;
        private HashSet<GameCommands> authSequenceCommands;

        public RequestService(RiftWorldsClientService clientService, TimedActionService timeService, bool autoStartProcessing = true)
        {
            this.clientService = clientService;
            this.timeService = timeService;
            this.clientService.MessageReceivedEvent += OnResponseEvent;

            queue = new Queue<NetworkRequestVO>();
            processAction = new RecurrentSystemTimedAction(ProcessQueue, 0, UpdateInterval);

            queueLock = new object();
            processingRequest = false;

            // With false, the caller must call StartProcessing. Until then, EnqueueRequest drops
            // every request that is not auto-retry.
            if (autoStartProcessing)
            {
                StartProcessing();
            }
        }

        /// <summary>
        /// Looks at the in-flight request first, then scans the queue under the lock. Requests
        /// waiting in the auto-retry or pre-login caches are not counted.
        /// </summary>
        public bool HasBlockingRequests()
        {
            if (currentRequest != null
                && currentRequest.RequestType == NetworkRequestTypes.Blocking)
            {
                return true;
            }

            lock (queueLock)
            {
                foreach (var vo in queue)
                {
                    if (vo != null
                        && vo.RequestType == NetworkRequestTypes.Blocking)
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        public void StartProcessing()
        {
            Log.Info(LogCategory.NETWORKING, "RequestService -> StartProcessing");
            if (!processing)
            {
                processing = true;
                timeService.Add(processAction);
            }
        }

        /// <summary>
        /// Clearing runs before the action is unscheduled. With keepAutoRetryRequestsCache set,
        /// auto-retry requests from the queue and the in-flight one move into the cache instead of
        /// being lost.
        /// </summary>
        public void StopProcessing(bool clearRequestQueue, bool keepAutoRetryRequestsCache = false)
        {
            if (clearRequestQueue)
            {
                Clear(keepAutoRetryRequestsCache);
            }

            Log.Info(LogCategory.NETWORKING, "RequestService -> StopProcessing");
            if (processing)
            {
                processing = false;
                timeService.Remove(processAction);
            }
        }

        /// <summary>
        /// Cached requests are appended behind anything already queued. If processing is still
        /// stopped, they wait in the queue until StartProcessing.
        /// </summary>
        public void ProcessCachedAutoRetryRequests()
        {
            lock (queueLock)
            {
                for (int i = 0; i < autoRetryRequests.Count; i++)
                {
                    queue.Enqueue(autoRetryRequests[i]);
                }
            }

            autoRetryRequests.Clear();
        }
        
        /// <summary>
        /// Each request takes one of three routes. If processing is stopped, it is cached if
        /// auto-retry and otherwise dropped. If the user is logged out and the command is not part
        /// of the auth sequence, it is cached until login. Otherwise it is queued. For example,
        /// Login while logged out is queued directly, but any other command waits.
        /// </summary>
        public void EnqueueRequest(GameCommands commandType, SilentOrbit.ProtocolBuffers.IProtoBuf payload, NetworkRequestTypes requestType, bool requiresAutoRetry = false)
        {
            NetworkRequestVO request = new NetworkRequestVO();
            request.RequestId = (int)commandType;
            request.Payload = payload.ToBytes();
            request.RequestType = requestType;
            request.AutoRetry = requiresAutoRetry;

            if (!processing)
            {
                if (request.AutoRetry)
                {
                    Log.Info(LogCategory.NETWORKING, "Caching AutoRetry request " + request.RequestId);
                    autoRetryRequests.Add(request);
                }
                return;
            }

            AccountModel accountModel = ModelRegistry.Get<AccountModel>();
            if(!accountModel.IsLoggedIn() && !IsCriticalAuthSequenceRequest((GameCommands) request.RequestId))
            {
                Log.Info(LogCategory.NETWORKING, "Caching request " + request.RequestId + " because the user in not authorized");
                cachedRequestsAddedDuringAuthSequenceRunning.Add(request);

                LoginSuccessfulSignal loginSuccessfulSignal = SignalRegistry.Get<LoginSuccessfulSignal>();

                // Prevents OnLoggedIn from being registered more than once when several requests
                // arrive before login.
                if (loginSuccessfulSignal.HasListener(OnLoggedIn) == false)
                {
                    loginSuccessfulSignal.AddListener(OnLoggedIn);
                }
                return;
            }

            lock (queueLock)
            {
                queue.Enqueue(request);
                Log.Info(LogCategory.NETWORKING, "Enqueued Request: " + request.RequestId);
            }

            // Dispatched only for requests that actually reached the queue, not for cached ones.
            var networkRequestEnqueuedSignal = SignalRegistry<NetworkRequestVO>.Get<NetworkRequestEnqueuedSignal>();
            networkRequestEnqueuedSignal.Dispatch(request);
        }
        
        /// <summary>
        /// True only when nothing is queued and nothing is in flight. OnResponseEvent uses it to
        /// decide when to release network interaction locks.
        /// </summary>
        private bool IsRequestQueueEmpty()
        {
            return queue.Count == 0 && currentRequest == null;
        }
        
        /// <summary>
        /// The set is built on first use and then reused.
        /// </summary>
        private bool IsCriticalAuthSequenceRequest(GameCommands commandId)
        {
            if (authSequenceCommands == null)
            {
                authSequenceCommands = new HashSet<GameCommands>();
                authSequenceCommands.Add(GameCommands.VersionCheck);
                authSequenceCommands.Add(GameCommands.PrepareLogin);
                authSequenceCommands.Add(GameCommands.Login);
            }

            return authSequenceCommands.Contains(commandId);
        }

        /// <summary>
        /// The pre-login cache is left untouched in both branches. Without
        /// keepAutoRetryRequestsCache, the queue, the in-flight request and the auto-retry cache
        /// are all discarded.
        /// </summary>
        private void Clear(bool keepAutoRetryRequestsCache)
        {
            if (!keepAutoRetryRequestsCache)
            {
                autoRetryRequests = new List<NetworkRequestVO>();
                currentRequest = null;
                processingRequest = false;
                queue = new Queue<NetworkRequestVO>();
            }
            else
            {
                lock (queueLock)
                {
                    foreach (NetworkRequestVO request in queue)
                    {
                        if (request.AutoRetry)
                        {
                            autoRetryRequests.Add(request);
                        }
                    }
                }

                if (currentRequest != null && currentRequest.AutoRetry)
                {
                    autoRetryRequests.Add(currentRequest);
                }

                currentRequest = null;
                processingRequest = false;
                queue = new Queue<NetworkRequestVO>();
            }
        }

        /// <summary>
        /// Removes itself first, so a request cached after this login registers the listener again.
        /// Cached requests are queued behind anything already waiting.
        /// </summary>
        private void OnLoggedIn()
        {
            Log.Info(LogCategory.NETWORKING, "Checking if we have any requests added to the queue during authentication process...");

            LoginSuccessfulSignal loginSuccessfulSignal = SignalRegistry.Get<LoginSuccessfulSignal>();
            loginSuccessfulSignal.RemoveListener(OnLoggedIn);
            
            lock (queueLock)
            {
                for (int i=0; i<cachedRequestsAddedDuringAuthSequenceRunning.Count; i++)
                {
                    Log.Info(LogCategory.NETWORKING, "Adding cached request to the queue: " + cachedRequestsAddedDuringAuthSequenceRunning[i].RequestId);
                    queue.Enqueue(cachedRequestsAddedDuringAuthSequenceRunning[i]);
                }
            }

            cachedRequestsAddedDuringAuthSequenceRunning = new List<NetworkRequestVO>();
        }
        
        /// <summary>
        /// Sends at most one request per tick, and only after the previous request got its
        /// response. The RoundTripStatsModel Start here pairs with the Stop in OnResponseEvent.
        /// </summary>
        private void ProcessQueue()
        {
            if (queue.Count <= 0 || processingRequest)
            {
                return;
            }

            lock (queueLock)
            {
                currentRequest = queue.Dequeue();
            }

            processingRequest = true;

            RoundTripStatsModel statsModel = ModelRegistry.Get<RoundTripStatsModel>();
            statsModel.Start();

            clientService.Request(currentRequest.RequestId, currentRequest.Payload);
            Log.Info(LogCategory.NETWORKING, "Sent Request: " + currentRequest.RequestId);
        }

        /// <summary>
        /// A response is matched by command id alone. If the in-flight RequestId is 12, an incoming
        /// CommandID 12 completes it. An incoming 7 leaves it in flight and is only forwarded.
        /// </summary>
        private void OnResponseEvent(Core.Net.BinaryServerCommand command)
        {
            if (currentRequest != null
                && command.CommandID == currentRequest.RequestId)
            {
                RoundTripStatsModel statsModel = ModelRegistry.Get<RoundTripStatsModel>();
                statsModel.Stop();

                // Releases the interaction lock tied to this request, if it has one.
                if (currentRequest.Lock != null)
                {
                    currentRequest.Lock.Clear();
                }

                Log.Info(LogCategory.NETWORKING, "Finished Request: " + currentRequest.RequestId);
                currentRequest = null;

                processingRequest = false;
            }

            // Runs for every message, matched or not. Once the queue and the in-flight slot are
            // both empty, all locks owned by the network request system are removed.
            if (IsRequestQueueEmpty())
            {
                InteractionLockService interactionLockService = ServiceRegistry.Get<InteractionLockService>();
                interactionLockService.RemoveAllWithOwner(LockOwners.NetworkRequestSystem);
            }

            // Every received message is forwarded with its raw payload, whether or not it
            // completed a request.
            var rawHandlingSignal = SignalRegistry<int, byte[]>.Get<RiftWorldsClientResponseSignal>();
            rawHandlingSignal.Dispatch(command.CommandID, command.Payload);
        }
    }
}
