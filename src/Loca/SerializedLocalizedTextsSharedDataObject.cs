/*
 * Carries a localized text table for one language as a protobuf contract, on a base class holding
 * a network error status.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace SAC.Shared.Loca
{


    public abstract class SharedDataBaseObject
    {
        public enum NetworkError
        {
            Success,
            TryAgain,
            Critical
        }

        /// <summary>
        /// Has no ProtoMember attribute, so it is not part of the serialized contract.
        /// </summary>
        public NetworkError ServerError { get; set; }
    }

    [ProtoContract]
    public class SerializedLocalizedTextsSharedDataObject : SharedDataBaseObject
    {
        [ProtoMember(1)]
        public string LanguageId { get; set; }

        [ProtoMember(2)]
        public Dictionary<string, string> Texts { get; set; }
    }
}
