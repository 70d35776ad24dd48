/*
 * Holds display state for a fixed set of four cam curves. ECamCurvesView creates four
 * ECamCurveView objects when it is constructed and hands them out by index. Each ECamCurveView
 * keeps six independent flags, focus and visibility for each of S, V and A. Setting a flag only
 * stores it, so callers must read the values back themselves.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace ServoLib.UI
{
    namespace ECam
    {
        public class ECamCurvesView
        {
            public ECamCurvesView()
            {
                Initialize();
            }

            /// <summary>
            /// Valid indices are 0 to 3. An index outside that range, such as 4 or -1, returns null
            /// instead of throwing, so callers must check for null.
            /// </summary>
            public ECamCurveView GetCurveView(int eCamIndex)
            {
                if (eCamIndex < 0 || eCamIndex >= items.Count)
                    return null;
                return items[eCamIndex];
            }

            /// <summary>
            /// Runs only from the constructor, so the list holds exactly four views for the life of
            /// the object.
            /// </summary>
            private void Initialize()
            {
                for (int i = 0, j = 4; i < j; i++)
                {
                    items.Add(new ECamCurveView());
                }
            }

            /// <summary>
            /// The field initializer runs before the constructor body, so the list already exists
            /// when Initialize adds to it.
            /// </summary>
            List<ECamCurveView> items = new List<ECamCurveView>();
        }

        public class ECamCurveView
        {
            public bool SIsFocused
            {
                get
                {
                    return sIsFocused;
                }
                set
                {
                    sIsFocused = value;
                }
            }

            public bool VIsFocused
            {
                get
                {
                    return vIsFocused;
                }
                set
                {
                    vIsFocused = value;
                }
            }

            public bool AIsFocused
            {
                get
                {
                    return aIsFocused;
                }
                set
                {
                    aIsFocused = value;
                }
            }
            public bool SIsVisible
            {
                get
                {
                    return sIsVisible;
                }
                set
                {
                    sIsVisible = value;
                }
            }

            public bool VIsVisible
            {
                get
                {
                    return vIsVisible;
                }
                set
                {
                    vIsVisible = value;
                }
            }

            public bool AIsVisible
            {
                get
                {
                    return aIsVisible;
                }
                set
                {
                    aIsVisible = value;
                }
            }
            /// <summary>
            /// Every curve starts with no focus set.
            /// </summary>
            bool sIsFocused = false;
            bool vIsFocused = false;
            bool aIsFocused = false;

            /// <summary>
            /// Every curve starts with all three parts shown.
            /// </summary>
            bool sIsVisible = true;
            bool vIsVisible = true;
            bool aIsVisible = true;
        }
    }
}
