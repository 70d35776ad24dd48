using System;
using System.Linq;
using ServoLib.ECam;
using Xunit;

namespace Lorvebex.Tests
{
    /// <summary>
    /// Cam tables built by ECamGenerator, one motion law per curve type, over a 0..360 table of
    /// 3601 points (0.1 degree apart).
    /// </summary>
    public partial class ECamTests
    {
        const int N = 3601;

        static T OnTable<T>(T p, double[] xs, double[] ys) where T : ECamFuncParam
        {
            p.SettingPointsCount = xs.Length;
            p.XSettingValues = xs;
            p.YSettingValues = ys;
            p.SettingPointInterpIndice = xs.Select(x => (int)Math.Round(x * 10)).ToArray();
            p.InterpCount = N;
            p.CamData.X = Enumerable.Range(0, N).Select(i => i / 10.0).ToArray();
            p.CamData.SY = new double[N];
            p.CamData.VY = new double[N];
            p.CamData.AY = new double[N];
            return p;
        }

        static ECamSubsectionFuncParam Section(int curveType, double y0, double y1)
        {
            var p = OnTable(new ECamSubsectionFuncParam(), new[] { 90.0, 270.0 }, new[] { y0, y1 });
            p.CurveType = curveType;
            Assert.True(new ECamGenerator().Generate(p));
            return p;
        }

        static void AssertMeetsSettingPoints(ECamFuncParam p)
        {
            for (int i = 0; i < p.SettingPointsCount; i++)
            {
                Assert.Equal(p.YSettingValues[i], p.CamData.SY[p.SettingPointInterpIndice[i]], 6);
            }
        }

        // Largest gap between the written velocity and the slope of the written positions.
        static double VelocityError(ECamFuncParam p, int from, int to)
        {
            double err = 0;
            for (int i = from + 1; i < to; i++)
            {
                double slope = (p.CamData.SY[i + 1] - p.CamData.SY[i - 1]) / 0.2;
                err = Math.Max(err, Math.Abs(slope - p.CamData.VY[i]));
            }
            return err;
        }

        // Rise 100 -> 1100 over 90..270 degrees: at rest at both ends, with the law's textbook
        // peak velocity in units of the mean slope 1000/180.
        [Theory]
        [InlineData(ECamType.ConstantAcceleration, 2.0)]
        [InlineData(ECamType.SimpleHarmonic, 1.5708)]
        [InlineData(ECamType.Cycloid, 2.0)]
        [InlineData(ECamType.AsymmetricalCycloid, 2.0)]
        [InlineData(ECamType.StrainedTrapezium, 2.0)]
        [InlineData(ECamType.StrainedSine, 1.7596)]
        [InlineData(ECamType.NStrainedConstantVelocity, 1.2753)]
        [InlineData(ECamType.SStrainedTrapezium, 2.0)]
        [InlineData(ECamType.SStrainedSine, 1.7596)]
        public void DwellRiseDwellLawStartsAndEndsAtRest(int curveType, double peakVelocity)
        {
            var p = Section(curveType, 100, 1100);
            double[] s = p.CamData.SY, v = p.CamData.VY;

            Assert.Equal(100, s[900], 9);
            Assert.Equal(1100, s[2700], 9);
            Assert.Equal(0, v[900], 9);
            Assert.Equal(0, v[2700], 9);
            Assert.Equal(peakVelocity, v.Skip(900).Take(1801).Max() / (1000 / 180.0), 3);
            Assert.True(VelocityError(p, 900, 2700) < 0.01);
        }

        [Theory]
        [InlineData(ECamType.ConstantVelocity, 0.0, 1.0, 1.0)]
        [InlineData(ECamType.NStrainedConstantVelocity, 0.25, 0.75, 1.2753)]
        public void ConstantVelocityPartHoldsItsSpeed(int curveType, double from, double to, double velocity)
        {
            var p = Section(curveType, 0, 1800);

            Assert.Equal(0, p.CamData.SY[900], 9);
            Assert.Equal(1800, p.CamData.SY[2700], 9);
            for (int i = 900 + (int)(from * 1800); i <= 900 + (int)(to * 1800); i++)
            {
                Assert.Equal(velocity * 10, p.CamData.VY[i], 3);
                Assert.Equal(0, p.CamData.AY[i], 9);
            }
        }

        [Fact]
        public void MonolithicSplineRunsThroughItsPointsAndClosesOnItself()
        {
            var p = OnTable(new ECamMonolithicFuncParam(), new[] { 0.0, 90, 180, 270, 360 }, new[] { 0.0, 500, 0, -500, 0 });
            p.CurveType = ECamType.Monolithic;

            Assert.True(new ECamGenerator().Generate(p));
            AssertMeetsSettingPoints(p);
            Assert.Equal(p.CamData.VY[0], p.CamData.VY[N - 1], 9);
            Assert.True(VelocityError(p, 0, N - 1) < 0.01);
        }

        // Closed through three points, two sections: the acceleration runs on across the inner
        // point and across the closure.
        [Fact]
        public void MonolithicSplineOfTwoSectionsClosesWithSteadyAcceleration()
        {
            var p = OnTable(new ECamMonolithicFuncParam(), new[] { 0.0, 120, 360 }, new[] { 0.0, 500, 0 });
            p.CurveType = ECamType.Monolithic;

            Assert.True(new ECamGenerator().Generate(p));
            AssertMeetsSettingPoints(p);
            Assert.Equal(p.CamData.AY[1199], p.CamData.AY[1201], 3);
            Assert.Equal(p.CamData.AY[1], p.CamData.AY[N - 2], 3);
        }

        // Open through two points, one section: it leaves and arrives at the given slopes.
        [Fact]
        public void MonolithicSplineOfOneOpenSectionTakesTheGivenEndSlopes()
        {
            var p = OnTable(new ECamMonolithicFuncParam(), new[] { 90.0, 270 }, new[] { 0.0, 360 });
            p.CurveType = ECamType.Monolithic;
            p.HeadTailIsContinuous = false;
            p.StartSlope = 1;
            p.EndSlope = 3;

            Assert.True(new ECamGenerator().Generate(p));
            AssertMeetsSettingPoints(p);
            Assert.Equal(1, p.CamData.VY[900], 9);
            Assert.Equal(3, p.CamData.VY[2700], 9);
            Assert.True(VelocityError(p, 900, 2700) < 0.01);
        }

        // The seven points the flying-shear layout gives for sync at 90 degrees, start speed 0,
        // sync speed 2 and 360 pulses a cycle.
        [Fact]
        public void FlyingShearReachesSyncSpeedAtTheSyncPoint()
        {
            var p = OnTable(new ECamFlyingShearFuncParam(), new[] { 0.0, 30, 60, 90, 180, 270, 360 }, new[] { 0.0, 20, 110, 180, 330, 360, 360 });
            p.CurveType = ECamType.FlyingShear;
            p.StartVelocity = 0;
            p.SynchronousVelocity = 2;

            Assert.True(new ECamGenerator().Generate(p));
            AssertMeetsSettingPoints(p);
            Assert.Equal(0, p.CamData.VY[0], 9);
            Assert.Equal(2, p.CamData.VY[900], 9);
            Assert.Equal(0, p.CamData.VY[N - 1], 9);
        }

        // Positions at the quarter points 0.4 and 0.6 of an S ramp from speed va to vb starting
        // at (x0, y0) over width w: jerk, constant acceleration, jerk.
        static void SRamp(double x0, double y0, double va, double vb, double w, double[] xs, double[] ys, int at)
        {
            double d0 = 0.4 * w, d1 = 0.2 * w, am = (vb - va) / (0.6 * w);
            xs[at] = x0 + d0;
            ys[at] = y0 + va * d0 + am * d0 * d0 / 6;
            xs[at + 1] = x0 + d0 + d1;
            ys[at + 1] = ys[at] + (va + 0.5 * am * d0) * d1 + 0.5 * am * d1 * d1;
        }

        // One trace-shear cycle: sync speed 2 from 30 to 120, back at rest at 150, return speed -2
        // from 180 to 270, at rest from 300 on (idle zone 60).
        [Theory]
        [InlineData(ECamType.TraceShearLinear)]
        [InlineData(ECamType.TraceShearSCurve)]
        public void TraceShearHoldsSyncAndReturnSpeeds(int curveType)
        {
            double[] xs = { 0, 30, 120, 150, 180, 270, 300, 360 };
            double[] ys = { 0, 30, 210, 240, 210, 30, 0, 0 };
            if (curveType == ECamType.TraceShearSCurve)
            {
                // Every speed change becomes an S ramp with two inner points.
                double[] sx = new double[16], sy = new double[16];
                int[] at = { 0, 3, 4, 7, 10, 11, 14, 15 };
                for (int i = 0; i < 8; i++)
                {
                    sx[at[i]] = xs[i];
                    sy[at[i]] = ys[i];
                }
                SRamp(0, 0, 0, 2, 30, sx, sy, 1);
                SRamp(120, 210, 2, 0, 30, sx, sy, 5);
                SRamp(150, 240, 0, -2, 30, sx, sy, 8);
                SRamp(270, 30, -2, 0, 30, sx, sy, 12);
                xs = sx;
                ys = sy;
            }
            var p = OnTable(new ECamTraceShearFuncParam(), xs, ys);
            p.CurveType = curveType;
            p.SyncVelocity = 2;
            p.ReturnVelocity = -2;

            Assert.True(new ECamGenerator().Generate(p));
            AssertMeetsSettingPoints(p);
            for (int i = 300; i <= 1200; i++)
            {
                Assert.Equal(2, p.CamData.VY[i], 6);
            }
            for (int i = 1800; i <= 2700; i++)
            {
                Assert.Equal(-2, p.CamData.VY[i], 6);
            }
            for (int i = 3000; i < N; i++)
            {
                Assert.Equal(0, p.CamData.SY[i], 6);
            }
            Assert.True(VelocityError(p, 0, N - 1) < 0.01);
        }

        // Sync speed 2 from 100 to 160 degrees and 200 pulses a cycle: an S ramp up before 100,
        // one down after 160, at rest at both ends.
        [Fact]
        public void VelocityFittingHoldsTheSyncSpeedBetweenItsPhases()
        {
            var p = OnTable(new ECamVelocityFittingFuncParam(), new double[0], new double[0]);
            p.CurveType = ECamType.VelocityFitting;
            p.SyncStartPhase = 100;
            p.SyncEndPhase = 160;
            p.TargetVelocity = 2;
            p.TargetDisplacement = 200;

            Assert.True(new ECamGenerator().Generate(p));
            Assert.Equal(10, p.SettingPointsCount);
            AssertMeetsSettingPoints(p);
            Assert.Equal(0, p.CamData.SY[0], 9);
            Assert.Equal(0, p.CamData.VY[0], 9);
            Assert.Equal(0, p.CamData.VY[N - 1], 6);
            for (int i = 1000; i <= 1600; i++)
            {
                Assert.Equal(p.CamData.VY[1000], p.CamData.VY[i], 9);
            }
            Assert.InRange(p.CamData.VY[1000], 1.98, 2.02);
            Assert.True(VelocityError(p, 0, N - 1) < 0.01);
        }

        // When the sync part alone covers the displacement there is no ramp to fit: the
        // generator fails and leaves the table as it was.
        [Fact]
        public void VelocityFittingFailsWhenSyncAloneCoversTheDisplacement()
        {
            var p = OnTable(new ECamVelocityFittingFuncParam(), new double[0], new double[0]);
            p.CurveType = ECamType.VelocityFitting;
            p.SyncStartPhase = 100;
            p.SyncEndPhase = 160;
            p.TargetVelocity = 2;
            p.TargetDisplacement = 100;

            Assert.False(new ECamGenerator().Generate(p));
            Assert.False(p.Result);
            Assert.All(p.CamData.SY, s => Assert.Equal(0, s));
        }

        // Set points at 0, 2048, 4096, 6144 and 8192 with the chart scrolled to 3000..8000: the
        // section 4096..6144 holding the current point (5000) is the one highlighted.
        [Fact]
        public void ScrolledChartHighlightsTheSectionOfTheCurrentPoint()
        {
            var plot = new ServoLib.UI.ECam.ECamPlotController();
            double[] x = Enumerable.Range(0, 8193).Select(i => i * 360.0 / 8192).ToArray();
            double[] y = Enumerable.Range(0, 8193).Select(i => (double)i).ToArray();
            plot.S_Update(x, y, x.Length);
            plot.SettingPointsInterpIndice_Update(new[] { 0, 2048, 4096, 6144, 8192 });
            plot.SXVisibleRange_Update(3000, x[3000], 8000, x[8000]);
            plot.SYVisibleRange_Update(0, 0, 8192, 8192);
            plot.CurrentInterpIndex_Update(5000);
            plot.Sections_DrawParams_Update(0, 100, 200, 100);

            using (var bmp = new System.Drawing.Bitmap(200, 100))
            using (var g = System.Drawing.Graphics.FromImage(bmp))
            using (var brush = new System.Drawing.SolidBrush(System.Drawing.Color.Black))
            {
                var colors = new[] { System.Drawing.Color.Red, System.Drawing.Color.Green, System.Drawing.Color.Blue };
                plot.DrawSections(g, brush, colors);
                // 3000..8000 over 200 px: 4096 at x 43, 5000 at 80, 6144 at 125
                Assert.Equal(System.Drawing.Color.Blue.ToArgb(), bmp.GetPixel(80, 50).ToArgb());
                Assert.NotEqual(System.Drawing.Color.Blue.ToArgb(), bmp.GetPixel(20, 50).ToArgb());
            }
        }
    }
}
