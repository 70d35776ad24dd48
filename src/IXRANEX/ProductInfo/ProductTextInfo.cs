/*
 * Ordered list of display strings for one product. The managers add the model name first and then
 * a description. GetTextItems returns a copy, so editing the result does not change the stored
 * list.
 */
namespace IXRANEX.ProductInfo
{
    using System.Collections.Generic;

    public class ProductTextInfo
    {
        private List<string> theTextInfoItems = new List<string>();

        public uint InternalID { get; set; }

        public int TextInfoCount
        {
            get
            {
                return theTextInfoItems.Count;
            }
        }

        public string[] GetTextItems()
        {
            return theTextInfoItems.ToArray();
           
        }

        public void AddText(string textInfo)
        {
            theTextInfoItems.Add(textInfo);
        }

        public void Clear()
        {
            theTextInfoItems.Clear();
        }
    }
}
