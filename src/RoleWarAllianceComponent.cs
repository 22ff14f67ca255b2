/*
 * Holds and shows a role's war-alliance membership: the info record, the badge avatar and the
 * member's job. For the local role, Start fetches its own alliance from the server, shows the name
 * and badge, and joins the alliance chat room. For other roles, LoadAndShowWarAllianceInfo fills
 * info and avatar separately, each from WarAllianceManagerComponent's cache or from a server
 * request that then fills the cache. Display goes through ShowBadge and ShowWarAllianceName. Both
 * walk from the parent RoleEntity to its visuals and return quietly if anything is missing. An
 * AllianceId of 0 means no alliance, and Clear restores that state.
 */
using DG.Tweening;
using ETModel;
using UnityEngine;
using ETHotfix.WarAllianceMsg;

namespace ETHotfix
{
	public class RoleWarAllianceComponent : Component, IStart
	{
		public WarAllianceAvatar Avatar = new WarAllianceAvatar();
		public WarAllianceInfo Info = new WarAllianceInfo();
		/// <summary>
		/// Kept apart from Info.OwnJob. Only Start, UpdateSelfInWarAllianceInfo and Clear change
		/// it, and ShowWarAllianceName reads this field rather than Info.OwnJob.
		/// </summary>
		public Job AllianceJob = Job.None;

		public class WarAllianceInfo
		{
			public long AllianceId = 0;
			public string Name = "";
			public string Notice = "";
			public long Score = 0;
			public int MaxNumberOfPeople = 0;
			public int NumberOfPeople = 0;
			public Job OwnJob = Job.None;
		}
		/// <summary>
		/// Values run None=0, Leader=1, DeputyLeader=2, BattleCaptain=3, and are cast directly from
		/// the server's integer OwnJob.
		/// </summary>
		public enum Job
		{
			None = 0,
			Leader, DeputyLeader, BattleCaptain,
		}
		/// <summary>
		/// Only the local role queries the server. Other roles stay empty until
		/// LoadAndShowWarAllianceInfo is called. A nonzero Error in either reply leaves the fields
		/// as they were.
		/// </summary>
		public void Start()
		{
			RoleEntity role = this.Parent as RoleEntity;
			RoleEntity local = UnitEntityComponent.Instance.LocalRole;

			if (role == null || local == null)
				return;

			if (role.Id == local.Id)
			{
				C2G_GetSelfInWarAllianceInfo msg = new C2G_GetSelfInWarAllianceInfo();
				SessionComponentHelper.Call<G2C_GetSelfInWarAllianceInfo>(SessionComponent.Instance, msg, 10000).Then(
					(res) =>
					{
						if (res.Error != 0)
						{
							return;
						}
						this.Info.AllianceId = res.WarAllianceInfo.AllianceId;
						this.Info.Name = res.WarAllianceInfo.Name;
						this.Info.Notice = res.WarAllianceInfo.Notice;
						this.Info.Score = res.WarAllianceInfo.Score;
						this.Info.MaxNumberOfPeople = res.WarAllianceInfo.MaxNumberOfPeople;
						this.Info.NumberOfPeople = res.WarAllianceInfo.NumberOfPeople;
						this.Info.OwnJob = (Job)res.WarAllianceInfo.OwnJob;

						this.AllianceJob = (Job)res.WarAllianceInfo.OwnJob;

						this.ShowWarAllianceName();

						// The avatar request goes out only after the info reply, because it needs
						// the returned AllianceId.
						C2G_GetWarAllianceAvatar msg2 = new C2G_GetWarAllianceAvatar { AllianceId = res.WarAllianceInfo.AllianceId };

						SessionComponentHelper.Call<G2C_GetWarAllianceAvatar>(SessionComponent.Instance, msg2, 10000).Then(
							(res2) =>
							{
								if (res2.Error != 0)
								{
									return;
								}
								if (this.Avatar == null)
								{
									this.Avatar = new WarAllianceAvatar();
								}
								// If parsing fails, the avatar is cleared and applied but
								// ShowBadge is not called, so the badge sprite is not updated.
								if (!this.Avatar.Parse(res2.AvatarData.ToByteArray()))
								{
									this.Avatar.Clear();
									this.Avatar.Apply();
									return;
								}
								this.Avatar.Apply();
								this.ShowBadge(true);


							}
						);

						// Runs right after the avatar request is sent, without waiting for its
						// reply, using whatever AllianceId the info reply held.
						LocalPlayerJoinWarAlliance(res.WarAllianceInfo.AllianceId);
					});
			}
		}





		/// <summary>
		/// The same id as the current Info just redisplays. Otherwise info and avatar are resolved
		/// independently, so their replies can arrive in either order. The name suffix still comes
		/// from AllianceJob, which this method does not change.
		/// </summary>
		public void LoadAndShowWarAllianceInfo(long allianceId)
		{
			if (allianceId == this.Info.AllianceId)
			{
				this.ShowBadge(true);
				this.ShowWarAllianceName();
				return;
			}

			WarAllianceInfo info;
			bool v1 = WarAllianceManagerComponent.Instance.TryGetWarAllianceInfo(allianceId, out info);
			if (v1)
			{
				// Assigns the cached object itself, so later edits to this.Info also change the
				// cache entry.
				this.Info = info;
				this.ShowWarAllianceName();
			}
			else
			{
				C2G_GetWarAllianceInfo msg = new C2G_GetWarAllianceInfo { AllianceId = allianceId };
				SessionComponentHelper.Call<G2C_GetWarAllianceInfo>(SessionComponent.Instance, msg, 10000).Then(
					(res) =>
					{
						if (res.Error != 0)
						{
							return;
						}

						WarAllianceInfo warAllianceInfo = new WarAllianceInfo();
						warAllianceInfo.AllianceId = res.WarAllianceInfo.AllianceId;
						warAllianceInfo.Name = res.WarAllianceInfo.Name;
						warAllianceInfo.Notice = res.WarAllianceInfo.Notice;
						warAllianceInfo.Score = res.WarAllianceInfo.Score;
						warAllianceInfo.MaxNumberOfPeople = res.WarAllianceInfo.MaxNumberOfPeople;
						warAllianceInfo.NumberOfPeople = res.WarAllianceInfo.NumberOfPeople;
						warAllianceInfo.OwnJob = (Job)res.WarAllianceInfo.OwnJob;

						this.Info = warAllianceInfo;
						this.ShowWarAllianceName();

						WarAllianceManagerComponent.Instance.AddWarAllianceInfo(warAllianceInfo);

					});
			}

			WarAllianceAvatar avatar;
			bool v2 = WarAllianceManagerComponent.Instance.TryGetWarAllianceAvatar(allianceId, out avatar);
			if (v2)
			{
				this.Avatar = avatar;
				this.ShowBadge(true);
			}
			else
			{
				C2G_GetWarAllianceAvatar msg2 = new C2G_GetWarAllianceAvatar { AllianceId = allianceId };

				SessionComponentHelper.Call<G2C_GetWarAllianceAvatar>(SessionComponent.Instance, msg2, 10000).Then(
					(res) =>
					{
						if (res.Error != 0)
						{
							return;
						}
						// The response is parsed into a new Avatar object, and that same
						// object is then cached under allianceId.
						this.Avatar = new WarAllianceAvatar();
						// A failed parse returns before caching, so the next call for this id asks
						// the server again.
						if (!this.Avatar.Parse(res.AvatarData.ToByteArray()))
						{
							this.Avatar.Clear();
							this.Avatar.Apply();
							return;
						}
						this.Avatar.Apply();
						this.ShowBadge(true);
					WarAllianceManagerComponent.Instance.AddWarAllianceAvatar(allianceId, this.Avatar);

				});
			}
		}

		public void HideWarAllianceInfo()
		{
			this.ShowBadge(false);
			this.ShowWarAllianceName(false);
		}

		public void Clear()
		{
			this.Avatar = new WarAllianceAvatar();
			this.Info = new WarAllianceInfo();
			this.AllianceJob = Job.None;
		}

		/// <summary>
		/// Copies Info into the canvas status field by field. The avatar is copied by serializing
		/// it with ToBytes and parsing the bytes into the status avatar.
		/// </summary>
		public void ShowOwnAlliance()
		{
			if (this.Info.AllianceId == 0)
			{
				return;
			}
			UI ui = UGUIComponent.Instance.VisibleUI("WarAllianceCanvas");
			WarAllianceCanvasComponent comp = ui.GetComponent<WarAllianceCanvasComponent>();

			comp.Clear();

			comp.CurrStatus.AllianceId = this.Info.AllianceId;
			comp.CurrStatus.WarAllianceName = this.Info.Name;
			comp.CurrStatus.Notice = this.Info.Notice;
			comp.CurrStatus.Score = this.Info.Score;
			comp.CurrStatus.MaxNumberOfPeople = this.Info.MaxNumberOfPeople;
			comp.CurrStatus.NumberOfPeople = this.Info.NumberOfPeople;
			comp.CurrStatus.OwnJob = this.Info.OwnJob;

			comp.CurrStatus.Avatar.Parse(this.Avatar.ToBytes());
			comp.CurrStatus.Avatar.Apply();

			comp.ShowWarAllianceWin();
		}

		/// <summary>
		/// Opens the creation window only when the role has no alliance, that is when AllianceId is
		/// 0.
		/// </summary>
		public void ShowCreateWin()
		{
			if (this.Info.AllianceId != 0)
			{
				return;
			}

			UI ui = UGUIComponent.Instance.VisibleUI("WarAllianceCanvas");
			WarAllianceCanvasComponent comp = ui.GetComponent<WarAllianceCanvasComponent>();
			comp.Clear();
			comp.ShowCreateWin();
		}

		/// <summary>
		/// Refreshes the local member's info and job but not the avatar. The canvas is touched only
		/// if it already exists (GetUI, not VisibleUI) and is showing this same alliance.
		/// </summary>
		public void UpdateSelfInWarAllianceInfo()
		{
			C2G_GetSelfInWarAllianceInfo msg = new C2G_GetSelfInWarAllianceInfo();
			SessionComponentHelper.Call<G2C_GetSelfInWarAllianceInfo>(SessionComponent.Instance, msg, 10000).Then(
				(res) =>
				{
					if (res.Error != 0)
					{
						return;
					}
					WarAllianceInfo warAllianceInfo = new WarAllianceInfo();
					warAllianceInfo.AllianceId = res.WarAllianceInfo.AllianceId;
					warAllianceInfo.Name = res.WarAllianceInfo.Name;
					warAllianceInfo.Notice = res.WarAllianceInfo.Notice;
					warAllianceInfo.Score = res.WarAllianceInfo.Score;
					warAllianceInfo.MaxNumberOfPeople = res.WarAllianceInfo.MaxNumberOfPeople;
					warAllianceInfo.NumberOfPeople = res.WarAllianceInfo.NumberOfPeople;
					warAllianceInfo.OwnJob = (Job)res.WarAllianceInfo.OwnJob;

					this.AllianceJob = (Job)res.WarAllianceInfo.OwnJob;

					this.Info = warAllianceInfo;
					this.ShowWarAllianceName();

					UI ui = UGUIComponent.Instance.GetUI("WarAllianceCanvas");
					if (ui == null)
					{
						return;
					}
					WarAllianceCanvasComponent comp = ui.GetComponent<WarAllianceCanvasComponent>();
					if (comp.CurrStatus.AllianceId == this.Info.AllianceId)
					{
						comp.CurrStatus.WarAllianceName = this.Info.Name;
						comp.CurrStatus.Notice = this.Info.Notice;
						comp.CurrStatus.Score = this.Info.Score;
						comp.CurrStatus.MaxNumberOfPeople = this.Info.MaxNumberOfPeople;
						comp.CurrStatus.NumberOfPeople = this.Info.NumberOfPeople;
						comp.CurrStatus.OwnJob = this.Info.OwnJob;
					}
				});
		}

		/// <summary>
		/// Any missing link (parent role, GameObject, MonoReference or the "WarAllianceBadge"
		/// child) makes this return without change. Hiding sets the sprite to null rather than
		/// deactivating the object.
		/// </summary>
		public void ShowBadge(bool isActive = true)
		{
			RoleEntity roleEntity = this.Parent as RoleEntity;
			if (roleEntity == null)
			{
				return;
			}
			MonoReference mr = roleEntity.GameObject?.GetMonoReference();
			if (mr == null)
			{
				return;
			}
			GameObject badgeObj = mr.GetGameObject("WarAllianceBadge");
			if(badgeObj == null)
			{
				return;
			}
			if (isActive)
			{
				badgeObj.GetComponent<SpriteRenderer>().sprite = this.Avatar.sprite;
			}
			else
			{
				badgeObj.GetComponent<SpriteRenderer>().sprite = null;
			}
		}

		public void ShowWarAllianceName(bool isActive = true)
		{
			RoleEntity roleEntity = this.Parent as RoleEntity;
			if (roleEntity == null)
			{
				return;
			}
			if (isActive)
			{
				// For example, Name "Wolves" with Leader gives the title "<color=#C5DB7C>< Wolves
				// Master ></color>". None adds no suffix.
				string p = this.Info.Name;
				switch (this.AllianceJob)
				{
					case Job.None:
						break;
					case Job.Leader:
						p = p + " Master";
						break;
					case Job.DeputyLeader:
						p = p + " Assistant";
						break;
					case Job.BattleCaptain:
						p = p + " Battle";
						break;
				}

				roleEntity.GetComponent<UnitEnityTopCanvasComponent>()?.SetTitle("<color=#C5DB7C>< " + p + " ></color>", true);
			}
			else
			{
				roleEntity.GetComponent<UnitEnityTopCanvasComponent>()?.SetTitle("", false);
			}
		}

		public override void Dispose()
		{
			this.Clear();
		}
		/// <summary>
		/// Enters the chat room whose id is the alliance id and records it in GlobalDataManager.
		/// Leaving resets that record to 0.
		/// </summary>
		public static void LocalPlayerJoinWarAlliance(long allianceId)
		{
			SessionComponent.Instance.SendMessage(new Request_Enter_Chat_Room_30002 { EnterRoomID = allianceId });
			GlobalDataManager.WarAllianceRoomID = allianceId;
		}

		public static void LocalPlayerLeaveWarAlliance(long allianceId)
		{
			SessionComponent.Instance.SendMessage(new Request_Leave_Chat_Room_30003 { LeavedRoomID = allianceId });
			GlobalDataManager.WarAllianceRoomID = 0;
		}


	}
}
