/*
 * Keeps client-side caches of war alliance info and war alliance avatars, each keyed by alliance
 * id, reachable through the static Instance set in Awake. The Add methods insert or overwrite, so
 * the latest value for an id wins. The TryGet methods report absence through their bool result,
 * and Clear empties both caches at once.
 */
using System.Collections.Generic;
using ETModel;

namespace ETHotfix
{
    public class WarAllianceManagerComponent : Component, IAwake
    {
        public static WarAllianceManagerComponent Instance;

        private readonly Dictionary<long, RoleWarAllianceComponent.WarAllianceInfo> allianceId2WarAllianceInfo =
            new Dictionary<long, RoleWarAllianceComponent.WarAllianceInfo>();

        private readonly Dictionary<long, WarAllianceAvatar> allianceId2WarAllainceAvatar =
            new Dictionary<long, WarAllianceAvatar>();

        public void Awake()
        {
            Instance = this;
        }

        public void Clear()
        {
            allianceId2WarAllianceInfo.Clear();
            allianceId2WarAllainceAvatar.Clear();
        }

        public void AddWarAllianceInfo(RoleWarAllianceComponent.WarAllianceInfo info)
        {
            // Inserts or replaces, so repeated info for one alliance keeps only the newest.
            if (allianceId2WarAllianceInfo.ContainsKey(info.AllianceId))
                allianceId2WarAllianceInfo[info.AllianceId] = info;
            else allianceId2WarAllianceInfo.Add(info.AllianceId, info);
        }

        public void AddWarAllianceAvatar(long allianceId, WarAllianceAvatar avatar)
        {
            if (allianceId2WarAllainceAvatar.ContainsKey(allianceId))
                allianceId2WarAllainceAvatar[allianceId] = avatar;
            else allianceId2WarAllainceAvatar.Add(allianceId, avatar);
        }

        public bool TryGetWarAllianceInfo(long allianceId, out RoleWarAllianceComponent.WarAllianceInfo info)
        {
            // Returns false and sets info to its default when the id is absent.
            return allianceId2WarAllianceInfo.TryGetValue(allianceId, out info);
        }

        public bool TryGetWarAllianceAvatar(long allianceId, out WarAllianceAvatar avatar)
        {
            return allianceId2WarAllainceAvatar.TryGetValue(allianceId, out avatar);
        }
    }
}
