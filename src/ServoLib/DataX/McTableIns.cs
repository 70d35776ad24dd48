/*
 * Describes one motion-table instruction as plain fields with defaults. CopyFrom moves contents
 * between slots, and Clear empties a slot. The two small classes after it name the 0 and 1 codes
 * for InterruptOption and JumpOption.
 */
using System;

namespace ServoLib.DataX
{
    public class McTableIns
    {
        /// <summary>
        /// -1 marks an instruction that no table has numbered yet. McTableData sets it when it
        /// creates the slot.
        /// </summary>
        private int index = -1;
        public int Index { get => index; set => index = value; }
        /// <summary>
        /// A new instruction starts with Enable 1, TargetVelocity 200 and AccDecTime 100. Every
        /// other field starts at 0.
        /// </summary>
        private ushort enable = 1;
        public ushort Enable { get => enable; set => enable = value; }
        private ushort mode = 0;
        public ushort Mode { get => mode; set => mode = value; }
        private int targetPosition = 0;
        public int TargetPosition { get => targetPosition; set => targetPosition = value; }
        private ushort targetVelocity = 200;
        public ushort TargetVelocity { get => targetVelocity; set => targetVelocity = value; }
        private ushort accDecTime = 100;
        public ushort AccDecTime { get => accDecTime; set => accDecTime = value; }
        private ushort finishOption = 0;
        public ushort FinishOption { get => finishOption; set => finishOption = value; }
        private ushort finishDelay = 0;
        public ushort FinishDelay { get => finishDelay; set => finishDelay = value; }
        private ushort repeatCount = 0;
        public ushort RepeatCount { get => repeatCount; set => repeatCount = value; }
        private ushort interruptOption = 0;
        public ushort InterruptOption { get => interruptOption; set => interruptOption = value; }
        private ushort continuousOption = 0;
        public ushort ContinuousOption { get => continuousOption; set => continuousOption = value; }
        private ushort jumpOption = 0;
        public ushort JumpOption { get => jumpOption; set => jumpOption = value; }
        /// <summary>
        /// Stored without any check against the size of the table.
        /// </summary>
        private ushort jumpIdx = 0;
        public ushort JumpIdx { get => jumpIdx; set => jumpIdx = value; }

        /// <summary>
        /// Copies every field except index. This is what lets McTableData swap two slots' contents
        /// while each slot keeps its position number. src must not be null.
        /// </summary>
        public void CopyFrom(McTableIns src)
        {
            enable = src.enable;
            mode = src.mode;
            targetPosition = src.targetPosition;
            targetVelocity = src.targetVelocity;
            accDecTime = src.accDecTime;
            finishOption = src.finishOption;
            finishDelay = src.finishDelay;
            repeatCount = src.repeatCount;
            interruptOption = src.interruptOption;
            continuousOption = src.continuousOption;
            jumpOption = src.jumpOption;
            jumpIdx = src.jumpIdx;
        }

        /// <summary>
        /// A cleared instruction differs from a new one: Enable becomes 0 and TargetVelocity
        /// becomes 1 instead of 200. Index stays, as in CopyFrom.
        /// </summary>
        public void Clear()
        {
            // AccDecTime goes back to 100, its value at creation. Every other field except
            // TargetVelocity becomes 0.
            enable = 0;
            mode = 0;
            targetPosition = 0;
            targetVelocity = 1;
            accDecTime = 100;
            finishOption = 0;
            finishDelay = 0;
            repeatCount = 0;
            interruptOption = 0;
            continuousOption = 0;
            jumpOption = 0;
            jumpIdx = 0;
        }
    }

    /// <summary>
    /// Named codes for McTableIns.InterruptOption.
    /// </summary>
    internal class McTableInterruptOption
    {
        public const ushort No = 0;
        public const ushort Yes = 1;
    }

    /// <summary>
    /// Named codes for McTableIns.JumpOption. The jump target itself is held separately in JumpIdx.
    /// </summary>
    internal class McTableJumpOption
    {
        public const ushort No = 0;
        public const ushort Yes = 1;
    }
}
