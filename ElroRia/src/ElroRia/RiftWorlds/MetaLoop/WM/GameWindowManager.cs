using System;
using System.Collections.Generic;
using ElroRia.RiftWorlds.Communication.Entity;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.GeneralUtilities;
using ElroRia.RiftWorlds.GeneralUtilities.Helpers;
using ElroRia.RiftWorlds.GeneralUtilities.Logging;
using ElroRia.RiftWorlds.MetaLoop.ResultScreen;
using ElroRia.RiftWorlds.RiftWorldsClient.Player.Signals.ErrorHandling;
using ElroRia.RiftWorlds.RiftWorldsClient.Reward.VOs;
using ElroRia.RiftWorlds.RiftWorldsClient.UICommunication.WindowManager;
using ElroRia.RiftWorlds.RiftWorldsClient.UICommunication.WindowManager.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.WindowManager;
using ElroRia.RiftWorlds.RiftWorldsClient.WindowManager.Context;
using ElroRia.RiftWorlds.RiftWorldsClient.WindowManager.Signals;
using ElroRia.RiftWorlds.UI;
using UnityEngine;

namespace ElroRia.RiftWorlds.MetaLoop.WM
{
    /// <summary>
    /// The one window manager of the running game. It opens the window of a scene state, dialog
    /// or popup name with its context on top of the window stack, closes them, and knows the
    /// current scene; a new scene closes the windows of the old one. Its object is the UI canvas
    /// the windows live under.
    /// </summary>
    [RequireComponent(typeof(Canvas))]
    [RequireComponent(typeof(Camera))]
    public class GameWindowManager : MonoBehaviour
    {
        /// <summary>
        /// The windows this build has a dialog for; the object name is the dialog's class name.
        /// </summary>
        private static readonly WindowDescriptor[] windows =
        {
            new WindowDescriptor(SceneStates.QuestLog, false, true, false, "QuestLogDialog"),
            new WindowDescriptor(SceneStates.HeroDetails, false, true, false, "HeroDetailsDialog"),
            new WindowDescriptor(SceneStates.Runes, false, true, false, "RunesDialog"),
            new WindowDescriptor(SceneStates.PvPResults, false, true, false, "PvPResultScreenDialog"),
            new WindowDescriptor(SceneStates.HeroStoryPopup, false, false, true, "StoryInfoPopupDialog"),
            new WindowDescriptor(SceneStates.WorldMapLevelsListPopup, false, false, true, "WorldMapLevelsListPopupDialog"),
            new WindowDescriptor(SceneStates.PlayerLevelUpPopup, false, false, true, "PlayerLevelUpDialog"),
            new WindowDescriptor(SceneStates.RewardPopup, false, false, true, "BaseRewardDialog"),
            new WindowDescriptor(SceneStates.PvPRankChange, false, false, true, "PvPRankChangeDialog"),
        };

        /// <summary>
        /// Scene, dialog and popup names are the scene states of the same name, and these others.
        /// </summary>
        private static readonly Dictionary<SceneNames, SceneStates> sceneStates = StatesByName<SceneNames>();
        private static readonly Dictionary<DialogNames, SceneStates> dialogStates = StatesByName<DialogNames>();
        private static readonly Dictionary<PopupNames, SceneStates> popupStates = StatesByName<PopupNames>();

        static GameWindowManager()
        {
            dialogStates[DialogNames.PvPResultScreenDialog] = SceneStates.PvPResults;
            popupStates[PopupNames.PvPRankChangePopup] = SceneStates.PvPRankChange;
        }

        public static GameWindowManager Instance { get; private set; }

        private readonly WindowStackManager windowStack = new WindowStackManager();
        private IRegistryEntity currentScene;

        private void Awake()
        {
            Instance = this;
            GetComponent<Canvas>().worldCamera = GetComponent<Camera>();
        }

        /// <summary>
        /// Listens from the first frame on, once the start-up has bound the signals.
        /// </summary>
        private void Start()
        {
            SignalRegistry<SceneStates, TransitionContext>.Get<OpenWindowSignal>().AddListener((id, context) => Open(id, context));
            SignalRegistry<DialogNames, TransitionContext>.Get<OpenDialogSignal>().AddListener(OpenDialog);
            SignalRegistry<PopupNames, TransitionContext>.Get<OpenPopupSignal>().AddListener((popup, context) => Open(popupStates, popup, context));
            SignalRegistry<SceneNames, TransitionContext>.Get<OpenSceneSignal>().AddListener(OpenScene);
            SignalRegistry.Get<CloseWindowSignal>().AddListener(Close);
            SignalRegistry<SceneStates>.Get<CloseWindowsOfTypeSignal>().AddListener(CloseAllOfType);
            SignalRegistry.Get<ClearWindowHistorySignal>().AddListener(windowStack.PopAllPopups);
            SignalRegistry<int, RewardVO>.Get<PlayerLevelUpSignal>().AddListener((level, reward) => Open(SceneStates.PlayerLevelUpPopup, new PlayerLevelUpContext(level, reward)));
        }

        private void OnDestroy()
        {
            if (Instance == this)
            {
                Instance = null;
            }
        }

        /// <summary>
        /// The id of the window on top of the stack (the default state while the stack is empty).
        /// </summary>
        public SceneStates GetCurrentSceneState()
        {
            WindowDescriptor descriptor = windowStack.GetCurrentDescriptor();
            return descriptor != null ? descriptor.Id : default(SceneStates);
        }

        public void SetCurrentScene(IRegistryEntity sceneDialog)
        {
            currentScene = sceneDialog;
        }

        /// <summary>
        /// Opens the window of this id with the context, a window opened before again, and keeps
        /// it on top of the stack; null when this build has no dialog for the id.
        /// </summary>
        private IWindow Open(SceneStates id, TransitionContext context)
        {
            WindowDescriptor descriptor = Array.Find(windows, window => window.Id == id);
            if (descriptor == null)
            {
                Log.Warning(LogCategory.Window, "No window for " + id);
                return null;
            }
            if (windowStack.isCached(id))
            {
                return windowStack.Open(descriptor, context, true);
            }
            // The window's prefab, Resources/Dialogs/<object name>; where it is not there, a blank
            // placeholder carrying the dialog.
            GameObject prefab = Resources.Load<GameObject>("Dialogs/" + descriptor.ObjectName);
            Type dialog = Array.Find(GetType().Assembly.GetTypes(), type => type.Name == descriptor.ObjectName);
            Component window = prefab != null ? Instantiate(prefab).GetComponent(dialog) : BlankPrefab.Create(descriptor.ObjectName, dialog, null);
            window.transform.SetParent(transform, false);
            return windowStack.Open(descriptor, (IWindow)window, context, true);
        }

        private IWindow Open<TName>(Dictionary<TName, SceneStates> states, TName name, TransitionContext context)
        {
            SceneStates id;
            if (!states.TryGetValue(name, out id))
            {
                Log.Warning(LogCategory.Window, "No window for " + name);
                return null;
            }
            return Open(id, context);
        }

        private void OpenDialog(DialogNames dialog, TransitionContext context)
        {
            if (Open(dialogStates, dialog, context) != null)
            {
                SignalRegistry<DialogNames>.Get<DialogOpenedSignal>().Dispatch(dialog);
            }
        }

        /// <summary>
        /// Closes every window, puts the scene on the stack and opens the dialog a GoToDialogContext
        /// names, with the context it carries.
        /// </summary>
        private void OpenScene(SceneNames scene, TransitionContext context)
        {
            windowStack.PopAll();
            SceneStates id;
            if (sceneStates.TryGetValue(scene, out id))
            {
                windowStack.Open(new WindowDescriptor(id, true, true, false, id.ToString()), null, context, true);
            }
            SignalRegistry<SceneNames, bool, bool, bool>.Get<SceneStateUpdateSignal>().Dispatch(scene, false, true, context == null || context.RequiresLoadingOverlay);
            GoToDialogContext goToDialog = context as GoToDialogContext;
            if (goToDialog != null)
            {
                OpenDialog(goToDialog.DialogName, goToDialog.TransitionContext);
            }
        }

        /// <summary>
        /// Closes the window on top of the stack; a scene stays.
        /// </summary>
        private void Close()
        {
            WindowDescriptor descriptor = windowStack.GetCurrentDescriptor();
            if (descriptor != null && !descriptor.IsScene)
            {
                windowStack.Pop(true);
                SignalRegistry<SceneStates>.Get<ClosedPopupWindowSignal>().Dispatch(descriptor.Id);
            }
        }

        private void CloseAllOfType(SceneStates id)
        {
            foreach (BaseDialog dialog in windowStack.PopAllPopupsOfType(id))
            {
                SignalRegistry<SceneStates>.Get<ClosedPopupWindowSignal>().Dispatch(id);
            }
        }

        private static Dictionary<TName, SceneStates> StatesByName<TName>()
        {
            var states = new Dictionary<TName, SceneStates>();
            foreach (string name in Enum.GetNames(typeof(TName)))
            {
                SceneStates state;
                if (Enum.TryParse(name, out state))
                {
                    states[(TName)Enum.Parse(typeof(TName), name)] = state;
                }
            }
            return states;
        }
    }
}
