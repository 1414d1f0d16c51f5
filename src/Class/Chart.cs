/*
 * Turns the main data table of a VELLATRO log into chart axis and series descriptions. LoadData
 * copies each table row into a numeric array in Data. GetYAxisData builds one axis per display
 * column and records their order in YAxis. GetSeriesData then finds each series' axis through
 * GetYAxisIndex, so the calls must run in the order LoadData, GetYAxisData, GetSeriesData. The
 * static Chart class supplies each series' color and unit.
 */
using MetroFramework;
using System.Collections.Generic;
using System.Data;
using System;
using System.Linq;

namespace SelvoNo.Class
{

    /// <summary>
    /// Maps a series name to its axis color and unit symbol; names match exactly and
    /// case-sensitively, and any other name, including "Corrected Depth" with a space, gets an
    /// empty string.
    /// </summary>
    public static class Chart
    {
        public static string getAxisColor(string SeriesName)
        {
            switch (SeriesName)
            {
                case "Tension":
                    return "#f15c80";
                case "Speed":
                    return "#8085e9";
                case "Depth":
                    return "#90ed7d";
                case "CorrectedDepth":
                    return "#f7a35c";
                case "Pressure":
                    return "#434348";
                case "Temperature":
                    return "#7cb5ec";
                default:
                    return "";
            }
        }
        public static string getAxisMetric(string SeriesName)
        {
            switch (SeriesName)
            {
                case "Tension":
                    return Utility.MetricInfo.Tension.Symbol;
                case "Speed":
                    return Utility.MetricInfo.Speed.Symbol;
                case "Depth":
                    return Utility.MetricInfo.Depth.Symbol;
                // CorrectedDepth shares the Depth unit because GetYAxisIndex draws it on the Depth
                // axis.
                case "CorrectedDepth":
                    return Utility.MetricInfo.Depth.Symbol;
                case "Pressure":
                    return Utility.MetricInfo.Pressure.Symbol;
                case "Temperature":
                    return Utility.MetricInfo.Temperature.Symbol;
                default:
                    return "";
            }
        }
    }

    public class VELLATROChart
    {
        /// <summary>
        /// -1 means no limit. With a limit N, the read loops check the count before adding, so they
        /// stop after N+1 entries.
        /// </summary>
        int NumRecord = -1;//number of rows need to read
        /// <summary>
        /// Holds axis names in the order GetYAxisData added them; GetYAxisIndex returns positions
        /// in this list.
        /// </summary>
        List<string> YAxis;
        public VELLATRO vellatro;
        /// <summary>
        /// Holds one array per table row, filled by LoadData; it stays null until LoadData
        /// succeeds.
        /// </summary>
        List<double[]> Data;

        public VELLATROChart(ref VELLATRO vellatro)
        {
            YAxis = new List<string>();
            // Only the reference is stored; ref has no effect after construction.
            this.vellatro = vellatro;
        }

        public void Dispose()
        {
            vellatro.Dispose(false);
        }
        /// <summary>
        /// Clear all data
        /// </summary>
        public void Clear()
        {
            // Only the axis list is reset; Data and the wrapped object are left unchanged.
            YAxis = new List<string>();
        }

        public string GetJobTitle()
        {
            Columns = vellatro.DataColumns;
            return vellatro.JobTitle;
        }

        public DataTable GetCharts()
        {
            return vellatro.GetCharts();
        }

        /// <summary>
        /// Load main data to chart from SQLite (vellatro)
        /// </summary>
        public bool LoadData()
        {

            // If loading fails, Data keeps its previous content.
            bool success = vellatro.LoadMainData();
            if (!success)
                return false;

            Data = new List<double[]>();

            foreach (DataRow dr in vellatro.DataTable.Rows)
            {
                double[] d = new double[Columns.Length];

                for (int i = 0; i < Columns.Length; i++)
                    d[i] = double.Parse(string.IsNullOrEmpty(dr[i + 1].ToString()) ? "-1" : dr[i + 1].ToString());

                Data.Add(d);
            }

            return true;
        }

        /// <summary>
        /// Get the main display columns
        /// </summary>
        string[] Columns //display columns
        {
            get
            {
                // The result keeps this fixed order and is rebuilt on every access. Example:
                // stored {Time, Depth, Tension} loses CorrectedDepth, Speed, Temperature and
                // Pressure over four passes, then 3 names match 3 columns, giving {Depth, Tension,
                // Time}.
                List<string> Cols = new List<string>() { "Depth", "CorrectedDepth", "Tension", "Speed", "Temperature", "Pressure", "Time" };
                string[] data = vellatro.DataColumns;

                // Removes one absent name per pass until the count matches the stored columns, or
                // until a pass finds none (a stored name not in this list, or named twice).
                while (true)
                {
                    int count = Cols.Count;
                    for (int i = 0; i < Cols.Count; i++)
                    {
                        if (!data.Contains(Cols[i]))
                        {
                            Cols.RemoveAt(i);
                            break;
                        }
                    }

                    if (data.Length == Cols.Count || count == Cols.Count)
                        break;
                }

                return Cols.ToArray();
            }
            set
            {
                vellatro.DataColumns = value;
            }
        }

        /// <summary>
        /// Does file has depth data
        /// </summary>
        public bool HasDepthData
        {
            get
            {
                // Checks the stored names, not the filtered display list.
                return vellatro.DataColumns.Contains("Depth");
            }
        }

        /// <summary>
        /// Get data for a series, given index
        /// </summary>
        object[] GetSerieData(string serieName, int colIndex)
        {

            List<object> d = new List<object>();

            // The colIndex argument is always overwritten here; the index comes from the stored
            // column order, as Data keeps it.
            colIndex = Array.IndexOf(vellatro.DataColumns, serieName, 0);

            int i = 1;
            // serieName must be a stored column whose position is below the Data row length;
            // otherwise the index is out of range and indexing throws.
            foreach (double[] dd in Data)
            {
                if (NumRecord != -1 && d.Count > NumRecord)
                    break;

                // With manual depth, only filled depth cells become [x, y] pairs, where x is the
                // first stored value times 1000. The -1 left by LoadData is skipped. Example:
                // first value 12.5 and depth 340 give [12500, 340].
                if (serieName == "Depth" && vellatro.ManualDepth)
                {
                    //Add depth markers
                    if (!string.IsNullOrEmpty(dd[colIndex].ToString()) && dd[colIndex].ToString() != "-1")
                        d.Add(new double[] { dd[0] * 1000, dd[colIndex] });
                }
                else
                {
                    // Other series take every row, including the -1 fillers, so the points keep
                    // row order.
                    d.Add(new { y = dd[colIndex] });
                    i++;
                }
            }

            return d.ToArray();
        }

        /// <summary>
        /// Get time array
        /// </summary>
        public double[] GetXAxisData()
        {
            string field = "Time";
            int colIndex = -1;
            List<double> v = new List<double>();

            // Looks up Time in the stored column order, as Data keeps it. If there is no Time
            // column colIndex stays -1 and the loop below throws.
            for (int i = 0; i < vellatro.DataColumns.Length; i++)
            {
                if (vellatro.DataColumns[i] == field)
                {
                    colIndex = i;
                    break;
                }
            }


            foreach (double[] dd in Data)
            {
                if (NumRecord != -1 && v.Count > NumRecord)
                    break;

                v.Add(dd[colIndex]);
            }

            return v.ToArray();
        }

        /// <summary>
        /// For displaying time series in HighChart. Return start date and interval
        /// </summary>
        public void GetDateInfo(ref double Start, ref double Interval)
        {
            string field = "Time";
            int colIndex = -1;
            List<double> v = new List<double>();

            // Looks up Time in the stored column order, as GetXAxisData does.
            for (int i = 0; i < vellatro.DataColumns.Length; i++)
            {
                if (vellatro.DataColumns[i] == field)
                {
                    colIndex = i;
                    break;
                }
            }

            // Start is the first row's Time, and Interval is the gap to the second row. At least
            // two rows must be loaded, and later rows are not read. Example: 100 then 101.5 gives
            // Start 100 and Interval 1.5.
            Start = Data[0][colIndex];
            Interval = Data[1][colIndex] - Data[0][colIndex];
        }

        /// <summary>
        /// Create Y axis array for chart
        /// </summary>
        public object[] GetYAxisData()
        {
            List<object> yAxis = new List<object>();

            for (int i = 0; i < Columns.Length; i++)
            {

                // Time is the x axis and CorrectedDepth shares the Depth axis, so neither gets its
                // own y axis.
                if (Columns[i] == "Time")
                    continue;

                if (Columns[i] == "CorrectedDepth")
                    continue;

                string color = Chart.getAxisColor(Columns[i]);
                string unit = Chart.getAxisMetric(Columns[i]);

                //does the axis need opposite
                bool opp = (Columns[i] == "Pressure" || Columns[i] == "Tension" ? true : false);

                bool reverse = (Columns[i] == "Depth" ? true : false);

                var obj = new { title = new { text = string.Format("{0} ({1})", Columns[i], unit), style = new { color = color } }, labels = new { style = new { color = color } }, opposite = opp, reversed = reverse };

                yAxis.Add(obj);

                // Names are appended in step with the axis objects, so a name's YAxis position is
                // its axis index. Example: {Depth, Tension, Time} gives Depth 0 and Tension 1.
                this.YAxis.Add(Columns[i]);

            }

            return yAxis.ToArray();
        }


        /// <summary>
        /// Create data series array for chart
        /// </summary>
        public object[] GetSeriesData()
        {
            List<object> cols = new List<object>();

            int colInd = 0;
            for (int i = 0; i < Columns.Length; i++)
            {
                if (Columns[i] == "Time")
                    continue;

                // If GetYAxisData has not run, YAxis is empty and the index is -1.
                colInd = GetYAxisIndex(Columns[i]);

                object marker = new { };

                if (Columns[i] == "Depth" && vellatro.ManualDepth)
                    marker = new { fillColor = 5, hover = true };

                // GetSerieData ignores i and finds the column by name.
                var obj = new { yAxis = colInd, name = Columns[i], color = Chart.getAxisColor(Columns[i]), type = "spline", data = GetSerieData(Columns[i], i), keys = new string[] { "x", "y", "id" }, marker = marker };

                cols.Add(obj);
            }

            return cols.ToArray();
        }

        public int GetYAxisIndex(string Field)
        {
            // Example: "Corrected Depth" becomes "CorrectedDepth", then "Depth", and gets Depth's
            // axis position; names not in YAxis give -1.
            Field = Field.Replace(" ", "");

            if (Field == "CorrectedDepth")
                Field = "Depth";

            return YAxis.IndexOf(Field);
        }

        public DataRow GetChartInfo(string Type, string Ind)
        {
            return vellatro.GetChartInfo(Type, Ind);
        }
    }
}
