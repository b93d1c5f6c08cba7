using System;
using System.Collections.Generic;
using System.Drawing;
using NPlot;
using GalleRex.Browsers.Forms;

namespace GalleRex.Browsers.Modules.Pages
{
    /// <summary>
    /// The Sensorone page's plot: three channels over a window of X_AXIS_MAX samples on a 0 to
    /// Y_AXIS_MAX scale, the grid, the threshold lines around the channels' middle and the sizes of
    /// the plot area. Shown values are the samples less _offset (the zoom), and channel 3 (MW)
    /// is raised by 127 - 120 so that its middle lies on the IR channels' one.
    /// </summary>
    public partial class SensoronePage
    {
        /// <summary>
        /// Empties the plot: every channel flat on the middle line, the buffered samples dropped,
        /// the axes, grid, channels and thresholds set again from the options.
        /// </summary>
        public void InitPlotSurface()
        {
            plotSurface.Clear();

            _xAxis = new List<double>();
            _yAxisCh1 = new List<double>();
            _yAxisCh2 = new List<double>();
            _yAxisCh3 = new List<double>();
            for (int i = 0; i < X_AXIS_MAX; i++)
            {
                _xAxis.Add(i);
                _yAxisCh1.Add((double)Y_IR_AXIS_MID - _offset);
                _yAxisCh2.Add((double)Y_IR_AXIS_MID - _offset);
                _yAxisCh3.Add((double)Y_MW_AXIS_MID - _offset);
            }
            _dataCh1.Clear();
            _dataCh2.Clear();
            _dataCh3.Clear();

            plotSurface.XAxis1 = new LinearAxis(0, X_AXIS_MAX);
            plotSurface.YAxis1 = new LinearAxis(0, Y_AXIS_MAX);

            SetLine(_plotLineCh1, _yAxisCh1, chkPlotCh1.BackColor);
            SetLine(_plotLineCh2, _yAxisCh2, chkPlotCh2.BackColor);
            SetLine(_plotLineCh3, _yAxisCh3, chkPlotCh3.BackColor);

            AddRemoveItem(chkPlotShowGrid.Checked, _grid, 0);
            UpdateGrid();
            AddRemoveItem(chkPlotCh1.Checked, _plotLineCh1, 1);
            AddRemoveItem(chkPlotCh2.Checked, _plotLineCh2, 1);
            AddRemoveItem(chkPlotCh3.Checked, _plotLineCh3, 1);
            AddRemoveItem(chkPlotShowThreshold.Checked, _irThresholdH, 2);
            AddRemoveItem(chkPlotShowThreshold.Checked, _irThresholdL, 2);
            AddRemoveItem(chkPlotShowThreshold.Checked, _mwThresholdH, 2);
            AddRemoveItem(chkPlotShowThreshold.Checked, _mwThresholdL, 2);
            UpdateThresholds();

            plotSurface.Refresh();
        }

        private void SetLine(LinePlot line, List<double> values, Color color)
        {
            line.AbscissaData = _xAxis;
            line.OrdinateData = values;
            line.Color = color;
        }

        private void AddRemoveItem(bool add, IDrawable item, int zOrder)
        {
            plotSurface.Remove(item, false);
            if (add)
                plotSurface.Add(item, zOrder);
        }

        /// <summary>
        /// The fine grid (test grid option): one horizontal line a unit above and below the
        /// middle, over the whole scale, shown with the grid.
        /// </summary>
        private void UpdateGrid()
        {
            bool fine = chkPlotShowGrid.Checked && cbTestGrid.Checked;
            double middle = (double)Y_IR_AXIS_MID - _offset;
            for (int i = 0; i < NUM_POINTS; i++)
            {
                SetHorizontal(_yGridH[i], middle + i, Color.Gainsboro);
                SetHorizontal(_yGridL[i], middle - i, Color.Gainsboro);
                AddRemoveItem(fine && middle + i <= Y_AXIS_MAX, _yGridH[i], 0);
                AddRemoveItem(fine && middle - i >= 0, _yGridL[i], 0);
            }
        }

        /// <summary>
        /// The threshold lines: the middle line less the zoom offset, plus and minus the IR and MW
        /// thresholds of the setup.
        /// </summary>
        private void UpdateThresholds()
        {
            double middle = (double)Y_IR_AXIS_MID - _offset;
            SetHorizontal(_irThresholdH, middle + (double)numPlotIrThreshold.Value, Color.DarkOrange);
            SetHorizontal(_irThresholdL, middle - (double)numPlotIrThreshold.Value, Color.DarkOrange);
            SetHorizontal(_mwThresholdH, middle + (double)numPlotMwThreshold.Value, Color.DarkTurquoise);
            SetHorizontal(_mwThresholdL, middle - (double)numPlotMwThreshold.Value, Color.DarkTurquoise);
        }

        private void SetHorizontal(LinePlot line, double y, Color color)
        {
            double length = plotSurface.XAxis1 != null ? plotSurface.XAxis1.WorldMax : X_AXIS_MAX;
            line.AbscissaData = new List<double> { 0, length };
            line.OrdinateData = new List<double> { y, y };
            line.Color = color;
        }

        /// <summary>
        /// A horizontal line at y over the first length samples, such as a threshold that a
        /// history was recorded with.
        /// </summary>
        private void AddStepItems(int length, uint y, Color color)
        {
            LinePlot line = new LinePlot();
            line.AbscissaData = new List<double> { 0, length };
            line.OrdinateData = new List<double> { y, y };
            line.Color = color;
            plotSurface.Add(line, 2);
        }

        /// <summary>
        /// Moves the oldest buffered sample of each channel into the plot window, dropping the
        /// window's oldest point.
        /// </summary>
        private void Plot()
        {
            if (_dataCh1.Count == 0)
                return;

            _yAxisCh1.RemoveAt(0);
            _yAxisCh2.RemoveAt(0);
            _yAxisCh3.RemoveAt(0);
            _yAxisCh1.Add(_dataCh1[0]);
            _yAxisCh2.Add(_dataCh2[0]);
            _yAxisCh3.Add(_dataCh3[0]);
            _dataCh1.RemoveAt(0);
            _dataCh2.RemoveAt(0);
            _dataCh3.RemoveAt(0);
            RefreshTrackBar();
            plotSurface.Refresh();
        }

        /// <summary>
        /// Outside live mode the track bar follows the sample being played.
        /// </summary>
        private void RefreshTrackBar()
        {
            if (Status == SampleRecorderStatus.Live || TotalRecordedSample <= 0)
                return;
            tbPlay.Value = Math.Max(tbPlay.Minimum, Math.Min(PlayingSampleCounter, tbPlay.Maximum));
        }

        /// <summary>
        /// Normal: the plot ends before the options. Extended: it covers the options too.
        /// Autocalibration: it leaves room for the autocalibration group. GetPlotSurfaceSize
        /// reads the size back from the width.
        /// </summary>
        private void SetPlotSurfaceSize(PlotSurfaceSize size)
        {
            int width;
            switch (size)
            {
                case PlotSurfaceSize.Extended:
                    width = groupPlotOption.Location.X - plotSurface.Location.X + groupPlotOption.Width;
                    break;
                case PlotSurfaceSize.Autocalibration:
                    width = groupPlotOption.Location.X - plotSurface.Location.X - 167;
                    break;
                default:
                    width = groupPlotOption.Location.X - plotSurface.Location.X - 22;
                    break;
            }
            plotSurface.Width = width;
            groupPlotOption.Visible = size != PlotSurfaceSize.Extended;
            groupPlotAuto.Visible = size == PlotSurfaceSize.Autocalibration;
            plotSurface.Refresh();
        }
    }
}
