/*
 * Swaps in new visuals for the game's Vile Censer item. Awake loads a bundled asset file
 * synchronously, then queues async loads of the item's material and item definition. When each
 * finishes, its callback pulls textures or a sprite from that bundle and writes them onto the
 * loaded asset.
 */
using BepInEx;
using System.IO;
using UnityEngine;
using UnityEngine.AddressableAssets;
using RoR2;
using RoR2BepInExPack.GameAssetPathsBetter;
using RoR2.ContentManagement;

namespace VileCenserGlowup {
	/// <summary>
	/// The asset path constants and async reference manager used below come from this pack.
	/// </summary>
	[BepInDependency("___riskofthunder.RoR2BepInExPack", BepInDependency.DependencyFlags.HardDependency)]
	[BepInPlugin(GUID, MODNAME, VERSION)]
	public class VileCenserGlowupMain: BaseUnityPlugin {
		public const string GUID = "com.Zenmetia.VileCenserGlowup";
		public const string MODNAME = "Vile Censer Glowup";
		public const string VERSION = "1.0.0";

		private static AssetBundle assetBundle { get; set; }

		void Awake() {

			// Reads the bundle from beside the plugin file before the loads are queued, so both
			// callbacks find it set.
			assetBundle = AssetBundle.LoadFromFile(Path.Combine(Path.GetDirectoryName(Info.Location), "VileCenserGlowupAssets"));

			// This spookiness loads the material asynchronously
			AssetAsyncReferenceManager<Material>.LoadAsset(new AssetReferenceT<Material>(RoR2_DLC4_VileCenser.matVileCenser_mat), AsyncReferenceHandleUnloadType.OnSceneUnload).Completed +=
				x => {
					Material material = x.Result;
					material.SetTexture("_MainTex", assetBundle.LoadAsset<Texture2D>("texVileCenser_Diffuse"));
					material.SetTexture("_NormalTex", assetBundle.LoadAsset<Texture2D>("texVileCenser_Normal"));
					material.SetFloat("_SpecularStrength", 0.748f);
					material.SetFloat("_SpecularExponent", 5.26f);
				};

			AssetAsyncReferenceManager<ItemDef>.LoadAsset(new AssetReferenceT<ItemDef>(RoR2_DLC4_VileCenser.VileCenser_asset), AsyncReferenceHandleUnloadType.OnSceneUnload).Completed +=
				x => {
					// Clears the sprite reference before assigning the bundle's sprite directly.
					x.Result.pickupIconSpriteReference = null;
					x.Result.pickupIconSprite = assetBundle.LoadAsset<Sprite>("texVileCenserIconNew");
				};

		}
	}
}
