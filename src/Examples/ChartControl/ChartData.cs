using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace QSF.Examples.ChartControl
{
    /// <summary>A data point of a categorical series: a category and its value (null where the value is missing).</summary>
    public class CategoricalData
    {
        public string Category { get; set; }

        public double? Value { get; set; }

        /// <summary>One data point per month of the year, January first.</summary>
        public static IList<CategoricalData> ForMonths(params double?[] values)
            => values.Select((value, month) => new CategoricalData { Category = CultureInfo.InvariantCulture.DateTimeFormat.GetAbbreviatedMonthName(month + 1), Value = value }).ToList();
    }

    /// <summary>A data point of a scatter series.</summary>
    public class NumericalData
    {
        public double Value { get; set; }

        public double ValueY { get; set; }
    }

    /// <summary>A trading day of a financial series.</summary>
    public class OhlcData
    {
        public DateTime DateCategory { get; set; }

        public double Open { get; set; }

        public double High { get; set; }

        public double Low { get; set; }

        public double Close { get; set; }
    }
}
