/*
 * Declares empty internal classes in three namespaces, named for scene-leave, monster-hit and
 * skill-use responses and a player status type; none of them has members or behavior.
 */
using ETModel;

namespace Assets.Hotfix.Miracle.Handlers.Scene
{
    class Scene_LeaveScene_Response_22005Handler
    {
    }
}
namespace Assets.Hotfix.Miracle.Handlers.Role
{
    class Player_Hit_Monster_Response_22009Handler
    {
    }
    class Scene_Use_Skill_On_Entity_ResponseHandler
    {
    }
    class Scene_Use_Skill_On_Position_ResponseHandler
    {
    }
}
namespace Assets.Hotfix.Miracle.Common.Message
{
    class Struct_Player_StatusExtend
    {
    }
}
