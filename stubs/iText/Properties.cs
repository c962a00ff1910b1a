// Stand-in for iText 7, because no package registry here serves iText: only the property types
// the program calls (iText.Layout.Properties).
using System;

namespace iText.Layout.Properties
{
    public enum TextAlignment { LEFT, CENTER, RIGHT }

    public enum VerticalAlignment { TOP, MIDDLE, BOTTOM }

    public enum HorizontalAlignment { LEFT, CENTER, RIGHT }

    /// <summary>Where an AreaBreak goes; the stand-in has one kind, the next page.</summary>
    public enum AreaBreakType { NEXT_PAGE }

    /// <summary>A length in points or in percent of the available width.</summary>
    public class UnitValue
    {
        internal readonly bool IsPercent;
        internal readonly float Value;

        private UnitValue(bool isPercent, float value)
        {
            IsPercent = isPercent;
            Value = value;
        }

        public static UnitValue CreatePercentValue(float value) => new UnitValue(true, value);

        public static UnitValue[] CreatePercentArray(float[] values)
        {
            if (values == null) throw new ArgumentNullException(nameof(values));
            float sum = 0;
            foreach (var v in values) sum += v;
            var result = new UnitValue[values.Length];
            for (int i = 0; i < values.Length; i++)
                result[i] = CreatePercentValue(sum > 0 ? values[i] * 100f / sum : 100f / values.Length);
            return result;
        }
    }
}
