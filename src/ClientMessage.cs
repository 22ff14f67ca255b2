using ETModel;
using Google.Protobuf;
namespace ETHotfix

{
}
