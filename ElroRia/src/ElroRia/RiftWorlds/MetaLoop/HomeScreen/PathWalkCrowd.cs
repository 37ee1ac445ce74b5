/*
 * Runs a relay of hero walkers on the home screen. Each walker that reaches its presentation point
 * triggers the next walker with the next hero, wrapping around both the walker array and the
 * player's hero list. Awake wires each walker's events and hides all walkers, StartWalking
 * restarts from walker 0 and hero 0, and a finished walker is hidden again.
 */
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.RiftWorldsClient.Player.Service;
using ElroRia.RiftWorlds.RiftWorldsClient.Player.VOs;
using ElroRia.RiftWorlds.RiftWorldsClient.Helpers;
using UnityEngine;

namespace ElroRia.RiftWorlds.MetaLoop.HomeScreen
{
    public class PathWalkCrowd : MonoBehaviour
    {
        [SerializeField]
        private PathWalkController[] walkers;

        private int curWalkerIdx = 0;
        private int curHeroIdx = 0;

        public void StartWalking()
        {
            StopWalking();
            StartWalkersFirstRun();
        }

        public void StopWalking()
        {
            for(int i= 0; i < walkers.Length; ++i)
            {
                PathWalkController walker = walkers[i];
                walker.Stop();
            }
        }

        private void WalkerFinished(int walkerIdx)
        {
            PathWalkController walker = walkers[walkerIdx];
            walker.gameObject.SetActive(false);
        }

        private void WalkerAtPresentPosition()
        {
            curHeroIdx++;


            PlayerVO player = ServiceRegistry.Get<PlayerService>().GetCurrentPlayer();
            if (player == null)
                return;

            var playerHeros = player.HeroIds;
            // Wraps the hero index at the player's hero count: with five heroes, index 5 goes back
            // to 0.
            if (curHeroIdx >= playerHeros.Count)
                curHeroIdx = 0;

            curWalkerIdx++;
            if(curWalkerIdx >= walkers.Length)
            {
                curWalkerIdx = 0;
            }    

            // With three walkers the walker index cycles 0, 1, 2, 0, while the hero index cycles
            // on its own, so a walker may show a different hero each lap.
            StartWalkHero(curWalkerIdx, curHeroIdx);
        }

        #region unity events
        private void Awake()
        {
            //add handlers
            for (int i = 0; i < walkers.Length; ++i)
            {
                PathWalkController walker = walkers[i];
                walker.EventPresentInCenter += () => WalkerAtPresentPosition();
                // Copies the loop variable so each handler keeps its own walker index rather than
                // sharing i.
                int walkerIdx = i;
                walker.EventFinishedWalk += () => WalkerFinished(walkerIdx);

                walker.gameObject.SetActive(false);
            }
        }

        private void Destroy()
        {
            StopWalking();
        }

        #endregion

        private void StartWalkersFirstRun()
        {
            curWalkerIdx = 0;
            curHeroIdx = 0;

            StartWalkHero(curWalkerIdx, curHeroIdx);
        }

        private void StartWalkHero(int curWalkerIdx, int curHeroIdx)
        {
            PathWalkController walker = walkers[curWalkerIdx];
            walker.gameObject.SetActive(true);
            walker.StartHeroPathWalk(curHeroIdx);
        }
    }
}
