using System.Collections.Generic;
using ElroRia.RiftWorlds.Communication.Entity;
using ElroRia.RiftWorlds.Communication.Signals;
using ElroRia.RiftWorlds.MetaLoop.Common.DialogComponents;
using ElroRia.RiftWorlds.RiftWorldsClient.UICommunication.WindowManager;
using ElroRia.RiftWorlds.RiftWorldsClient.WindowManager;
using ElroRia.RiftWorlds.UI;
using UnityEngine;

namespace ElroRia.RiftWorlds.MetaLoop.WM
{
    /// <summary>
    /// Base of the windows the window manager opens. SetupDialog and ConfigureSharedComponents run
    /// once, on Awake; Register hooks the dialog to the core (signals) and then to its view, and
    /// fills the view from the core; UnRegister undoes both in reverse order. Open shows and
    /// registers the dialog, Close unregisters and hides it.
    /// </summary>
    [RequireComponent(typeof(CanvasGroup))]
    public class BaseDialog : BaseUI, IWindow, IRegistryEntity
    {
        private readonly Dictionary<DialogComponentTypes, GameObject> sharedComponents = new Dictionary<DialogComponentTypes, GameObject>();
        private bool registered;

        public int Id { get; set; }

        public TransitionContext Context { get; set; }

        protected override void Awake()
        {
            base.Awake();
            SetupDialog();
            ConfigureSharedComponents();
        }

        public void Register()
        {
            if (!registered)
            {
                registered = true;
                RegisterCore();
                RegisterView();
                InitializeViewFromCore();
            }
        }

        public void UnRegister()
        {
            if (registered)
            {
                registered = false;
                UnRegisterView();
                UnRegisterCore();
            }
        }

        public void Open()
        {
            gameObject.SetActive(true);
            Register();
        }

        public void Close()
        {
            UnRegister();
            gameObject.SetActive(false);
        }

        public void PreDestroy()
        {
            UnRegister();
        }

        public void ChangeContext(TransitionContext newContext)
        {
            Context = newContext;
        }

        /// <summary>
        /// Fills the view from the core again.
        /// </summary>
        public void Refresh()
        {
            InitializeViewFromCore();
        }

        protected virtual void SetupDialog()
        {
        }

        protected virtual void ConfigureSharedComponents()
        {
        }

        protected virtual void RegisterCore()
        {
        }

        protected virtual void UnRegisterCore()
        {
        }

        protected virtual void RegisterView()
        {
        }

        protected virtual void UnRegisterView()
        {
        }

        protected virtual void InitializeViewFromCore()
        {
        }

        /// <summary>
        /// Uses the dialog's child of the component's name ("TitleBar", "CurrencyBar", ...).
        /// </summary>
        protected void AddSharedComponent(DialogComponentTypes type, bool showComponent = true)
        {
            GameObject component = GetGameObject(type.ToString());
            component.SetActive(showComponent);
            sharedComponents[type] = component;
        }

        protected T GetSharedComponent<T>(DialogComponentTypes type)
        {
            GameObject component;
            if (!sharedComponents.TryGetValue(type, out component))
            {
                return default(T);
            }
            T part = component.GetComponent<T>();
            return part != null ? part : (T)(object)component.AddComponent(typeof(T));
        }

        /// <summary>
        /// While off, the dialog's buttons ignore presses (its canvas group is not interactable).
        /// </summary>
        protected void SetUserInteractionEnabled(bool enabled)
        {
            GetComponent<CanvasGroup>().interactable = enabled;
        }

        protected void DispatchCoreSignal<S, T, U>(T data1, U data2) where S : Signal<T, U>
        {
            CoreSignal<S, T, U>.Dispatch(data1, data2);
        }
    }
}
