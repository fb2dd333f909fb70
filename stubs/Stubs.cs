// Stands in for BepInEx, Unity and Risk of Rain 2 with only what the plugin calls; a bundle is a zip.
using System;
using System.Collections.Generic;
using System.IO.Compression;
using System.Reflection;

namespace BepInEx {
	public class BaseUnityPlugin {
		// Gives Info.Location, the DLL's path.
		protected Assembly Info => GetType().Assembly;

		// Unity wakes a component as soon as it is made.
		protected BaseUnityPlugin() {
			GetType().GetMethod("Awake", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(this, null);
		}
	}

	public class BepInPlugin: Attribute {
		public BepInPlugin(string guid, string name, string version) {}
	}

	public class BepInDependency: Attribute {
		public enum DependencyFlags { HardDependency }
		public BepInDependency(string guid, DependencyFlags flags) {}
	}
}

namespace UnityEngine {
	public class Object {
		public string name;
		public override string ToString() => name;
	}

	public class Texture2D: Object {}
	public class Sprite: Object {}

	// Kept by name for the start to print.
	public class Material: Dictionary<string, object> {
		public void SetTexture(string name, Texture2D value) => this[name] = value;
		public void SetFloat(string name, float value) => this[name] = value;
	}

	public class AssetBundle {
		ZipArchive zip;
		public static AssetBundle LoadFromFile(string path) => new AssetBundle { zip = ZipFile.OpenRead(path) };
		// Null for a missing entry, as in Unity.
		public T LoadAsset<T>(string name) where T: Object, new() => zip.GetEntry(name) == null ? null : new T { name = name };
	}
}

namespace UnityEngine.AddressableAssets {
	public class AssetReferenceT<T> {
		public readonly string key;
		public AssetReferenceT(string key) => this.key = key;
	}
}

namespace RoR2 {
	public class ItemDef {
		public object pickupIconSpriteReference;
		public UnityEngine.Sprite pickupIconSprite;
	}
}

namespace RoR2.ContentManagement {
	public enum AsyncReferenceHandleUnloadType { OnSceneUnload }

	// Its own handle; the start fills assets.
	public class AssetAsyncReferenceManager<T> {
		public static Dictionary<string, T> assets = new Dictionary<string, T>();
		public T Result;
		// Loaded already, so handlers run as added.
		public event Action<AssetAsyncReferenceManager<T>> Completed { add => value(this); remove {} }

		public static AssetAsyncReferenceManager<T> LoadAsset(UnityEngine.AddressableAssets.AssetReferenceT<T> reference, AsyncReferenceHandleUnloadType unloadType) =>
			new AssetAsyncReferenceManager<T> { Result = assets[reference.key] };
	}
}

namespace RoR2BepInExPack.GameAssetPathsBetter {
	public static class RoR2_DLC4_VileCenser {
		public const string matVileCenser_mat = "matVileCenser.mat";
		public const string VileCenser_asset = "VileCenser.asset";
	}
}
