using System.Drawing;

namespace DriveOscilloscope.DataX
{
    /// <summary>
    /// One complete scope setup: sampling, trigger, channels and the Pn values they make.
    /// DriveOscData keeps one for the next run and one describing the data shown.
    /// </summary>
    public class DriveOscSetup
    {
        private static readonly Color[] theChColors = { Color.Yellow, Color.Cyan, Color.Magenta, Color.Lime,
                                                        Color.Orange, Color.DeepSkyBlue, Color.White, Color.Red };

        public DriveOscSetup()
        {
            for (int i = 0; i < sampleSetup.MaxChannelsCount; i++)
            {
                DriveOscChannel ch = new DriveOscChannel();
                ch.Index = (ushort)i;
                ch.ID = (ushort)(i + 1);
                ch.Name = "CH" + (i + 1).ToString();
                ch.ChColor = theChColors[i % theChColors.Length];
                // the channels within the default count are sampled
                ch.Enabled = i < sampleSetup.ChannelsCount;
                channelsSetup.AddChannel(ch);
            }
        }

        private DriveOscPnSetup pnSetup = new DriveOscPnSetup();
        public DriveOscPnSetup PnSetup
        {
            get { return pnSetup; }
        }

        private DriveOscSampleSetup sampleSetup = new DriveOscSampleSetup();
        public DriveOscSampleSetup SampleSetup
        {
            get { return sampleSetup; }
        }

        private DriveOscTrigerSetup trigerSetup = new DriveOscTrigerSetup();
        public DriveOscTrigerSetup TrigerSetup
        {
            get { return trigerSetup; }
        }

        private DriveOscChannelsSetup channelsSetup = new DriveOscChannelsSetup();
        public DriveOscChannelsSetup ChannelsSetup
        {
            get { return channelsSetup; }
        }

        /// <summary>
        /// Channels copy only identity and data source (DriveOscChannelsSetup.Copy), so each setup
        /// keeps its own display state. The Pn block is not copied: the read workers parse the
        /// drive's block into it and then copy the run setup in before they check that block.
        /// </summary>
        public void Copy(DriveOscSetup src)
        {
            sampleSetup.Copy(src.sampleSetup);
            trigerSetup.Copy(src.trigerSetup);
            channelsSetup.Copy(src.channelsSetup);
        }
    }
}
