/*
 * Base component for a scene's mediator; it collects every IRegistryEntity in its GameObject
 * hierarchy and registers or unregisters them together. Init runs subclass hooks and steps in a
 * fixed order: mediation mappings, entity collection, core mappings, registration, then the
 * initialized hook. The registered flag makes Register and UnRegister act only once per change of
 * state. OnDestroy disposes the mediator, which unregisters the entities. While collecting, the
 * first BaseDialog found below the mediator is also handed to GameWindowManager as the current
 * scene.
 */
using System;
using System.Collections.Generic;
using ElroRia.RiftWorlds.Communication.Entity;
using ElroRia.RiftWorlds.MetaLoop.WM;
using React;
using UnityEngine;

namespace ElroRia.RiftWorlds.General
{
	/* Base component for all game scenes */
    public class SceneMediator : MonoBehaviour, IRegistryEntity
    {
        
        //----------------------------------------------------------------------------------------------
        //  IRegistryEntity Implementation
        //----------------------------------------------------------------------------------------------

        public int Id { get; set; }

        //----------------------------------------------------------------------------------------------
        //  Members
        //----------------------------------------------------------------------------------------------

        protected bool registered;
        protected Dictionary<Type, Type> mediationMappings = new Dictionary<Type, Type>();
        protected List<IRegistryEntity> entities = new List<IRegistryEntity>();
        
        //----------------------------------------------------------------------------------------------
        //  Public Methods
        //----------------------------------------------------------------------------------------------

        public void Register()
        {
            // This hook runs on every call, even when the entities are already registered, while
            // the did-register hook runs only when registration actually happens.
            SceneMediatorWillRegister();

            if (!registered)
            {
                // GetComponentsInChildren includes the root, so the mediator itself and any other
                // entity on its own GameObject are skipped here and in UnRegister.
                for (int i = 0; i < entities.Count; i++)
                {
                    // Sometimes the MonoBehaviour of the SceneMediator is included too, which then results in an endless loop.
                    if (((entities[i] as MonoBehaviour)).gameObject != gameObject)
                    {
                        entities[i].Register();
                    }
                }

                registered = true;
                SceneMediatorDidRegister();
            }
        }

        public void UnRegister()
        {
            if (registered)
            {
                // The will-unregister hook runs only when there is something to unregister.
                SceneMediatorWillUnRegister();

                for (int i = 0; i < entities.Count; i++)
                {
                    // Sometimes the MonoBehaviour of the SceneMediator is included too, which then results in an endless loop.
                    if (((entities[i] as MonoBehaviour)).gameObject != gameObject)
                    {
                        entities[i].UnRegister();
                    }
                }

                registered = false;
            }
        }

        public void Init()
        {
            InitializeMediationMappings();
            // Each Init replaces the entity list with a fresh collection before registering.
            entities = GetRegistryEntities(this);
            InitializeCoreMappings();
            Register();
            SceneMediatorInitialized();
        }

        public void Dispose()
        {
            // SceneMediatorDisposed runs even if nothing was registered.
            UnRegister();
            SceneMediatorDisposed();
        }
        
        //----------------------------------------------------------------------------------------------
        //  Protected Methods
        //----------------------------------------------------------------------------------------------

        protected virtual void InitializeMediationMappings() { }

        protected virtual void InitializeCoreMappings() { }

        protected virtual void SceneMediatorInitialized() { }

        protected virtual void SceneMediatorDisposed() { }

        protected virtual void SceneMediatorWillRegister() { }

        protected virtual void SceneMediatorDidRegister() { }

        protected virtual void SceneMediatorWillUnRegister() { }

        //----------------------------------------------------------------------------------------------
        //  Private Methods
        //----------------------------------------------------------------------------------------------

        private void OnDestroy()
        {
            // Destroying the component unregisters its entities through Dispose.
            Dispose();
        }

        /*  Iterates over the tree and puts the IRegistryEntity's of all components to the sceneMediator's entity 
         *  List. Additionally sets the current scene if there is one.
         */
        private List<IRegistryEntity> GetRegistryEntities(MonoBehaviour mediationRoot)
        {
            var componentTransforms = mediationRoot.GetComponentsInChildren<IRegistryEntity>();

            if (GameWindowManager.Instance != null)
            {
                for (int i = 0; i < componentTransforms.Length; ++i)
                {
                    // Only the first BaseDialog not on the mediator's own GameObject becomes the
                    // current scene, and nothing is set when GameWindowManager has no instance.
                    if (componentTransforms[i] is MetaLoop.WM.BaseDialog && ((componentTransforms[i] as MonoBehaviour)).gameObject != gameObject)
                    {
                        GameWindowManager.Instance.SetCurrentScene(componentTransforms[i]);
                        break;
                    }
                }
            }

            // Returns a list copy of the components in the order GetComponentsInChildren gives
            // them.
            return new List<IRegistryEntity>(componentTransforms);
        }
    }
}
