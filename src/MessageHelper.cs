/*
 * Deep-copies a message by serializing it with the network MessagePacker into a memory stream,
 * rewinding to the start and deserializing into a fresh instance; NetworkComponent.Instance must
 * already exist.
 */
using System;
using System.IO;
using Google.Protobuf;
using ETModel;

namespace ETHotfix
{
    public static class MessageHelper
    {
        public static T DeepClone<T>(this T message) where T:new()
        {
            T clone = Activator.CreateInstance<T>();
            using (MemoryStream memoryStream = new MemoryStream())
            {
                NetworkComponent.Instance.MessagePacker.SerializeTo(message, memoryStream);
                memoryStream.Seek(0, SeekOrigin.Begin);
                NetworkComponent.Instance.MessagePacker.DeserializeFrom(clone, memoryStream);
            }

            return clone;
        }
    }
}
