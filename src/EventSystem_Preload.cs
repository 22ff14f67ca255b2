/*
 * Handles the "Preload" event by starting asynchronous loads of eight common asset groups and the
 * skill audio references, without waiting for any of them to finish.
 */
using ETModel;
using UnityEngine.EventSystems;
using UnityEngine;

namespace ETHotfix
{
	[EventAttribute("Preload")]
	public class EventSystem_Preload : AEvent
	{
		public override void Run()
		{
			CommonAssets.LoadAssetAsync(CommonAssetsKeys.SkillIcons);
			CommonAssets.LoadAssetAsync(CommonAssetsKeys.Role_Animator);
			CommonAssets.LoadAssetAsync(CommonAssetsKeys.PetIcons);
			CommonAssets.LoadAssetAsync(CommonAssetsKeys.MiniMapIcons);
			CommonAssets.LoadAssetAsync(CommonAssetsKeys.Buffs);
			CommonAssets.LoadAssetAsync(CommonAssetsKeys.ChouJiang);
			CommonAssets.LoadAssetAsync(CommonAssetsKeys.HuiZhang);
			CommonAssets.LoadAssetAsync(CommonAssetsKeys.Filter);

			AudioOptionComponent.Instance.LoadSkillAudioRefernce(AssetBundleHelper.ToABExtension("Audio_Skill"), "Audio_Skill");
		}
	}
}
