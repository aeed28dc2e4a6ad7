/*
 * A reply holding a maintenance status enum and a long start time, serialized by protobuf-net
 * under tags 1 and 2.
 */
namespace SAC.Shared.DTO
{
    using Chimera.Library.Components.DotNet.Enums.Maintenance;
    
    using ProtoBuf;
    
    
    [ProtoContract()]
    public class MaintenanceCheckResponseDTO : BaseResponseDTO
    {
        
        private MaintenanceStatus maintenanceStatusField;
        
        private long maintenanceStartTimeField;
        
        [ProtoMember(1)]
        public MaintenanceStatus MaintenanceStatus
        {
            get
            {
                return this.maintenanceStatusField;
            }
            set
            {
                this.maintenanceStatusField = value;
            }
        }
        
        /// <summary>
        /// A plain long with no unit fixed here. A value of zero is not written and reads back as
        /// zero, the same as a value that was never set.
        /// </summary>
        [ProtoMember(2)]
        public long MaintenanceStartTime
        {
            get
            {
                return this.maintenanceStartTimeField;
            }
            set
            {
                this.maintenanceStartTimeField = value;
            }
        }
    }
}
