/*
 * Protobuf-serializable container for platform configuration strings: analytics keys, a store
 * public key, AWS SNS push identifiers for dev and live, ad network ids, deep link keys and
 * secrets for test and live, Facebook values and several URLs. Every property is a plain string
 * that reads and writes its own backing field, so the class only carries values and chooses among
 * none of them. Tags are grouped in blocks 1–18, 70–74 and 80–86, and a new member needs a number
 * not already used.
 */
namespace SAC.Shared.BalancingData
{
    using ProtoBuf;
    using Chimera.Library.Components.Interfaces;
    [ProtoContract]
    public class PlatformConfigBalancingData : IBalancingData
    {
        string m_NameId;
        string m_FlurryKey;
        string m_AdjustToken;
        string m_GoogleAppId;
        string m_GooglePlayStorePublicKey;
        /// <summary>
        /// Backs the AppleAppId property under tag 6; the field and property names differ.
        /// </summary>
        string m_AppleAndroidId;
        string m_AwsSnsIdentityPoolIdDev;
        string m_AwsSnsAndroidPlatformAppArnDev;
        string m_AwsSnsIosPlatformAppArnDev;
        string m_AwsSnsGoogleConsoleProjectId;
        string m_FyberAppId;
        string m_FyberUserId;
        string m_FyberSecurityToken;
        string m_BranchIoKeyTest;
        string m_BranchIoSecretTest;
        string m_BranchIoKeyLive;
        string m_BranchIoSecretLive;
        string m_BranchIoUri;
        //AWS LIVE
        string m_AwsSnsIdentityPoolIdLive;
        string m_AwsSnsIosPlatformAppArnLive;
        string m_AwsSnsAndroidPlatformAppArnLive;
        string m_AwsSnsTopicLive;
        string m_AwsSnsTopicDev;
        //FB
        string m_FacebookAppId;
        string m_InvitationAppImage;
        string m_FacebookAppLink;
        string m_SupportURL;
        string m_FeedbackURL;
        string m_PrivacyPolicyURL;
        string m_LorveVexSignUpURL;

        /// <summary>
        /// Tag 1 holds the name id, as in the other balancing records.
        /// </summary>
        [ProtoMember(1)]
        public string NameId
        {
            get { return m_NameId; }
            set { m_NameId = value; }
        }
        [ProtoMember(2)]
        public string FlurryKey
        {
            get { return m_FlurryKey; }
            set { m_FlurryKey = value; }
        }
        [ProtoMember(3)]
        public string AdjustToken
        {
            get { return m_AdjustToken; }
            set { m_AdjustToken = value; }
        }
        [ProtoMember(4)]
        public string GoogleAppId
        {
            get { return m_GoogleAppId; }
            set { m_GoogleAppId = value; }
        }
        /// <summary>
        /// Stored as a plain string; this class does not parse or check it.
        /// </summary>
        [ProtoMember(5)]
        public string GooglePlayStorePublicKey
        {
            get { return m_GooglePlayStorePublicKey; }
            set { m_GooglePlayStorePublicKey = value; }
        }
        /// <summary>
        /// Serialized as tag 6. The data is keyed by the number alone, so renaming the property or
        /// its field does not affect stored data.
        /// </summary>
        [ProtoMember(6)]
        public string AppleAppId
        {
            get { return m_AppleAndroidId; }
            set { m_AppleAndroidId = value; }
        }
        /// <summary>
        /// The dev AWS values use tags 7 to 9, while their live counterparts use 70 to 72.
        /// </summary>
        [ProtoMember(7)]
        public string AwsSnsIdentityPoolIdDev
        {
            get { return m_AwsSnsIdentityPoolIdDev; }
            set { m_AwsSnsIdentityPoolIdDev = value; }
        }
        [ProtoMember(8)]
        public string AwsSnsAndroidPlatformAppArnDev
        {
            get { return m_AwsSnsAndroidPlatformAppArnDev; }
            set { m_AwsSnsAndroidPlatformAppArnDev = value; }
        }
        [ProtoMember(9)]
        public string AwsSnsIosPlatformAppArnDev
        {
            get { return m_AwsSnsIosPlatformAppArnDev; }
            set { m_AwsSnsIosPlatformAppArnDev = value; }
        }
        /// <summary>
        /// Tag 10 holds a Google console project id with no dev or live variant.
        /// </summary>
        [ProtoMember(10)]
        public string AwsSnsGoogleConsoleProjectId
        {
            get { return m_AwsSnsGoogleConsoleProjectId; }
            set { m_AwsSnsGoogleConsoleProjectId = value; }
        }
        /// <summary>
        /// Tags 11 to 13 hold the Fyber values as separate strings.
        /// </summary>
        [ProtoMember(11)]
        public string FyberAppId
        {
            get { return m_FyberAppId; }
            set { m_FyberAppId = value; }
        }
        [ProtoMember(12)]
        public string FyberUserId
        {
            get { return m_FyberUserId; }
            set { m_FyberUserId = value; }
        }
        [ProtoMember(13)]
        public string FyberSecurityToken
        {
            get { return m_FyberSecurityToken; }
            set { m_FyberSecurityToken = value; }
        }
        /// <summary>
        /// Test and live key and secret pairs are stored side by side under tags 14 to 17; this
        /// class does not pick between them.
        /// </summary>
        [ProtoMember(14)]
        public string BranchIoKeyTest
        {
            get { return m_BranchIoKeyTest; }
            set { m_BranchIoKeyTest = value; }
        }
        [ProtoMember(15)]
        public string BranchIoSecretTest
        {
            get { return m_BranchIoSecretTest; }
            set { m_BranchIoSecretTest = value; }
        }
        [ProtoMember(16)]
        public string BranchIoKeyLive
        {
            get { return m_BranchIoKeyLive; }
            set { m_BranchIoKeyLive = value; }
        }
        [ProtoMember(17)]
        public string BranchIoSecretLive
        {
            get { return m_BranchIoSecretLive; }
            set { m_BranchIoSecretLive = value; }
        }
        /// <summary>
        /// Tag 18 ends the first block; tags 19 to 69 are unused.
        /// </summary>
        [ProtoMember(18)]
        public string BranchIoUri
        {
            get { return m_BranchIoUri; }
            set { m_BranchIoUri = value; }
        }
        /// <summary>
        /// The live AWS block starts at tag 70.
        /// </summary>
        [ProtoMember(70)]
        public string AwsSnsIdentityPoolIdLive
        {
            get { return m_AwsSnsIdentityPoolIdLive; }
            set { m_AwsSnsIdentityPoolIdLive = value; }
        }
        [ProtoMember(71)]
        public string AwsSnsIosPlatformAppArnLive
        {
            get { return m_AwsSnsIosPlatformAppArnLive; }
            set { m_AwsSnsIosPlatformAppArnLive = value; }
        }
        [ProtoMember(72)]
        public string AwsSnsAndroidPlatformAppArnLive
        {
            get { return m_AwsSnsAndroidPlatformAppArnLive; }
            set { m_AwsSnsAndroidPlatformAppArnLive = value; }
        }
        [ProtoMember(73)]
        public string AwsSnsTopicLive
        {
            get { return m_AwsSnsTopicLive; }
            set { m_AwsSnsTopicLive = value; }
        }
        /// <summary>
        /// The dev topic uses tag 74 in the live block, not a tag near the other dev values.
        /// </summary>
        [ProtoMember(74)]
        public string AwsSnsTopicDev
        {
            get { return m_AwsSnsTopicDev; }
            set { m_AwsSnsTopicDev = value; }
        }
        /// <summary>
        /// The Facebook block starts at tag 80; tags 75 to 79 are unused.
        /// </summary>
        [ProtoMember(80)]
        public string FacebookAppId
        {
            get { return m_FacebookAppId; }
            set { m_FacebookAppId = value; }
        }
        [ProtoMember(81)]
        public string InvitationAppImage
        {
            get { return m_InvitationAppImage; }
            set { m_InvitationAppImage = value; }
        }
        [ProtoMember(82)]
        public string FacebookAppLink
        {
            get { return m_FacebookAppLink; }
            set { m_FacebookAppLink = value; }
        }
        /// <summary>
        /// The URL properties hold plain strings and are neither checked nor parsed here.
        /// </summary>
        [ProtoMember(83)]
        public string SupportURL
        {
            get { return m_SupportURL; }
            set { m_SupportURL = value; }
        }

        [ProtoMember(84)]
        public string FeedbackURL
        {
            get { return m_FeedbackURL; }
            set { m_FeedbackURL = value; }
        }
        [ProtoMember(85)]
        public string PrivacyPolicyURL
        {
            get { return m_PrivacyPolicyURL; }
            set { m_PrivacyPolicyURL = value; }
        }
        /// <summary>
        /// Tag 86 is the highest in use, so a new member needs a higher unused number or one from
        /// the gaps.
        /// </summary>
        [ProtoMember(86)]
        public string LorveVexSignUpURL
        {
            get { return m_LorveVexSignUpURL; }
            set { m_LorveVexSignUpURL = value; }
        }
    }
}
