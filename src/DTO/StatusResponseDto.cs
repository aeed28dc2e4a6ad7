/*
 * Protobuf status reply reporting build and API versions, environment, hosting endpoints, debug
 * mode, thread-pool limits and an execution timeout.
 */
using ProtoBuf;

namespace SAC.Shared.DTO
{
    [ProtoContract]
    public class StatusResponseDTO : BaseResponseDTO
    {
        #region Properties

        [ProtoMember(1)]
        public string Version { get; set; }

        /// <summary>
        /// Numbers step by ten here, while 40 and 41 sit side by side; protobuf needs only that
        /// each number is unique and stays fixed, since the number rather than the name identifies
        /// the field.
        /// </summary>
        [ProtoMember(10)]
        public string ApiVersion { get; set; }

        [ProtoMember(20)]
        public string Environment { get; set; }

        [ProtoMember(30)]
        public string CacheHost { get; set; }

        [ProtoMember(40)]
        public string MasterDbUrl { get; set; }

        [ProtoMember(41)]
        public string SlaveDbUrl { get; set; }

        [ProtoMember(50)]
        public string AssetsS3BucketName { get; set; }

        [ProtoMember(60)]
        public string Region { get; set; }

        [ProtoMember(70)]
        public string RuntimeVersion { get; set; }

        [ProtoMember(80)]
        public string WebHostUrl { get; set; }

        /// <summary>
        /// DebugMode and the counts below are value types, so an unset field reads as false or 0
        /// rather than null.
        /// </summary>
        [ProtoMember(90)]
        public bool DebugMode { get; set; }

        [ProtoMember(100)]
        public int MaxThreadPoolThreads { get; set; }

        [ProtoMember(110)]
        public int MaxThreadPoolIoThreads { get; set; }

        [ProtoMember(120)]
        public int MinThreadPoolThreads { get; set; }

        [ProtoMember(130)]
        public int MinThreadPoolIoThreads { get; set; }

        [ProtoMember(140)]
        public int RuntimeExecutionTimeout { get; set; }

        #endregion
    }
}
