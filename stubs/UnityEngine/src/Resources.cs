// Stand-in for the engine's Resources loading (not the engine): an asset below a Resources folder is kept
// as a JSON file of its fields, <application folder>/Resources/<path>.json, enum values by name; a prefab as its
// hierarchy: { "Active": false (a root that awakes once instantiated and activated), "Components": [ assembly-qualified
// type names ], "Children": [ { "Name": ..., "LocalPosition": ... } ] }.
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.CompilerServices;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using Newtonsoft.Json.Serialization;
using Newtonsoft.Json.Linq;

namespace UnityEngine
{
    public static class Resources
    {
        private static readonly JsonSerializerSettings settings = new JsonSerializerSettings { Converters = { new StringEnumConverter() }, ContractResolver = new AssetContractResolver() };

        /// <summary>
        /// Like the engine, builds a dictionary without a constructor when it has no parameterless
        /// one (the lookup tables are built with their entries in code).
        /// </summary>
        private class AssetContractResolver : DefaultContractResolver
        {
            protected override JsonContract CreateContract(Type objectType)
            {
                JsonContract contract = base.CreateContract(objectType);
                if (contract is JsonDictionaryContract && contract.DefaultCreator == null && !objectType.IsAbstract && !objectType.IsInterface)
                {
                    contract.DefaultCreator = () => RuntimeHelpers.GetUninitializedObject(objectType);
                }
                return contract;
            }
        }

        private static readonly Dictionary<string, Object> loaded = new Dictionary<string, Object>();

        /// <summary>
        /// The asset at the path, or null when there is none. Like the engine, an asset is read once
        /// and the same object handed out again; a prefab comes as a new object each time.
        /// </summary>
        public static T Load<T>(string path) where T : Object
        {
            string file = Path.Combine(AppContext.BaseDirectory, "Resources", path + ".json");
            if (typeof(T) == typeof(GameObject))
            {
                return File.Exists(file) ? (T)(Object)Prefab(path, JObject.Parse(File.ReadAllText(file)), null) : null;
            }
            lock (loaded)
            {
                Object asset;
                if (!loaded.TryGetValue(path, out asset))
                {
                    if (!File.Exists(file))
                    {
                        return null;
                    }
                    asset = (T)Activator.CreateInstance(typeof(T));
                    asset.name = path;
                    JsonConvert.PopulateObject(File.ReadAllText(file), asset, settings);
                    loaded[path] = asset;
                }
                return (T)asset;
            }
        }

        /// <summary>
        /// The children are in place before the components awake.
        /// </summary>
        private static GameObject Prefab(string name, JObject data, Transform parent)
        {
            var gameObject = new GameObject(name, typeof(RectTransform));
            gameObject.SetActive(data.Value<bool?>("Active") ?? true);
            gameObject.transform.SetParent(parent, false);
            gameObject.transform.localPosition = data["LocalPosition"]?.ToObject<Vector3>() ?? Vector3.zero;
            foreach (JObject child in data["Children"] ?? new JArray())
            {
                Prefab((string)child["Name"], child, gameObject.transform);
            }
            foreach (JToken component in data["Components"] ?? new JArray())
            {
                gameObject.AddComponent(Type.GetType((string)component, true));
            }
            return gameObject;
        }
    }
}
