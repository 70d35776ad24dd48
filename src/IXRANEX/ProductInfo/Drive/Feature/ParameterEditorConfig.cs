using System.Collections.Generic;

namespace IXRANEX.ProductInfo.Drive.Feature
{
    /// <summary>
    /// The parameter editor's groups, in tab order, plus the optional custom group.
    /// </summary>
    public class ParameterEditorConfig : DriveFeatureConfig
    {
        private List<ParameterGroup> theParamGroups = new List<ParameterGroup>();
        private ParameterGroup theCustomGroup;

        public bool EnableCustomGroup { get; set; }

        public void AddParamGroup(ParameterGroup group) { theParamGroups.Add(group); }

        public int GetParamGroupCount() { return theParamGroups.Count; }

        /// <summary>
        /// Null for an index outside the groups added.
        /// </summary>
        public ParameterGroup GetParamGroupByIndex(int index)
        {
            return (index >= 0 && index < theParamGroups.Count) ? theParamGroups[index] : null;
        }

        public void AddCustomGroup(ParameterGroup group) { theCustomGroup = group; }

        public ParameterGroup GetCustomGroup() { return theCustomGroup; }
    }
}
