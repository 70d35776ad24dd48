/*
 * Defines the data model of a sampling oscilloscope: what to sample and how to trigger
 * (OscSampleParam with one OscChannelParam per channel), how to draw it (OscViewParam with one
 * OscChannelViewParam per channel), and the captured points (OscSampleData holding a buffer of
 * SampleData per channel). Each per-channel array is created in its class's constructor from a
 * maximum channel count, with every element allocated up front, so callers fill existing objects
 * in place instead of creating them. OscSampleData builds its own OscSampleParam from the same
 * channel count, so parameters and data line up by channel index.
 */
using System;

namespace ServoLib.Data
{
    /// <summary>
    /// 具体通道参数
    /// </summary>
    public class OscChannelParam
    {
        #region 类属性
        
        /// <summary>
        /// DI状态通道， 2400 - 2411为DI0 - DI11状态位通道
        /// </summary>
        public const ushort ParamNo_DIWord = 0x18;
        /// <summary>
        /// Bit channels are numbered in order: DI n uses 0x960 + n, so DI11 is 0x96B, which are the
        /// decimal values 2400-2411 named in the comment above.
        /// </summary>
        public const ushort ParamNo_DI0_Bit = 0x960;
        public const ushort ParamNo_DI1_Bit = 0x961;
        public const ushort ParamNo_DI2_Bit = 0x962;
        public const ushort ParamNo_DI3_Bit = 0x963;
        public const ushort ParamNo_DI4_Bit = 0x964;
        public const ushort ParamNo_DI5_Bit = 0x965;
        public const ushort ParamNo_DI6_Bit = 0x966;
        public const ushort ParamNo_DI7_Bit = 0x967;
        public const ushort ParamNo_DI8_Bit = 0x968;
        public const ushort ParamNo_DI9_Bit = 0x969;
        public const ushort ParamNo_DI10_Bit = 0x96A;
        public const ushort ParamNo_DI11_Bit = 0x96B;
        
        /// <summary>
        /// DO状态通道， 2500 - 2507为DO0 - DO7状态位通道
        /// </summary>
        public const ushort ParamNo_DOWord = 0x19;
        /// <summary>
        /// Outputs follow the same pattern: DO n uses 0x9C4 + n, that is 2500 + n in decimal, up to
        /// DO7 at 0x9CB.
        /// </summary>
        public const ushort ParamNo_DO0_Bit = 0x9C4;
        public const ushort ParamNo_DO1_Bit = 0x9C5;
        public const ushort ParamNo_DO2_Bit = 0x9C6;
        public const ushort ParamNo_DO3_Bit = 0x9C7;
        public const ushort ParamNo_DO4_Bit = 0x9C8;
        public const ushort ParamNo_DO5_Bit = 0x9C9;
        public const ushort ParamNo_DO6_Bit = 0x9CA;
        public const ushort ParamNo_DO7_Bit = 0x9CB;
        
        /// <summary>
        /// 参数，通道号
        /// </summary>
        private ushort paramNo;
        public ushort ParamNo
        {
            get { return paramNo; }
            set { paramNo = value; }
        }

        /// <summary>
        /// 数据类型
        /// </summary>
        private uint dataType;
        public uint DataType
        {
            get { return dataType; }
            set { dataType = value; }
        }
        
        /// <summary>
        /// 拷贝参数
        /// </summary>
        /// <param name="srcObject">拷贝源对象</param>
        public void Copy(OscChannelParam srcObject)
        {
            // Copies both values field by field, so the two instances stay independent afterwards;
            // a null source throws NullReferenceException.
            paramNo = srcObject.ParamNo;
            dataType = srcObject.DataType;
        }
        #endregion
    }

    /// <summary>
    /// 采样数据参数
    /// </summary>
    public class OscSampleParam
    {
        #region 构造
        
        /// <summary>
        /// 构造并初始化参数实例
        /// </summary>
        /// <param name="maxChsCnt">最大采样通道数</param>
        public OscSampleParam(uint maxChsCnt)
        {
            // All defaults and the channel array are set here, so a new instance can be used by
            // Copy and SampleCycle at once.
            Initialize(maxChsCnt);
        }
        #endregion

        #region 属性

        /// <summary>
        /// 采样通道数
        /// </summary>
        private ushort channelsCount;
        /// <summary>
        /// The setter stores any value; it is not tied to ChannelsParam.Length.
        /// </summary>
        public ushort ChannelsCount
        {
            get { return channelsCount; }
            set 
            { 
                channelsCount = value;
            }
        }

        /// <summary>
        /// 采样周期参数，采样间隔 = 采样周期 * 采样周期单位
        /// </summary>
        private ushort timeBase;
        public ushort TimeBase
        {
            get { return timeBase; }
            set { timeBase = value; }
        }

        /// <summary>
        /// 采样周期单位, 单位是 毫秒
        /// </summary>
        private float timeBaseUnit = (float)0.125;
        /// <summary>
        /// With the default 0.125 ms per unit, TimeBase counts eighths of a millisecond.
        /// </summary>
        public float TimeBaseUnit
        {
            get { return timeBaseUnit; }
            set { timeBaseUnit = value; }
        }

        /// <summary>
        /// 模拟量触发类型，0：波形触发，1：阈值上升沿触发，2：阈值下降沿触发
        /// </summary>
        private ushort trigerType;
        public ushort TrigerType
        {
            get { return trigerType; }
            set { trigerType = value; }
        }

        /// <summary>
        /// 触发阈值触发
        /// </summary>
        private byte[] trigerThreshold;
        /// <summary>
        /// Raw threshold bytes; Copy writes into this array using its current length, so replacing
        /// it through the setter changes how many bytes Copy takes.
        /// </summary>
        public byte[] TrigerThreshold
        {
            get { return trigerThreshold; }
            set { trigerThreshold = value; }
        }

        /// <summary>
        /// 触发通道
        /// </summary>
        private ushort trigerChannel;
        public ushort TrigerChannel
        {
            get { return trigerChannel; }
            set { trigerChannel = value; }
        }

        /// <summary>
        /// 波形触发条件，0：变化方向为上升，1：下降，2：上升或者下降
        /// </summary>
        private ushort trigerCondition;
        public ushort TrigerCondition
        {
            get { return trigerCondition; }
            set { trigerCondition = value; }
        }

        /// <summary>
        /// P点触发类型
        /// </summary>
        private ushort pnTrigerType;
        public ushort PnTrigerType
        {
            get { return pnTrigerType; }
            set { pnTrigerType = value; }
        }

        /// <summary>
        /// P点触发地址
        /// </summary>
        private ushort pnTrigerAddress;
        public ushort PnTrigerAddress
        {
            get { return pnTrigerAddress; }
            set { pnTrigerAddress = value; }
        }

        /// <summary>
        /// P点触发值
        /// </summary>
        private byte[] pnTrigerValue;
        /// <summary>
        /// Like TrigerThreshold, Copy fills this array in place using this array's own length.
        /// </summary>
        public byte[] PnTrigerValue
        {
            get { return pnTrigerValue; }
            set { pnTrigerValue = value; }
        }
        
        /// <summary>
        /// 采样数据保存至FLASH控制（触发保存，停止保存，复位等）
        /// </summary>
        private ushort saveToFlashCtrl;
        public ushort SaveToFlashCtrl
        {
            get { return saveToFlashCtrl; }
            set { saveToFlashCtrl = value; }
        }
        
        /// <summary>
        /// 触发延时
        /// </summary>
        private ushort trigerDelay;
        public ushort TrigerDelay
        {
            get { return trigerDelay; }
            set { trigerDelay = value; }
        }
        
        /// <summary>
        /// 通道参数（具体采样通道），由构造函数初始化
        /// </summary>
        private OscChannelParam[] channelsParam;
        /// <summary>
        /// Read-only reference: the array cannot be swapped, but its elements can be edited in
        /// place, and its length is fixed by the constructor argument.
        /// </summary>
        public OscChannelParam[] ChannelsParam
        {
            get { return channelsParam; }
        }
        
        /// <summary>
        /// 采样周期，单位：毫秒
        /// </summary>
        public float SampleCycle
        {
            // Computed on each read, not stored; for example TimeBase 8 with the default unit
            // 0.125 gives 1.0 ms, and the initial TimeBase 1 gives 0.125 ms.
            get { return timeBase * timeBaseUnit; }
        }
        #endregion
        
        #region 方法

        /// <summary>
        /// 拷贝
        /// </summary>
        /// <param name="third">拷贝源对象</param>
        public void Copy(OscSampleParam third)
        {
            // Copies into this instance's existing arrays and channel objects instead of taking
            // the source's references, so anything already holding TrigerThreshold, PnTrigerValue
            // or a channel entry keeps seeing the current values.
            this.channelsCount = third.ChannelsCount;
            this.timeBase = third.TimeBase;
            this.trigerType = third.TrigerType;
            // Takes this.trigerThreshold.Length bytes: a null source array or one shorter than
            // that makes Array.Copy throw, and extra source bytes are ignored.
            Array.Copy(third.TrigerThreshold, this.trigerThreshold, this.trigerThreshold.Length);
            this.trigerChannel = third.TrigerChannel;
            this.trigerCondition = third.TrigerCondition;
            this.trigerDelay = third.TrigerDelay;
            this.pnTrigerType = third.PnTrigerType;
            this.pnTrigerAddress = third.pnTrigerAddress;
            Array.Copy(third.PnTrigerValue, this.pnTrigerValue, this.pnTrigerValue.Length);
            this.saveToFlashCtrl = third.SaveToFlashCtrl;
            
            // Walks this instance's channel count; the source needs at least as many channels,
            // otherwise indexing ChannelsParam throws IndexOutOfRangeException, and extra source
            // channels are ignored.
            for (int i = this.channelsParam.Length, j = 0; j < i; j++)
            {
                // Delegates to OscChannelParam.Copy, which writes ParamNo and DataType into the
                // existing element.
                this.channelsParam[j].Copy(third.ChannelsParam[j]);
            }
        }
        #endregion

        #region 初始化

        /// <summary>
        /// 参数初始化
        /// </summary>
        /// <param name="maxChsCnt">最大采样通道数</param>
        private void Initialize(uint maxChsCnt)
        {
        	// Initial settings: one channel, TimeBase 1 (0.125 ms per sample), waveform trigger
        	// (type 0) on channel 1 in either direction (condition 2), trigger delay 50 and flash
        	// save control 0.
        	channelsCount = 1;
        	timeBase = 1;
        	timeBaseUnit = (float)0.125;
        	trigerType = 0;
        	// Both trigger byte arrays start as 4 zero bytes, which sets how many bytes Copy later
        	// takes for each.
        	trigerThreshold = new byte[4];
        	trigerChannel = 1;
        	trigerCondition = 2;
        	trigerDelay = 50;
        	pnTrigerType = 1;
        	pnTrigerAddress = 1000;
        	pnTrigerValue = new byte[]{0,0,0,0};
        	saveToFlashCtrl = 0;
            // 创建通道参数
            channelsParam = new OscChannelParam[maxChsCnt];
            for (ushort i = 0; i < maxChsCnt; i++ )
            {
                // Each channel gets its own object so Copy can write into it; ChannelsCount starts
                // at 1 whatever this array's length is.
                channelsParam[i] = new OscChannelParam();
            }
        }
        #endregion
    }

    /// <summary>
    /// 具体通道视图参数
    /// </summary>
    public class OscChannelViewParam
    {
        #region 属性

        /// <summary>
        /// X轴最小值
        /// </summary>
        private float xMinValue;
        public float XMinValue
        {
            get { return xMinValue; }
            set { xMinValue = value; }
        }

        /// <summary>
        /// X轴最大值
        /// </summary>
        private float xMaxValue;
        public float XMaxValue
        {
            get { return xMaxValue; }
            set { xMaxValue = value; }
        }

        /// <summary>
        /// Y轴刻度值，取Y轴范围 / 刻度数
        /// </summary>
        private float yTick;
        public float YTick
        {
            get { return yTick; }
            set { yTick = value; }
        }

        /// <summary>
        /// 最小Y值
        /// </summary>
        private float yMinValue;
        public float YMinValue
        {
            get { return yMinValue; }
            set { yMinValue = value; }
        }

        /// <summary>
        /// 最大Y值
        /// </summary>
        private float yMaxValue;
        public float YMaxValue
        {
            get { return yMaxValue; }
            set { yMaxValue = value; }
        }

        /// <summary>
        /// Y轴偏移量
        /// </summary>
        private float yOffset;
        public float YOffset
        {
            get { return yOffset; }
            set { yOffset = value; }
        }
        #endregion
    }

    /// <summary>
    /// 示波器视图参数
    /// </summary>
    public class OscViewParam
    {
        #region 构造

        /// <summary>
        /// 构造并初始化参数实例
        /// </summary>
        /// <param name="maxChsCnt">最大采样通道数</param>
        public OscViewParam(uint maxChsCnt)
        {
            // Passing the same maxChsCnt used for OscSampleParam and OscSampleData keeps channel
            // views lined up by index with sampling parameters and data.
            Initialize(maxChsCnt);
        }
        #endregion

        #region 属性

        /// <summary>
        /// X轴刻度值，取X轴范围 / 刻度数，X轴默认10格
        /// </summary>
        private int xTickCount;
        /// <summary>
        /// Backing fields for the view properties below; Initialize sets only enableAutoSet, so
        /// tick counts, axis limits, reference-line indexes and the other flags start at 0 or
        /// false.
        /// </summary>
        private float xTick;
        private float xMinValue;
        private float xMaxValue;
        private int yTickCount;
        private bool enableAutoSet;
        private bool trigerLineEnabled;
        private bool xRefLinesEnabled;
        private int xLeftRefDataIndex;
        private int xRightRefDataIndex;
        private bool yRefLinesEnabled;
        private ushort yRefLineCH;
        private int yTopRefDataIndex;
        private int yBottomRefDataIndex;
        
        /// <summary>
        /// 具体通道视图参数，由构造函数初始化
        /// </summary>
        private OscChannelViewParam[] channelsViewParam;
        /// <summary>
        /// Stored, not derived: XTick is not recomputed when XMinValue, XMaxValue or XTickCount
        /// change, so callers update them together.
        /// </summary>
        public float XTick
        {
            get { return xTick; }
            set { xTick = value; }
        }

        public int XTickCount
        {
            get { return xTickCount; }
            set { xTickCount = value; }
        }

        public int YTickCount
        {
            get{ return yTickCount; }
            set{ yTickCount = value; }
        }


        public float XMinValue
        {
            get { return xMinValue; }
            set { xMinValue = value; }
        }

        public float XMaxValue
        {
            get { return xMaxValue; }
            set { xMaxValue = value; }
        }

        /// <summary>
        /// 是否开启自动视图设置
        /// </summary>
        public bool EnableAutoSet
        {
            get { return enableAutoSet; }
            set { enableAutoSet = value; }
        }

        /// <summary>
        /// 是否显示触发线
        /// </summary>
        public bool TrigerLineEnabled
        {
            get { return trigerLineEnabled; }
            set { trigerLineEnabled = value; }
        }

        /// <summary>
        /// 是否X显示轴参考线
        /// </summary>
        public bool XRefLinesEnabled
        {
            get { return xRefLinesEnabled; }
            set { xRefLinesEnabled = value; }
        }

        /// <summary>
        /// X轴地方的参考线对应的数据索引
        /// </summary>
        public int XLeftRefDataIndex
        {
            // These data indexes are plain ints with no range checks; nothing here keeps left
            // below right or within a buffer's length.
            get { return xLeftRefDataIndex; }
            set { xLeftRefDataIndex = value; }
        }

        /// <summary>
        /// X轴右方的参考线对应的数据索引
        /// </summary>
        public int XRightRefDataIndex
        {
            get { return xRightRefDataIndex; }
            set { xRightRefDataIndex = value; }
        }
        
        /// <summary>
        /// 是否显示Y轴参考线
        /// </summary>
        public bool YRefLinesEnabled
        {
            get { return yRefLinesEnabled; }
            set { yRefLinesEnabled = value; }
        }
        
        /// <summary>
        /// 参照线Y坐标对应的通道
        /// </summary>
        public ushort YRefLineCH
        {
            get { return yRefLineCH; }
            set { yRefLineCH = value; }
        }

        /// <summary>
        /// Y轴上方的参考线对应的数据索引
        /// </summary>
        public int YTopRefDataIndex
        {
            get { return yTopRefDataIndex; }
            set { yTopRefDataIndex = value; }
        }

        /// <summary>
        /// Y轴下方的参考线对应的数据索引
        /// </summary>
        public int YBottomRefDataIndex
        {
            get { return yBottomRefDataIndex; }
            set { yBottomRefDataIndex = value; }
        }

        /// <summary>
        /// 具体通道视图参数，由构造函数初始化
        /// </summary>
        public OscChannelViewParam[] ChannelsViewParam
        {
            get { return channelsViewParam; }
            set { channelsViewParam = value; }
        }
        #endregion
        
        #region 方法

        /// <summary>
        /// 返回多通道中Y刻度值最大的值
        /// </summary>
        /// <returns>Y值最大的值</returns>
        public float GetMaxYTick()
        {
            // Starts from 0, so with no channels, or with every YTick at or below 0, the result is
            // 0; for ticks 0.5, 2 and 1 it returns 2.
            float maxYTick = 0;
            foreach (OscChannelViewParam cvp in this.channelsViewParam)
            {
                if (cvp.YTick > maxYTick)
                {
                    maxYTick = cvp.YTick;
                }
            }
            return maxYTick;
        }
        #endregion

        #region 初始化

        /// <summary>
        /// 参数初始化
        /// </summary>
        /// <param name="maxChsCnt">最大采样通道数</param>
        private void Initialize(uint maxChsCnt)
        {
            // 自动设置
            enableAutoSet = true;

            // 创建通道视图
            channelsViewParam = new OscChannelViewParam[maxChsCnt];
            for (ushort i = 0; i < maxChsCnt; i++)
            {
                // Every slot is filled so GetMaxYTick can read YTick without null checks.
                channelsViewParam[i] = new OscChannelViewParam();
            }
        }
        #endregion
    }

    /// <summary>
    /// 采样数据
    /// </summary>
    public class SampleData
    {
        #region 属性

        /// <summary>
        /// 横坐标数值
        /// </summary>
        private float x;
        /// <summary>
        /// X is the horizontal coordinate; the four Y fields are kept side by side and which one
        /// holds the meaningful value is left to the caller.
        /// </summary>
        public float X
        {
            get { return x; }
            set { x = value; }
        }

        /// <summary>
        /// 单精度浮点型纵坐标值
        /// </summary>
        private float ySingle;
        public float YSingle
        {
            get { return ySingle; }
            set { ySingle = value; }
        }

        /// <summary>
        /// 32位整型纵坐标值
        /// </summary>
        private int yInt32;
        public int YInt32
        {
            get { return yInt32; }
            set { yInt32 = value; }
        }

        /// <summary>
        /// 位类型纵坐标值
        /// </summary>
        private uint yBit;
        public uint YBit
        {
            get { return yBit; }
            set { yBit = value; }
        }

        /// <summary>
        /// 32位无符号型类型纵坐标值
        /// </summary>
        private uint yUInt32;
        public uint YUInt32
        {
            get { return yUInt32; }
            set { yUInt32 = value; }
        }

        #endregion

        #region 方法
        
        /// <summary>
        /// 清空数据
        /// </summary>
        public void Clear()
        {
            // Resets every coordinate to zero so a buffer entry can be reused without
            // reallocating.
            x = 0;
            ySingle = 0;
            yInt32 = 0;
            yBit = 0;
            yUInt32 = 0;
        }
        #endregion
    }

    /// <summary>
    /// 具体通道采样数据
    /// </summary>
    public class OscChannelSampleData
    {
        #region 构造

        /// <summary>
        /// 构造并初始化采样通道数据
        /// </summary>
        /// <param name="maxChDataCnt">通道最大数据个数</param>
        public OscChannelSampleData(uint maxChDataCnt)
        {
            Initialize(maxChDataCnt);
        }
        #endregion

        #region 属性
        
        /// <summary>
        /// 数据个数
        /// </summary>
        private uint dataCount;
        /// <summary>
        /// 数据类型
        /// </summary>
        private uint dataType;

        /// <summary>
        /// DataCount is stored apart from Buffer.Length: it starts at 0, is never updated here, and
        /// is not checked against the buffer size.
        /// </summary>
        public uint DataCount
        {
            get { return dataCount; }
            set { dataCount = value; }
        }

        /// <summary>
        /// Kept separately from OscChannelParam.DataType; nothing in this class keeps the two in
        /// step.
        /// </summary>
        public uint DataType
        {
            get { return dataType; }
            set { dataType = value; }
        }

        /// <summary>
        /// 存储数据的最小数据实例
        /// </summary>
        private SampleData minData;
        /// <summary>
        /// MinData and MaxData are objects of their own, distinct from every buffer entry; nothing
        /// in this class computes them.
        /// </summary>
        public SampleData MinData
        {
            get { return minData; }
            set { minData = value; }
        }

        /// <summary>
        /// 存储数据的最大数据实例
        /// </summary>
        private SampleData maxData;
        public SampleData MaxData
        {
            get { return maxData; }
            set { maxData = value; }
        }

        /// <summary>
        /// 通道数据缓存
        /// </summary>
        private SampleData[] buffer;
        public SampleData[] Buffer
        {
            get { return buffer; }
            set { buffer = value; }
        }
        #endregion

        #region 初始化

        /// <summary>
        /// 初始化参数
        /// </summary>
        /// <param name="maxChDataCnt">通道最大数据个数</param>
        private void Initialize(uint maxChDataCnt)
        {
            minData = new SampleData();
            maxData = new SampleData();
            // All maxChDataCnt entries are created up front, so filling a capture means writing
            // into existing SampleData objects.
            buffer = new SampleData[maxChDataCnt];
            for (uint i = 0; i < maxChDataCnt; i++)
            {
                buffer[i] = new SampleData();
            }
        }
        #endregion
    }

    /// <summary>
    /// 总体采样数据
    /// </summary>
    public class OscSampleData
    {
        #region 构造

        /// <summary>
        /// 构造并初始化采样数据
        /// </summary>
        /// <param name="maxChsCnt">最大采样通道数</param>
        /// <param name="maxChDataCnt">通道最大数据个数</param>
        public OscSampleData(uint maxChsCnt, uint maxChDataCnt)
        {
            // Builds sampling parameters and channel buffers together, so one instance is a
            // complete capture container.
            Initialize(maxChsCnt, maxChDataCnt);
        }
        #endregion

        #region 属性

        /// <summary>
        /// 触发数据索引
        /// </summary>
        private int trigerDataIndex;
        /// <summary>
        /// Set to -1 in Initialize, before any trigger index is assigned; that value lies outside
        /// every buffer index.
        /// </summary>
        public int TrigerDataIndex
        {
            get { return trigerDataIndex; }
            set { trigerDataIndex = value; }
        }

        /// <summary>
        /// 采样参数
        /// </summary>
        private OscSampleParam sampleParam;
        /// <summary>
        /// Built with maxChsCnt channels, so SampleParam.ChannelsParam[i] and ChannelsSampleData[i]
        /// refer to the same channel; replacing either through its setter can break that pairing.
        /// </summary>
        public OscSampleParam SampleParam
        {
            get { return sampleParam; }
            set { sampleParam = value; }
        }

        /// <summary>
        /// 具体通道采样数据
        /// </summary>
        private OscChannelSampleData[] channelsSampleData;
        public OscChannelSampleData[] ChannelsSampleData
        {
            get { return channelsSampleData; }
            set { channelsSampleData = value; }
        }
        #endregion

        #region 初始化
        
        /// <summary>
        /// 初始化参数
        /// </summary>
        /// <param name="maxChsCnt">最大采样通道数</param>
        /// <param name="maxChDataCnt">通道最大数据个数</param>
        private void Initialize(uint maxChsCnt, uint maxChDataCnt)
        {
            // 初始化触发数据索引
            trigerDataIndex = -1;

            // 初始化采样参数
            sampleParam = new OscSampleParam(maxChsCnt);
            
            // 初始化通道采样数据
            channelsSampleData = new OscChannelSampleData[maxChsCnt];
            // Every channel gets a buffer of the same capacity; for 4 channels of 1000 points that
            // is 4000 SampleData objects allocated at construction.
            for (uint i = 0; i < maxChsCnt; i++)
            {
                channelsSampleData[i] = new OscChannelSampleData(maxChDataCnt);
            }
        }
        #endregion
    }
}
