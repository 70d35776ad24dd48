/*
 * Holds the state of an electronic-cam settings view as plain properties. Most values are text
 * kept exactly as entered, alongside a head/tail continuity flag, an integer adjustment value with
 * its own text, and an acceleration/deceleration mode. Nothing is validated or converted: each
 * property stores and returns what was set. Defaults are false, empty strings, 0, and -1 for the
 * mode.
 */
namespace ServoLib.UI.ECam
{
    public class ECamSettingViewBuffer
    {
        /// <summary>
        /// Defaults to false, like the flag in ECamHeadTailContinuityChangedEventArgs.
        /// </summary>
        private bool headTailIsContinuous = false;
        /// <summary>
        /// Slopes, velocities, phases and displacement stay strings, so whatever the caller writes
        /// comes back unchanged, including text that is not a number.
        /// </summary>
        private string startSlope = "";
        private string endSlope = "";
        private string startVelocity1 = "";
        private string syncVelocity1 = "";
        private string syncStartPhase1 = "";
        private string syncEndPhase1 = "";
        private string cycleDisplacement = "";
        /// <summary>
        /// Stored apart from AdjustValue1Text; setting one does not update the other, so callers
        /// must keep the pair in step.
        /// </summary>
        private int adjustValue1 = 0;
        private string adjustValue1Text = "";
        /// <summary>
        /// Starts at -1 rather than 0, so reading it before any assignment returns -1.
        /// </summary>
        private int accDecMode = -1;
        /// <summary>
        /// A second set of sync velocity and phases, stored independently of the first set.
        /// </summary>
        private string syncVelocity2 = "";
        private string syncStartPhase2 = "";
        private string syncEndPhase2 = "";
        private string returnVelocity = "";
        /// <summary>
        /// Range texts sit beside their value strings, but nothing here ties ReturnVelocity to
        /// ReturnVelocityRange or IdleZoneWidth to IdleZoneRange.
        /// </summary>
        private string returnVelocityRange = "";
        private string idleZoneWidth = "";
        private string idleZoneRange = "";

        public bool HeadTailIsContinuous
        {
            get { return this.headTailIsContinuous; }
            set { this.headTailIsContinuous = value; }
        }

        public string StartSlope
        {
            get { return this.startSlope; }
            set { this.startSlope = value; }
        }

        public string EndSlope
        {
            get { return this.endSlope; }
            set { this.endSlope = value; }
        }

        public string StartVelocity1
        {
            get { return this.startVelocity1; }
            set { this.startVelocity1 = value; }
        }

        public string SyncVelocity1
        {
            get { return this.syncVelocity1; }
            set { this.syncVelocity1 = value; }
        }

        public string SyncStartPhase1
        {
            get { return this.syncStartPhase1; }
            set { this.syncStartPhase1 = value; }
        }

        public string SyncEndPhase1
        {
            get { return this.syncEndPhase1; }
            set { this.syncEndPhase1 = value; }
        }

        public string CycleDisplacement 
        {
            get { return this.cycleDisplacement; }
            set { this.cycleDisplacement = value; }
        }

        public int AdjustValue1 
        {
            get { return this.adjustValue1; }
            set { this.adjustValue1 = value; }
        }

        public string AdjustValue1Text 
        {
            get { return this.adjustValue1Text; }
            set { this.adjustValue1Text = value; }
        }

        public int AccDecMode 
        {
            get { return this.accDecMode; }
            set { this.accDecMode = value; }
        }

        public string SyncVelocity2
        {
            get { return this.syncVelocity2; }
            set { this.syncVelocity2 = value; }
        }

        public string SyncStartPhase2
        {
            get { return this.syncStartPhase2; }
            set { this.syncStartPhase2 = value; }
        }

        public string SyncEndPhase2
        {
            get { return this.syncEndPhase2; }
            set { this.syncEndPhase2 = value; }
        }

        public string ReturnVelocity 
        {
            get { return this.returnVelocity; }
            set { this.returnVelocity = value; }
        }

        public string ReturnVelocityRange 
        {
            get { return this.returnVelocityRange; }
            set { this.returnVelocityRange = value; }
        }

        public string IdleZoneWidth 
        {
            get { return this.idleZoneWidth; }
            set { this.idleZoneWidth = value; }
        }

        public string IdleZoneRange 
        {
            get { return this.idleZoneRange; }
            set { this.idleZoneRange = value; }
        }
    }
}
