/*
 * Keeps the view side of a wizard progress indicator: Attach pairs a WizardProgress with one
 * WizardProgressStepView per step, and DrawParameters_Update stores the bounds that Draw fills
 * with white. Call DrawParameters_Update before Draw, or Draw fills an empty rectangle at the
 * origin.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

namespace ServoLib.UI
{
    public class WizardProgressView
    {
        private Rectangle backRect = new Rectangle();
        private Rectangle drawRect = new Rectangle();

        private WizardProgress theData = null;

        private List<WizardProgressStepView> theStepViewList = new List<WizardProgressStepView>();

        public WizardProgressView()
        {
        }

        public void Attach(WizardProgress data)
        {
            theData = data;

            // Clearing first lets Attach be called again with different data without keeping views
            // from an earlier attach.
            theStepViewList.Clear();

            WizardProgressStepView aStepView = null;

            for (int i = 0; i < data.MaxStepCount; i++)
            {
                aStepView = new WizardProgressStepView();

                aStepView.Index = i;
                // Index i stays below MaxStepCount, the same count that created the steps, so
                // GetStep returns a step here rather than null.
                aStepView.Step = data.GetStep(i);

                theStepViewList.Add(aStepView);
            }
        }


        public void DrawParameters_Update(Rectangle rect)
        {
            backRect = rect;

            drawRect = backRect;
        }

        public void Draw(Graphics g)
        {
            g.FillRectangle(Brushes.White, backRect);
        }
    }

    public class WizardProgressStepView
    {
        private int index = 0;
        private WizardProgressStep step = null;

        public int Index
        {
            get { return (index); }
            set { index = value; }
        }

        public WizardProgressStep Step
        {
            get { return (step); }
            set { step = value; }
        }

        public WizardProgressStepView()
        {
        }
    }
}
