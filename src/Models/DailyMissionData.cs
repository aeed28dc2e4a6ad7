/*
 * Tracks the state of one daily mission through a start time, an active flag, a finish amount and
 * a claimed flag, marked for both [Serializable] and protobuf-net under tags 1 to 4.
 */
using System;
using ProtoBuf;

namespace SAC.Shared.Models
{
    [Serializable]
    [ProtoContract]
    public class DailyMissionData
    {
        private long startTime;

        private bool isActive;

        private int finishAmount;

        private bool isClaimed;

        [ProtoMember(1)]
        public long StartTime
        {
            get => startTime;
            set => startTime = value;
        }

        [ProtoMember(2)]
        public bool IsActive
        {
            get => isActive;
            set => isActive = value;
        }

        [ProtoMember(3)]
        public int FinishAmount
        {
            get => finishAmount;
            set => finishAmount = value;
        }

        /// <summary>
        /// Set independently of IsActive; nothing in this class stops IsClaimed being true while
        /// the mission is inactive, or the reverse.
        /// </summary>
        [ProtoMember(4)]
        public bool IsClaimed
        {
            get => isClaimed;
            set => isClaimed = value;
        }
    }
}
