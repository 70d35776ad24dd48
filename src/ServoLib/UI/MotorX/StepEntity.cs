/*
 * Holds one step of a multi-step wizard: its id, name, description, order, state and a free tag,
 * all set by the constructor and changeable afterwards.
 */
using System.Windows.Forms;

namespace ServoLib.UI.MotorX
{
    public class StepEntity
    {
        public string Id { get; set; }
        public string StepName { get; set; }
        public int StepOrder { get; set; }
        public enumStepState StepState { get; set; }
        public string StepDesc { get; set; }

        /// <summary>
        /// The tag is typed as object, so readers must cast it to whatever the creator stored.
        /// </summary>
        public object StepTag { get; set; }

        public StepEntity(string id, string stepName, string stepDesc, int stepOrder, enumStepState stepState,object stepTag)
        {
            Id = id;
            StepName = stepName;
            StepDesc = stepDesc;
            StepOrder = stepOrder;
            StepState = stepState;
            StepTag = stepTag;
        }
    }
}
