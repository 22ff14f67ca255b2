/*
 * Abstract base for SDK components, with an empty overridable Initialize hook and the base
 * Component disposal.
 */
namespace ETHotfix
{
    public abstract class BaseSDKComponent : Component, ETModel.ISDKComponent
    {
        public virtual void Initialize()
        {
        }

        public override void Dispose()
        {
            base.Dispose();
        }
    }
}
