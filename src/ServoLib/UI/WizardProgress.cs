/*
 * Builds the fixed list of steps for a wizard progress indicator, creating one WizardProgressStep
 * per step in the constructor and numbering them from zero. The step count cannot change after
 * construction. GetStep gives bounds-checked access to the steps by position.
 */
using System;
using System.Collections.Generic;

namespace ServoLib.UI
{
    public class WizardProgress
    {
        private int maxStepCount = 0;
        private List<WizardProgressStep> theStepList = new List<WizardProgressStep>();
        public int MaxStepCount { get { return (maxStepCount); } }

        public WizardProgressStep GetStep(int index)
        {
            // An out-of-range index yields null rather than throwing, and so does every index when
            // the count was zero or negative.
            if ((index >= 0) && (index < theStepList.Count))
            {
                return (theStepList[index]);
            }
            else
            {
                return (null);
            }
        }

        public WizardProgress(int _maxStepCount)
        {
            maxStepCount = _maxStepCount;

            theStepList.Clear();

            WizardProgressStep aStep = null;

            for (int i = 0; i < maxStepCount; i++)
            {
                aStep = new WizardProgressStep();

                // Each step's Index matches its list position, so GetStep(2) returns the step
                // whose Index is 2.
                aStep.Index = i;
                
                theStepList.Add(aStep);
            }
        }
    }

    public class WizardProgressStep
    {

        public int Index { 
            get { return (index); }
            set { index = value; }
        }

        private int index = 0;
        
        public WizardProgressStep()
        {
        }
    }
}
