/*
 * Keeps the client's cached events of one type, keyed by event id, plus a validity flag tied to
 * the ExpirationService. Server protos enter through AddOrUpdate, which updates an existing
 * EventVO or creates one. SetUpdated stamps an expiry 120 seconds ahead, which marks the model
 * valid and registers it as expirable. When OnExpired runs it unregisters and clears validity.
 * Reset also expires, resets each VO and starts an empty dictionary.
 */
using System;
using System.Collections.Generic;
using Com.Elroria.Riftworlds.Protobuf.Data.Entities;
using Com.Elroria.Riftworlds.Protobuf.Data.Gamedata;
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.Communication.Model;
using ElroRia.RiftWorlds.GeneralUtilities;
using ElroRia.RiftWorlds.RiftWorldsClient.General.Helpers.api;
using ElroRia.RiftWorlds.RiftWorldsClient.General.VOs;
using ElroRia.RiftWorlds.RiftWorldsClient.Time.Services;
using ElroRia.RiftWorlds.RiftWorldsClient.PointEvent.VOs;

namespace ElroRia.RiftWorlds.RiftWorldsClient.PointEvent.Model
{
    public abstract class EventModel : BaseModel, IExpirable
    {
        private Dictionary<int, EventVO> events = new Dictionary<int, EventVO>();
        /// <summary>
        /// In seconds, added to a Unix timestamp in SetUpdated: 2 * 60 = 120.
        /// </summary>
        private const long defaultExpirationInterval = 2 * 60;
        
        public abstract GameEventTypes Type { get; }
        public bool IsInitialized { get; private set; }

        private bool isValid;

        private long expirationTimestamp;

        public bool IsValid()
        {
            return isValid;
        }

        public long ExpirationTimestamp
        {
            get { return expirationTimestamp; }
            // Every assignment marks the model valid and registers it with the ExpirationService
            // again.
            internal set
            {
                expirationTimestamp = value;
                isValid = true;
                ServiceRegistry.Get<ExpirationService>().RegisterExpirable(this);
            }
        }

        public IDictionary<int, EventVO> Events
        {
            get { return events; }
        }

        /// <summary>
        /// Also called by Reset, so a reset model always reports IsValid() false.
        /// </summary>
        public void OnExpired()
        {
            ServiceRegistry.Get<ExpirationService>().UnregisterExpirable(this);
            isValid = false;
        }

        /// <summary>
        /// Keyed by EventId, so a repeated id updates the stored VO in place instead of adding a
        /// duplicate. IsInitialized turns true after the first proto and stays true until Reset.
        /// </summary>
        internal void AddOrUpdate(GameEventDetailProto eventProto)
        {
            EventVO info;

            if (events.TryGetValue(eventProto.EventId, out info))
            {
                info.UpdateWithProto(eventProto);
            }
            else
            {
                events.Add(eventProto.EventId, ProtobasedVO<GameEventDetailProto>.CreateWithProto<EventVO>(eventProto));
            }

            IsInitialized = true;
        }

        /// <summary>
        /// An unknown id returns a new default EventVO rather than null; it is not added to the
        /// dictionary.
        /// </summary>
        internal EventVO GetEvent(int eventId)
        {
            EventVO result = null;
            if (Events.TryGetValue(eventId, out result))
            {
                return result;
            }

            return new EventVO();
        }

        internal void SetUpdated()
        {
            // Example: with the current Unix time 1,000,000 the expiry becomes 1,000,120.
            ExpirationTimestamp = (DateTimeHelper.ToUnixTime(DateTime.UtcNow)) + defaultExpirationInterval;
        }

        internal override void Reset()
        {
            OnExpired();
            foreach (KeyValuePair<int, EventVO> entityPair in events)
            {
                EventVO entity = entityPair.Value;

                entity.Reset();
            }

            // A new dictionary replaces the old one, so a reference obtained earlier from Events
            // still points to the old, reset VOs.
            events = new Dictionary<int, EventVO>();
            IsInitialized = false;
        }

        /// <summary>
        /// Forwards the name to every cached EventVO; an empty model does nothing.
        /// </summary>
        internal void UpdatePlayerName(string newName)
        {
            foreach (KeyValuePair<int, EventVO> entityPair in events)
            {
                EventVO entity = entityPair.Value;
                entity.UpdateCurrentPlayerName(newName);
            }
        }
    }
}
