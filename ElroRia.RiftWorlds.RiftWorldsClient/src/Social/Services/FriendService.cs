/*
 * Serves friend data out of the FriendVO container in the model registry. Constructing the service
 * fills that container with eight generated friends. Each friend gets a name picked at random from
 * a fixed list and a random account level. Lookups by id and the full-list builder both read that
 * container directly.
 */
using System.Collections.Generic;
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.Communication.Entity;
using ElroRia.RiftWorlds.Communication.Helpers;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.GeneralUtilities;
using ElroRia.RiftWorlds.RiftWorldsClient.Social.VOs;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Social.Services
{
    public class FriendService : BaseService
    {
        public FriendService()
        {
            UpdateFriends();
        }

        /// <summary>
        /// Registers eight more entries on every call. Existing entries are not removed, so
        /// repeated calls grow the container.
        /// </summary>
        public void UpdateFriends()
        {
            GenerateFakeFriends(8);
        }

        public ICollection<int> AllFriendKeys
        {
            get { return ModelRegistry.Get<ModelEntityContainer<FriendVO>>().Keys; }
        }

        public FriendVO FriendById(int id)
        {
            return ModelRegistry.Get<ModelEntityContainer<FriendVO>>().Get(id);
        }

        /// <summary>
        /// Each name is drawn independently, so several friends can share a name.
        /// </summary>
        private void GenerateFakeFriends(int amount)
        {
            ModelEntityContainer<FriendVO> container = ModelRegistry.Get<ModelEntityContainer<FriendVO>>();
            List<string> names = new List<string>();
            names.Add("Alpha");
            names.Add("Bravo");
            names.Add("Delta");
            names.Add("Echo");
            names.Add("Foxtrot");
            names.Add("Golf");
            names.Add("Hotel");
            names.Add("Juliet");
            names.Add("Kilo");
            names.Add("Lima");
            names.Add("Oscar");
            for (int i = 0; i < amount; i++)
            {
                FriendVO friend = new FriendVO();
                // The id is whatever the container's Register returns for this object. Name and
                // level are set only after registration.
                friend.Id = container.Register(friend);
                friend.Name = names[RandomHelper.RandomInt(names.Count)];
                friend.AccountLevel = RandomHelper.RandomInt(1, 20);
            }
        }

        /// <summary>
        /// Builds one entry per key, in the container's key order, by looking each one up through
        /// FriendById.
        /// </summary>
        public InternalList<FriendVO> AllFriends()
        {
            InternalList<FriendVO> friends = new InternalList<FriendVO>();
            foreach (var id in AllFriendKeys)
            {
                var friend = FriendById(id);
                friends.Add(friend);
            }

            return friends;
        }
    }
}
