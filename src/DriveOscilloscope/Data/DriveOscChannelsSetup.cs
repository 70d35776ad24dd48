/*
 * Holds the channel list plus two independent positions into it, the focused index and the active
 * index, each paired with a changed flag. The setters raise a flag only when its index really
 * changes, and the flag stays raised until a caller writes false to it, so a consumer can poll for
 * a change and then acknowledge it. Channels are addressed by their insertion position.
 */
using System.Collections.Generic;

namespace DriveOscilloscope.Data
{
    public class DriveOscChannelsSetup
    {
        private List<DriveOscChannel> theOscChItems = new List<DriveOscChannel>();

        /// <summary>
        /// -1 means no channel. GetChannel turns this value, and any other out-of-range value, into
        /// null.
        /// </summary>
        private int theFocusedChIdx = (-1);
        //ch index
        public int FocusedChIdx
        {
            get { return theFocusedChIdx; }
        }

        private bool focusedChIdxChanged;
        public bool FocusedChIdxChanged
        {
            get { return focusedChIdxChanged; }
            set { focusedChIdxChanged = value; }
        }

        /// <summary>
        /// The index is not range-checked. Setting the same value again leaves the flag as it was;
        /// for example, 2 then 2 raises the flag only once.
        /// </summary>
        public void SetFocusedChannel(int chIdx)
        {
            if (theFocusedChIdx != chIdx)
            {
                theFocusedChIdx = chIdx;
                focusedChIdxChanged = true;
            }
        }

        private int theActiveChIdx = (-1);
        //act index
        public int ActiveChIdx
        {
            get { return theActiveChIdx; }
        }

        private bool activeChIdxChanged = false;
        public bool ActiveChIdxChanged
        {
            get { return activeChIdxChanged; }
            set { activeChIdxChanged = value; }
        }

        /// <summary>
        /// Works the same way as SetFocusedChannel, but for the active index.
        /// </summary>
        public void SetActiveChannel(int chIdx)
        {
            if (theActiveChIdx != chIdx)
            {
                theActiveChIdx = chIdx;
                activeChIdxChanged = true;
            }
        }

        public DriveOscChannel GetActiveChannel()
        {
            return GetChannel(theActiveChIdx);
        }
    
        /// <summary>
        /// Returns the first channel whose Selected flag is set, or null if none is. Any later
        /// selected channels are skipped.
        /// </summary>
        public DriveOscChannel GetSelectedChannel()
        {
            DriveOscChannel osCh = null;
            for (int idx = 0; idx < theOscChItems.Count; idx++)
            {
                if (theOscChItems[idx].Selected)
                {
                    osCh = theOscChItems[idx];
                    break;
                }
            }
            return osCh;
        }

        /// <summary>
        /// Reads each channel's own Focused flag, not FocusedChIdx, so the two can disagree unless
        /// callers keep them in step.
        /// </summary>
        public DriveOscChannel GetFocusedChannel()
        {
            DriveOscChannel osCh = null;
            for (int idx = 0; idx < theOscChItems.Count; idx++)
            {
                if(theOscChItems[idx].Focused)
                {
                    osCh = theOscChItems[idx];
                    break;
                }
            }
            return osCh;
        }

        public DriveOscChannel GetChannel(int chIdx)
        {
            if(chIdx >= 0 && chIdx < theOscChItems.Count)
            {
                return theOscChItems[chIdx];
            }
            return null;
        }
        
        public void AddChannel(DriveOscChannel oscCh)
        {
            theOscChItems.Add(oscCh);
        }

        /// <summary>
        /// Walks this setup's own channel count, so extra source channels are ignored, and if the
        /// source has fewer channels the remaining ones keep their values. Each pair goes through
        /// DriveOscChannel.Copy, so only the identity fields move.
        /// </summary>
        public void Copy(DriveOscChannelsSetup src)
        {
            DriveOscChannel srcOscCh = null;
            int size = theOscChItems.Count;
            for (int idx = 0; idx < size; idx++)
            {
                srcOscCh = src.GetChannel(idx);
                if (srcOscCh != null)
                {
                    theOscChItems[idx].Copy(srcOscCh);
                }
            }
        }

        /// <summary>
        /// Removes every channel but leaves both indices and both flags unchanged, so
        /// GetActiveChannel returns null until channels are added again.
        /// </summary>
        public void Clear()
        {
            theOscChItems.Clear();
        }
    }
}
