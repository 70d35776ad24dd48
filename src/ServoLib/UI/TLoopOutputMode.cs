namespace ServoLib.UI
{
    /// <summary>
    /// Current pulse output of the T-loop tune (MotorWizardData.OutputMode), numbered as the gain
    /// pane lists them: forward, reverse, forward-reverse, reverse-forward.
    /// </summary>
    public enum TLoopOutputMode
    {
        ForwardSuccessivelyOutput = 0,
        ReverseSuccessivelyOutput = 1,
        ForwardStepDelayOutput = 2,
        ReverseStepDelayOutput = 3
    }
}
