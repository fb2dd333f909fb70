/*
 * Seeds two assets, constructs the plugin, then prints the material and the item's icon fields.
 */
#:project ../src
// Stands in for the game under BepInEx.
using RoR2;
using RoR2.ContentManagement;
using RoR2BepInExPack.GameAssetPathsBetter;
using UnityEngine;

var material = new Material();
var item = new ItemDef { pickupIconSpriteReference = "icon" };
AssetAsyncReferenceManager<Material>.assets[RoR2_DLC4_VileCenser.matVileCenser_mat] = material;
AssetAsyncReferenceManager<ItemDef>.assets[RoR2_DLC4_VileCenser.VileCenser_asset] = item;
new VileCenserGlowup.VileCenserGlowupMain();
Console.WriteLine(string.Join("\n", material));
Console.WriteLine($"[icon, {item.pickupIconSprite}]\n[iconReference, {item.pickupIconSpriteReference}]");
