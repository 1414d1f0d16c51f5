/*
 * Converts measurements between fixed base units and the units the user picked. The base units are
 * foot, psi, ° C, lbs and foot/sec. A Metric holds one chosen unit title: ConvertValue maps a base
 * value into that unit, GetValue maps it back, and ConvertValueExperssion builds the same
 * conversion as expression text. Metrics stores five such choices, loaded from one "||"-joined
 * record via DBUtility. It routes values by quantity name, and Set rewrites the record and
 * reloads. Unknown unit titles pass values through unchanged.
 */
using System;
using System.Data;
using System.Text;

namespace SelvoNo.Class
{
    /// <summary>
    /// Every member lowercases Title, so a default Metric with a null Title throws a
    /// NullReferenceException from any of them.
    /// </summary>
    public struct Metric
    {
        public string Title;
        public string Symbol
        {
            get
            {
                // Matching is case-insensitive, so "Foot", "FOOT" and "foot" all give "ft".
                switch (Title.ToLower())
                {
                    case "foot":
                        return "ft";
                    case "meter":
                        return "m";
                    case "psi":
                        return "Psi";
                    case "ksi":
                        return "Ksi";
                    case "bar":
                        return "Bar";
                    case "otm":
                        return "Otm";
                    case "mmhg":
                        return "mmHg";
                    case "° c":
                        return "° C";
                    case "° f":
                        return "° F";
                    case "lbs":
                        return "Lbs";
                    case "kg":
                        return "Kg";
                    case "foot/sec":
                        return "ft/Sec";
                    case "foot/min":
                        return "ft/Min";
                    case "meter/sec":
                        return "m/Sec";
                    case "meter/min":
                        return "m/min";
                }

                // An unrecognised title has no symbol and yields an empty string.
                return "";
            }
        }

        /// <summary>
        /// Converts from the base unit of the quantity into the chosen unit. Base-unit titles
        /// return the value unchanged. Example: Title "Meter" with 100 gives 100 * 0.3048 = 30.48.
        /// </summary>
        public double ConvertValue(double value)
        {
            switch (Title.ToLower())
            {
                case "foot":
                    return value;
                case "meter":
                    return value * 0.3048;
                case "psi":
                    return value;
                case "ksi":
                    return value / 1000;
                case "bar":
                    return value / 14.504;
                case "otm":
                    return value / 14.696;
                case "mmhg":
                    return value * 51.7149;
                case "° c":
                    return value;
                case "° f":
                    // Celsius to Fahrenheit: 100 becomes 100 * 1.8 + 32 = 212.
                    return value * (9.0 / 5.0) + 32.0;
                case "lbs":
                    return value;
                case "kg":
                    return value / 2.205;
                case "foot/sec":
                    return value;
                case "foot/min":
                    return value * 60.0;
                case "meter/sec":
                    return value / 3.281;
                case "meter/min":
                    return (value / 3.281) * 60.0;
            }

            return value;
        }

        /// <summary>
        /// Inverse of ConvertValue: it turns a value in the chosen unit back into the base unit.
        /// Example: Title "Meter" with 30.48 gives 30.48 / 0.3048 = 100.
        /// </summary>
        public double GetValue(double value)
        {
            switch (Title.ToLower())
            {
                case "foot":
                    return value;
                case "meter":
                    return value / 0.3048;
                case "psi":
                    return value;
                case "ksi":
                    return value * 1000;
                case "bar":
                    return value * 14.504;
                case "otm":
                    return value * 14.696;
                case "mmhg":
                    return value / 51.7149;
                case "° c":
                    return value;
                case "° f":
                    // Fahrenheit back to Celsius: 212 becomes (212 - 32) / 1.8 = 100.
                    return (value - 32.0) / 1.8;
                case "lbs":
                    return value;
                case "kg":
                    return value * 2.205;
                case "foot/sec":
                    return value;
                case "foot/min":
                    return value / 60.0;
                case "meter/sec":
                    return value * 3.281;
                case "meter/min":
                    return (value / 60.0) * 3.281;
            }

            return value;
        }

        /// <summary>
        /// Wraps an expression string in the same arithmetic as ConvertValue, so the conversion can
        /// run inside query or column text. Example: Title "Meter" with "[Depth0]" gives "[Depth0]
        /// * 0.3048".
        /// </summary>
        public string ConvertValueExperssion(string Experssion)
        {
            switch (Title.ToLower())
            {
                case "foot":
                    return Experssion;
                case "meter":
                    return string.Format("{0} * 0.3048", Experssion);
                case "psi":
                    return Experssion;
                case "ksi":
                    return string.Format("{0} / 1000", Experssion);
                case "bar":
                    return string.Format("{0} / 14.504", Experssion);
                case "otm":
                    return string.Format("{0} / 14.696", Experssion);
                case "mmhg":
                    return string.Format("{0} * 51.7149", Experssion);
                case "° c":
                    return Experssion;
                case "° f":
                    return string.Format("(({0} * (9.0 / 5.0)) + 32.0)", Experssion);
                case "lbs":
                    return Experssion;
                case "kg":
                    return string.Format("{0} / 2.205", Experssion);
                case "foot/sec":
                    return Experssion;
                case "foot/min":
                    return string.Format("{0} * 60.0", Experssion);
                case "meter/sec":
                    return string.Format("{0} / 3.281", Experssion);
                case "meter/min":
                    return string.Format("({0} / 3.281) * 60.0", Experssion);
            }

            return Experssion;
        }
    }
    /// <summary>
    /// Quantity names "correcteddepth" and "depth" both use the Depth unit.
    /// </summary>
    public class Metrics
    {
        /// <summary>
        /// Primary key of the stored unit record. It stays null when loading fails before the key
        /// is parsed.
        /// </summary>
        private int? ID = null;
        public Metric Depth;
        public Metric Pressure;
        public Metric Temperature;
        public Metric Tension;
        public Metric Speed;

        public Metrics()
        {
            Get();
        }

        private void Get()
        {
            try
            {
                DataRow dr = DBUtility.getInstance().GetMetric();
                // Content holds UTF-8 bytes of the five titles joined by "||", in the order depth,
                // pressure, temperature, tension, speed. The order matches the format string
                // written by Set. Fewer than five parts, a missing row or a bad ID all end in the
                // catch block.
                string[] str = Encoding.UTF8.GetString(((byte[])dr["Content"])).Split(new string[] { "||" }, StringSplitOptions.None);
                ID = int.Parse(dr["ID"].ToString());
                this.Depth = new Metric { Title = str[0] };
                this.Pressure = new Metric { Title = str[1] };
                this.Temperature = new Metric { Title = str[2] };
                this.Tension = new Metric { Title = str[3] };
                this.Speed = new Metric { Title = str[4] };
            }
            catch (Exception ex)
            {
                Logger.GetLogger().WriteLog(ex, "Get Metric");
                // On any load failure the defaults are written back to the database. The fields
                // are then assigned here directly, so they hold the defaults even if that write
                // fails.
                Set("Foot", "Psi", "° C", "Lbs", "Foot/Sec");
                this.Depth = new Metric { Title = "Foot" };
                this.Pressure = new Metric { Title = "Psi" };
                this.Temperature = new Metric { Title = "° C" };
                this.Tension = new Metric { Title = "Lbs" };
                this.Speed = new Metric { Title = "Foot/Sec" };
            }
        }

        public bool Set(string Depth, string Pressure, string Temperature, string Tension, string Speed)
        {
            // A null or empty argument falls back to the same default unit that the load-failure
            // path uses.
            Depth = string.IsNullOrEmpty(Depth) ? "Foot" : Depth;
            Pressure = string.IsNullOrEmpty(Pressure) ? "Psi" : Pressure;
            Temperature = string.IsNullOrEmpty(Temperature) ? "° C" : Temperature;
            Tension = string.IsNullOrEmpty(Tension) ? "Lbs" : Tension;
            Speed = string.IsNullOrEmpty(Speed) ? "Foot/Sec" : Speed;

            // The "||" separator and this argument order must match the split and indexes used in
            // Get. Example: "Meter||Bar||° F||Kg||Meter/Sec".
            string str = string.Format("{0}||{1}||{2}||{3}||{4}", Depth, Pressure, Temperature, Tension, Speed);
            bool result = DBUtility.getInstance().SetMetric(ID, str);
            // Reloading after a successful write makes the Metric fields reflect what was stored.
            if (result) Get();
            return result;
        }

        /// <summary>
        /// The quantity name is matched case-insensitively against five quantities plus the
        /// corrected-depth alias.
        /// </summary>
        public double ConvertValue(string Type, double Value)
        {
            double result = 0.0;
            switch (Type.ToLower())
            {
                case "depth":
                case "correcteddepth":
                    result = this.Depth.ConvertValue(Value);
                    break;
                case "pressure":
                    result = this.Pressure.ConvertValue(Value);
                    break;
                case "temperature":
                    result = this.Temperature.ConvertValue(Value);
                    break;
                case "tension":
                    result = this.Tension.ConvertValue(Value);
                    break;
                case "speed":
                    result = this.Speed.ConvertValue(Value);
                    break;
            }
            // An unknown quantity name returns 0.0, not the input value.
            return result;
        }

        public double GetValue(string Type, double Value)
        {
            double result = 0.0;
            switch (Type.ToLower())
            {
                case "depth":
                case "correcteddepth":
                    result = this.Depth.GetValue(Value);
                    break;
                case "pressure":
                    result = this.Pressure.GetValue(Value);
                    break;
                case "temperature":
                    result = this.Temperature.GetValue(Value);
                    break;
                case "tension":
                    result = this.Tension.GetValue(Value);
                    break;
                case "speed":
                    result = this.Speed.GetValue(Value);
                    break;
            }
            return result;
        }

        /// <summary>
        /// Matches whole bracketed column tokens such as "[Depth0]" case-insensitively. The
        /// original casing is kept in the returned text. Example: with Pressure in Bar,
        /// "[pressure0]" becomes "[pressure0] / 14.504". Any other token is returned unchanged.
        /// </summary>
        public string GetExperission(string Type)
        {
            string result = Type;
            switch (Type.ToLower())
            {
                case "[depth0]":
                    result = Depth.ConvertValueExperssion(Type);
                    break;
                case "[correcteddepth0]":
                    result = Depth.ConvertValueExperssion(Type);
                    break;
                case "[pressure0]":
                    result = Pressure.ConvertValueExperssion(Type);
                    break;
                case "[temperature0]":
                    result = Temperature.ConvertValueExperssion(Type);
                    break;
                case "[tension0]":
                    result = Tension.ConvertValueExperssion(Type);
                    break;
                case "[speed0]":
                    result = Speed.ConvertValueExperssion(Type);
                    break;
            }
            return result;
        }

        /// <summary>
        /// Reads the units from Utility.MetricInfo, not from this instance's fields, so the symbol
        /// follows that shared object. Unknown names give an empty string.
        /// </summary>
        public string GetSymbol(string Type)
        {
            switch (Type.ToLower())
            {
                case "depth":
                case "correcteddepth":
                    return Utility.MetricInfo.Depth.Symbol;
                case "pressure":
                    return Utility.MetricInfo.Pressure.Symbol;
                case "temperature":
                    return Utility.MetricInfo.Temperature.Symbol;
                case "tension":
                    return Utility.MetricInfo.Tension.Symbol;
                case "speed":
                    return Utility.MetricInfo.Speed.Symbol;
            }
            return "";
        }
    }

}
