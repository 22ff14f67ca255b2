// Plain stand-in for the game's servers: pets. A pet comes into a role's backpack (`givepet <role> <pet index>`),
// can die (`killpet <role>`), and the pet trainer revives a dead one for 100 gold. The mount keeper renews an
// item that lasts a time for 7, 15 or 30 days at its Config_NpcEquipmentRenewal price in WCoins.
using System;
using System.Linq;
using ETHotfix;
using LitJson;

namespace GameServer
{
    public class Pet
    {
        public long Id;
        public long ItemId;
        public int Index;
        public bool Alive = true;
    }

    public partial class Server
    {
        private const int ReviveCost = 100;

        private static Struct_Pet_In_Backpack_Status PetStatus(Role owner, Pet pet) => new Struct_Pet_In_Backpack_Status
        {
            EntityUUID = pet.Id, Index = pet.Index, BelongPlayerUUID = owner.Id, IsAlive = pet.Alive, ItemUUID = pet.ItemId,
        };

        private void RegisterPetHandlers()
        {
            this.On<Request_Resurrect_Pet_27100>((c, m) =>
            {
                Pet pet = c.Role.Pets.FirstOrDefault(p => p.Id == m.PetUUID);
                ErrorCode error = pet == null || pet.Alive ? ErrorCode.ERROR_UNKNOWN
                        : !this.Pay(c.Role, MessageEntityPropID.ENTITY_PROP_GOLD, ReviveCost) ? ErrorCode.ERROR_GOLD_SHORTAGE : ErrorCode.ERROR_OK;
                if (error == ErrorCode.ERROR_OK)
                {
                    pet.Alive = true;
                    c.Send(new Notify_Self_Pet_Status_Change_In_Backpack_26102 { ChangedPetStatus = { PetStatus(c.Role, pet) } });
                    Console.WriteLine($"{c.Role.Name}'s pet came back to life");
                }
                c.Send(new Response_Resurrect_Pet_27101 { PetUUID = m.PetUUID, Error = (int)error });
            });
            this.On<Request_Equipment_Renewal_27450>((c, m) =>
            {
                Item item = c.Role.Backpack.FirstOrDefault(i => i.Id == m.EquipmentUUID && i.TillTime != 0);
                JsonData price = item == null ? null : Rows("Config_NpcEquipmentRenewal").FirstOrDefault(r => (int)r["Id"] == item.Index);
                string refusal = price == null || !new[] { 7, 15, 30 }.Contains(m.Day) ? "this item can't be renewed"
                        : !this.Pay(c.Role, MessageEntityPropID.ENTITY_PROP_SYCEE, (int)price["Day" + m.Day]) ? "not enough WCoins" : null;
                if (refusal == null)
                {
                    item.TillTime = Math.Max(item.TillTime, DateTimeOffset.UtcNow.ToUnixTimeSeconds()) + m.Day * 86400L;
                    c.Send(ItemProps(item));
                    Console.WriteLine($"{c.Role.Name} renewed {(string)price["Name"]} for {m.Day} days");
                }
                c.Send(new Response_Equipment_Renewal_27451 { Error = refusal == null ? 0 : (int)ErrorCode.ERROR_SYCEE_SHORTAGE, Message = refusal ?? "" });
            });
        }

        private string PetCommand(string[] words, Role role)
        {
            switch (words[0])
            {
                case "givepet" when role != null && words.Length == 3:
                    Pet pet = new Pet { Id = ++this.nextId, ItemId = ++this.nextId, Index = int.Parse(words[2]) };
                    role.Pets.Add(pet);
                    Tell(role, new Notify_Self_Pet_Into_The_Backpack_26100 { AllPet = { PetStatus(role, pet) } });
                    return $"{role.Name} has a new pet";
                case "killpet" when role != null && role.Pets.Any(p => p.Alive):
                    Pet dying = role.Pets.First(p => p.Alive);
                    dying.Alive = false;
                    Tell(role, new Notify_Self_Pet_Status_Change_In_Backpack_26102 { ChangedPetStatus = { PetStatus(role, dying) } });
                    return $"{role.Name}'s pet died";
                default:
                    return null;
            }
        }
    }
}
