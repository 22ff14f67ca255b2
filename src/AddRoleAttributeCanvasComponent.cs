/*
 * Collects how many attribute points to spend and sends an increase request for either the local
 * role or a pet. OnVisible(object[]) picks the mode and the attribute, and for a pet it also
 * stores the pet's UUID and its available points. The input field's end-edit handler parses the
 * typed text into InputattrAcount, and the confirm button checks that count, sends the matching
 * request and hides the panel. After every rejection or send, the stored count and the field text
 * go back to zero and empty.
 */
using ETModel;
using UnityEngine;
using UnityEngine.UI;

namespace ETHotfix
{
	public class AddRoleAttributeCanvasComponent : Component,IUGUIStatus, IAwake
	{
		private GameObject panel;

		private bool isRoleAtr = true;

		private InputField input;

		/// <summary>
		/// InputattrAcount is the last parsed input; tempAttrEnum is the attribute id taken from
		/// the OnVisible data.
		/// </summary>
		private int InputattrAcount,tempAttrEnum;

		private Text Title;

		private long petUUID;

		private int currentPetAttrPoint;

		public void Awake()
		{
			panel = this.GetParent<UI>().Panel;
			MonoReference monoReference = panel.GetMonoReference();

			monoReference.GetButton("MaskClose").onClick.AddSingleListener(() => 
			{
				UGUIComponent.Instance.InVisibilityUI(UIType.AddRoleAttributeCanvas);
			});

			monoReference.GetButton("Confirm_btn").onClick.AddSingleListener(() => { AddRoleAttributs(); });

            monoReference.GetInputField("Input").onEndEdit.AddListener(InputCount);

			input = monoReference.GetInputField("Input");

			Title = monoReference.GetText("Title");
		}

		private void InputCount(string value)
		{
			if(object.Equals(value, null))
			{
				return;
			}

			// TryParse writes 0 into InputattrAcount when parsing fails, so text such as "abc"
			// counts as 0 and not as the previous value.
			int.TryParse(value, out InputattrAcount);
		}

		private void AddRoleAttributs()
		{
			if (isRoleAtr)
			{
				// Role points are read live from the local role's properties, while pet points use
				// currentPetAttrPoint captured when the panel opened.
				if (InputattrAcount > UnitEntityComponent.Instance.LocalRole.Property.ENTITY_PROP_POINTS)
				{
					UGUIComponent.Instance.VisibleUI(UIType.HintCanvas, "Not enough attribute points,\nPlease reassign attribute points", "general");

					input.text = string.Empty;

					InputattrAcount = 0;
					return;
				}
				// A count of 0 passes both checks and is sent with Value 0.
				if (InputattrAcount < 0)
				{
					UGUIComponent.Instance.VisibleUI(UIType.HintCanvas, "Cannot enter negative numbers", "general"); ;

					input.text = string.Empty;

					InputattrAcount = 0;
					return;
				}
			}
			else
			{
                if (InputattrAcount > currentPetAttrPoint)
                {
					UGUIComponent.Instance.VisibleUI(UIType.HintCanvas, "Insufficient attribute points,\nPlease reassign attribute points", "general");

					input.text = string.Empty;

					InputattrAcount = 0;
					return;
				}
				if (InputattrAcount < 0)
				{
					UGUIComponent.Instance.VisibleUI(UIType.HintCanvas, "Cannot enter negative numbers", "general"); ;

					input.text = string.Empty;

					InputattrAcount = 0;
					return;
				}
			}

			if (isRoleAtr)
			{
				SessionComponent.Instance.SendMessage(new ETHotfix.Request_Entity_Increase_Attribute_23004(){AttrID = tempAttrEnum, Value = InputattrAcount});
				input.text = string.Empty;
				InputattrAcount = 0;
				UGUIComponent.Instance.InVisibilityUI(UIType.AddRoleAttributeCanvas);
			}
			else
			{
				SessionComponent.Instance.SendMessage(new ETHotfix.Request_Pet_Increase_Attribute_26004(){ PetUUID = petUUID ,AttrID = tempAttrEnum, Value = InputattrAcount });
				// The pet change is broadcast locally as (attribute id, count) right after the
				// request is sent, without waiting for a server reply.
				Game.EventManager.BroadCastEvent<Pair<int, int>>(EventTypeId.PET_DATA_CHANGE, new Pair<int, int>(tempAttrEnum, InputattrAcount));
				input.text = string.Empty;
				InputattrAcount = 0;
				UGUIComponent.Instance.InVisibilityUI(UIType.AddRoleAttributeCanvas);
			}
         
		}

		public void OnInVisibility()
		{
			
		}

		public void OnVisible()
		{

		}

		/// <summary>
		/// The data layout is [0] true for a role or false for a pet, [1] the attribute id, [2] the
		/// label shown in the title, and for a pet only [3] a long UUID and [4] its point count. If
		/// data is empty, the previous mode and attribute stay in effect.
		/// </summary>
		public void OnVisible(object[] data)
		{
			// The canvas is switched to render through the UI camera on the "New Layer" sorting
			// layer each time the panel is shown.
			Canvas a = panel.GetComponent<Canvas>();
			if (a != null)
			{
				a.renderMode = RenderMode.ScreenSpaceCamera;
				a.worldCamera = CameraComponent.Instance.UICamera;
				a.sortingLayerName = "New Layer";
				a.planeDistance = 4;
			}

			if (data.Length > 0)
			{
				isRoleAtr = (bool)data[0]; 
				tempAttrEnum = int.Parse(data[1].ToString());

				Title.text = $"Enter points<color=#00FF00>{data[2].ToString()}</color>";

				if (!isRoleAtr)
				{
					petUUID = (long)data[3];
					currentPetAttrPoint = int.Parse(data[4].ToString());
				}
			}
		}
	}
}
