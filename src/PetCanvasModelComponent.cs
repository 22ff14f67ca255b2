/*
 * Shows a 3D model of the chosen pet in the pet panel. ShowPet loads the pet's prefab, switches it
 * to the UI layer and UI scale and places it at the panel's ModelPoint. RecycleCurrentPet restores
 * layer 0 and the scene scale, then returns the model to the resource pool. Only one model is held
 * at a time.
 */
using ETModel;
using UnityEngine;

namespace ETHotfix
{
	// 展示宠物实体
	public class PetCanvasModelComponent : Component, IAwake
	{
		private GameObject gameObject;
		private Vector3 modelPoint;

		/// <summary>
		/// Config index of the shown model; 0 means none. ShowPet skips reloading when the same
		/// index is asked for again.
		/// </summary>
		private int currPetIndex = 0;

		public void Awake()
		{
			modelPoint = this.GetParent<UI>().Panel.GetMonoReference().GetGameObject("ModelPoint").transform.position;
			// Depth is set to zero so the model sits on the z = 0 plane.
			modelPoint.z = 0;
		}

		public void ShowPet(PetInfo petInfo)
		{
			if (currPetIndex == petInfo.ConfigIndex)
			{
				return;
			}
			
			RecycleCurrentPet();
			
			currPetIndex = petInfo.ConfigIndex;
			// 创建实体 
			var pet = ConfigComponent.Instance.GetItem<Config_Pet>(petInfo.ConfigIndex);
			if (pet != null)
			{
				gameObject = ResourcesComponent.Instance.LoadGameObject(AssetBundleHelper.ToABExtension(pet.ResName), pet.ResName);
				gameObject.transform.eulerAngles = Vector3.up * 180f;
				Transform uiRatio = gameObject.transform.Find("UI_Scale");
				if (uiRatio != null)
				{
					gameObject.transform.localScale = uiRatio.localScale;
				}

				// Only the root and its direct children are moved to the UI layer.
				gameObject.layer = LayerNames.GetLayerInt("UI");
				for (int i = 0; i < gameObject.transform.childCount; i++)
				{
					gameObject.transform.GetChild(i).gameObject.layer = LayerNames.GetLayerInt("UI");
				}
				
				gameObject.transform.position = modelPoint;
			}
			else
			{
				Log.Error("battle pet is null : " + petInfo.ConfigIndex);
			}
		}

		public void RecycleCurrentPet()
		{
			// Reset first so that the next ShowPet reloads even the same pet.
			currPetIndex = 0;
			if (gameObject != null)
			{
				gameObject.layer = 0;
				
				for (int i = 0; i < gameObject.transform.childCount; i++)
				{
					gameObject.transform.GetChild(i).gameObject.layer = 0;
				}

				Transform sceneRatio = gameObject.transform.Find("Scene_Scale");
				if (sceneRatio != null)
				{
					gameObject.transform.localScale = sceneRatio.localScale;
				}
				else
				{
					UnityEngine.Debug.LogError("Pet: Scene_Scale tag not found");
				}
				ResourcesComponent.Instance.RecycleGameObject(gameObject);
				gameObject = null;
			}
		}

		public override void Dispose()
		{
			if (IsDisposed)
			{
				return;
			}
			
			base.Dispose();

			RecycleCurrentPet();
		}
	}
}
